/*
 * Holds a point that jumps halfway toward a randomly chosen one of three corners on each update,
 * and draws its previous spot white and its current spot red, leaving a white trail.
 */
using System;
using System.Drawing;
using GraphABC;
using PABCSystem;
using __RedirectIOMode;
using PABCExtensions;
using GraphABC_implementation______;
namespace triangle
{
public class TMainPoint
{
public Point vec;
public Point prev_vec;
public Point pA;
public Point pB;
public Point pC;
public int iterations;

public TMainPoint(Point ppA, Point ppB, Point ppC)
{
pA = ppA;
pB = ppB;
pC = ppC;
vec = new Point(PABCSystem.PABCSystem.Random(GraphABC.GraphABC.Window().Width), PABCSystem.PABCSystem.Random(GraphABC.GraphABC.Window().Height));
prev_vec = vec;
}

public void render()
{
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clWhite;
GraphABC.GraphABC.FillCircle(prev_vec.X, prev_vec.Y, 2);
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clRed;
GraphABC.GraphABC.FillCircle(vec.X, vec.Y, 2);
}

public void update()
{
Point answer = default(Point);
switch (PABCSystem.PABCSystem.Random(3))
{
case 0:
answer = pA;
break;
case 1:
answer = pB;
break;
case 2:
answer = pC;
break;
}

prev_vec = vec;
// Integer division truncates toward zero: at X 100 heading for 350, 100 - (-250)/2 gives 225.
vec.X = vec.X - (vec.X - answer.X) / 2;
vec.Y = vec.Y - (vec.Y - answer.Y) / 2;
iterations = iterations + 1;
}
}
}

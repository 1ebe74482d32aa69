/*
 * Draws the Sierpinski triangle by the chaos game in a GraphABC window. Main initialises the
 * runtime, builds the moving point, then run marks three lime corners and loops forever: draw,
 * move, pause for delay, repaint the status panel. change_delay, the key handler, alters the
 * shared static delay between frames.
 */
using System.Drawing;
using GraphABC;
using PABCSystem;
using __RedirectIOMode;
using PABCExtensions;
namespace triangle
{
public class Program
{
public static bool __InitFlag__=false;
public static TMainPoint MainPoint;

public static int delay;

public static void Main()
{
_init();
_program_init();
run();
PABCSystem.PABCSystem.__FinalizeModule__();
}

public static void window_init()
{
GraphABC.GraphABC.Window().Width = 500;
GraphABC.GraphABC.Window().Height = 500;
GraphABC.GraphABC.ClearWindow(GraphABC.GraphABC.clBlack);
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clWhite;
GraphABC.GraphABC.Window().IsFixedSize = true;
GraphABC.GraphABC.Window().Title = "Serpinski triangle";
}

public static void change_delay(int key)
{
// From the initial 1000, steps of 100 keep delay a multiple of 100 between 0 and 2500; key 38 and
// any other key change nothing.
switch (key)
{
case 37:
delay = (delay > 0 ? delay - 100 : delay);
return;
case 38:
break;
case 39:
delay = (delay < 2500 ? delay + 100 : delay);
return;
}
}

public static void show_info(TMainPoint pp)
{
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clBlack;
GraphABC.GraphABC.Font().Color = GraphABC.GraphABC.clWhite;
GraphABC.GraphABC.FillRectangle(0,0,135,31);
GraphABC.GraphABC.TextOut(0,0,"Delay: "+delay);
GraphABC.GraphABC.TextOut(0,15,"Irritations: "+MainPoint.iterations);
}

/// <summary>
/// Drawing is locked, so the canvas is only shown on each Redraw call.
/// </summary>
public static void run()
{GraphABC.GraphABC.LockDrawing();
show_info(MainPoint);
window_init();
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clLime;
GraphABC.GraphABC.FillCircle(350, 10, 2);
GraphABC.GraphABC.FillCircle(50, 400, 2);
GraphABC.GraphABC.FillCircle(400, 400, 2);
GraphABC.GraphABC.Brush().Color = GraphABC.GraphABC.clWhite;
GraphABC.GraphABC.Redraw();
while (true)
{
MainPoint.render();
MainPoint.update();
PABCSystem.PABCSystem.Sleep(delay);
GraphABC.GraphABC.OnKeyDown = change_delay;
show_info(MainPoint);
GraphABC.GraphABC.Redraw();
}
}

public static void _init()
{
if (__InitFlag__) return;
__InitFlag__=true;
PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
__RedirectIOMode.__RedirectIOMode.__InitModule__();
GraphABC.GraphABC.__InitModule__();
PABCSystem.PABCSystem.__InitModule__();
PABCExtensions.PABCExtensions.__InitModule__();
}

public static void _program_init()
{
// Follows _init because the constructor reads the window size for its random start; that size
// predates window_init's 500 by 500.
MainPoint = new TMainPoint(new Point(350, 10),new Point(50, 400),new Point(400, 400));
delay = 1000;
}
}
}

/*
 * Checks the chaos-game point and the arrow-key delay through Program's static members, with each
 * test starting with Program._program_init.
 */
using System.Drawing;
using System.Linq;
using triangle;
using Xunit;

public class SierpinskiTests
{
    [Fact]
    public void EachPassMovesThePointHalfwayTowardACorner()
    {
        Program._program_init();
        var point = Program.MainPoint;
        var corners = new[] { new Point(350, 10), new Point(50, 400), new Point(400, 400) };
        for (int pass = 1; pass <= 20; pass++)
        {
            var before = point.vec;
            point.update();
            Assert.Equal(before, point.prev_vec);
            // The point may move toward any of the three corners, and integer division truncates,
            // so from (0, 0) toward (350, 10) it lands at (175, 5).
            Assert.Contains(point.vec, corners.Select(c => new Point(before.X - (before.X - c.X) / 2, before.Y - (before.Y - c.Y) / 2)));
            Assert.Equal(pass, point.iterations);
        }
    }

    [Fact]
    public void ArrowKeysChangeTheDelayWithinItsBounds()
    {
        Program._program_init();
        // Key 39 adds 100, key 37 subtracts 100, and keys 38 and 65 change nothing.
        Program.change_delay(39);
        Assert.Equal(1100, Program.delay);
        Program.change_delay(37);
        Program.change_delay(37);
        Assert.Equal(900, Program.delay);
        Program.change_delay(38);
        Program.change_delay(65);
        Assert.Equal(900, Program.delay);
        // Thirty steps overshoot each bound, which shows the delay is clamped at 0 and 2500.
        for (int i = 0; i < 30; i++) Program.change_delay(37);
        Assert.Equal(0, Program.delay);
        for (int i = 0; i < 30; i++) Program.change_delay(39);
        Assert.Equal(2500, Program.delay);
    }
}

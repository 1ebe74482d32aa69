/*
 * Runs the TriangleType entry point in process and checks the lines it writes to the console: a
 * kind code for valid sides, otherwise a message followed by False:0.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class TriangleTypeTests
{
    // Runs TriangleType.exe's entry point with these arguments and returns the lines it prints.
    static string[] Run(params string[] args)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // Console.Out is restored in finally, so an entry point that throws does not leave later
        // tests writing into this buffer.
        try { Assembly.Load("TriangleType").EntryPoint.Invoke(null, new object[] { args }); }
        finally { Console.SetOut(console); }
        return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void PrintsTheKindOfTriangle()
    {
        // Three different sides give 3, two equal sides give 1, and three equal sides give 2.
        Assert.Equal(new[] { "True:3" }, Run("3", "4", "5"));
        Assert.Equal(new[] { "True:1" }, Run("2", "2", "3"));
        Assert.Equal(new[] { "True:2" }, Run("3", "3", "3"));
    }

    [Fact]
    public void RejectsWhatCannotBeATriangle()
    {
        Assert.Equal(new[] { "Please provide 3 parameters as triangle sides.", "False:0" }, Run());
        Assert.Equal(new[] { "Please provide numbers as parameters.", "False:0" }, Run("a", "2", "3"));
        Assert.Equal(new[] { "Triangle sides shall be positive numbers.", "False:0" }, Run("3", "0", "3"));
        // Since 1 + 2 equals 3, a flat triangle is rejected as well.
        Assert.Equal(new[] { "Parameter values cannot be triangle sides due to inconsistent lenghts. Please provide consistent numbers.", "False:0" }, Run("1", "2", "3"));
    }
}

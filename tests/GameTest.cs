using System;
using System.IO;
using System.Linq;
using Xunit;

// SaveManager and the banner listener's flag are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the example's host on the stand-in engine and reads what it printed.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest() => Console.SetOut(output);

    // What was printed since the last call.
    protected string Printed()
    {
        var printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    // What `show` prints for the object, or null where it isn't shown.
    protected static string Shown(string name) =>
        Host.Show().Where(line => line.StartsWith(name + ": ")).Select(line => line.Substring(name.Length + 2)).SingleOrDefault();

    // The four meters as the farm shows them: food, toy, bath and sleep.
    protected static string[] Meters() => new[] { Shown("food"), Shown("toy"), Shown("bath"), Shown("sleep") };
}

// The start: level 0, then one command a line from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using MG.Events;

Host.Start(0);
string line;
while ((line = Console.ReadLine()) != null)
{
    // Splits off the command word, leaving the rest of the line as the argument, so object names
    // may contain spaces. A blank line gives no words and falls to case null.
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    var argument = words.Length > 1 ? words[1].Trim() : "";
    switch (words.FirstOrDefault())
    {
        case null:
            break;
        case "click":
            if (!Host.Click(argument)) Console.WriteLine("no shown object named '" + argument + "'");
            break;
        case "key" when argument == "escape":
            Host.Escape();
            break;
        // Invariant culture makes "wait 0.5" parse the same under any locale. A number that does
        // not parse reaches default, as does "key" with anything but escape.
        case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
            Host.Wait(seconds);
            break;
        case "banner" when argument != "":
            MoreGamers.Answer(argument);
            // One frame runs after the answer, as after a click, so whatever the handlers asked
            // for takes effect.
            Host.Wait(Host.Frame);
            break;
        case "nobanner":
            MoreGamers.Answer(null);
            Host.Wait(Host.Frame);
            break;
        case "show":
            foreach (var shown in Host.Show()) Console.WriteLine(shown);
            break;
        default:
            Console.WriteLine("unknown command: " + line.Trim());
            break;
    }
}

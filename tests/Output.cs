using System;
using System.IO;

/// <summary>What the engine stand-in's Debug and the example print while an action runs.</summary>
public static class Output
{
    public static string Of(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}

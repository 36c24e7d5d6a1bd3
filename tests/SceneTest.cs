using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the example's scene with the console captured; Run does one of the example's commands.</summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        Console.SetOut(output);
        MainScene.Load();
    }

    protected string Run(string command)
    {
        output.GetStringBuilder().Clear();
        MainScene.Command(command);
        return output.ToString();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}

using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game through the start's own levels and plays it with the start's input lines.
public class GameTests
{
    private StringWriter output = new StringWriter();

    public GameTests()
    {
        File.Delete("PlayerPrefs.txt");
        System.Console.SetOut(this.output);
        Screen.sleepTimeout = 0;
    }

    private string Play(params string[] lines)
    {
        return lines.Select(Program.Play).Last();
    }

    [Fact]
    public void SplashLoadsMenuAfterTwoSeconds()
    {
        Program.Start();
        Assert.StartsWith("Teaser:", this.Play("wait 1.9"));
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.StartsWith("Menu:", this.Play("wait 0.2"));
    }
}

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
        Global.Score = 0;
        Global.HiScore = 0;
        GameAI.T = null;
    }

    private string Play(params string[] lines)
    {
        string state = null;
        foreach (string line in lines)
        {
            state = Program.Play(line);
        }
        return state;
    }

    [Fact]
    public void SplashLoadsMenuAfterTwoSeconds()
    {
        Program.Start();
        Assert.StartsWith("Teaser:", this.Play("wait 1.9"));
        Assert.Equal(-1, Screen.sleepTimeout);
        Assert.StartsWith("Menu:", this.Play("wait 0.2"));
    }

    [Fact]
    public void RoundScoresPointsInTheRingAndKeepsTheBestScore()
    {
        Program.Start();
        this.Play("wait 2.5", "tap Play", "wait 0.1", "enter", "tap");
        Assert.Equal(1, Global.Score);
        this.Play("enter");
        Point point = (Point)Engine.scene.Single(o => (o.tag == "Point")).GetComponent(typeof(Point));
        Assert.InRange(point.rotation, 0f, 360f);
        Assert.NotEqual(0f, point.rotation);
        Assert.Equal(point.rotation, point.transform.localRotation.z);
        Assert.DoesNotContain("Retry", this.Play("tap"));
        Assert.Equal(2, Global.Score);
        Assert.Contains("Lose Retry Home", this.Play("tap"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("Score"));
        Assert.Contains("BestText\"2\"", this.Play("tap Home", "wait 0.1"));
        this.Play("tap Play", "wait 0.1", "tap");
        Assert.Equal(2, Global.HiScore);
        Assert.Equal(2f, PlayerPrefs.GetFloat("Score"));
    }
}

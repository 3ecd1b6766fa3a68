/*
 * Plays the game through Program.Play with scripted input lines and checks the level name, the
 * listed active objects, console output and saved values. The constructor resets the statics that
 * the scripts keep between runs and deletes the saved-values file, so no test sees another's
 * state. Said counts printed lines in the captured output. Since the console and those statics are
 * shared by the whole process, the assembly attribute turns off parallel runs. Each test calls
 * Program.Start itself, which empties the scene and loads Teaser.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game through the start's own levels and plays it with the start's input lines.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each writer holds only that test's output.
    /// </summary>
    private StringWriter output = new StringWriter();

    public GameTests()
    {
        // File.Delete doesn't throw when the file is absent, so PlayerPrefs starts empty either
        // way.
        File.Delete("PlayerPrefs.txt");
        System.Console.SetOut(this.output);
        Screen.sleepTimeout = 0;
        Global.Score = 0;
        Global.HiScore = 0;
        GameAI.pointInRing = null;
        Music.playing = false;
        AudioListener.volume = 1;
        GUIPromo.isPromo = 0;
        GUIPromo.vis = false;
        StartRevMob.revmob = null;
        Banner.instance = null;
    }

    // How many times a line was printed.
    private int Said(string line)
    {
        // Trimming lets lines ending in "\r\n" match as well, and only whole lines are counted.
        return this.output.ToString().Split('\n').Count(said => (said.Trim() == line));
    }

    private string Play(params string[] lines)
    {
        // Only the state after the last line is returned, and it is null when no lines are given.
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
        // 1.9 s is 114 frames and still shows Teaser. With 12 more frames (126 in all) Menu is
        // loaded, so the switch falls in between.
        Assert.StartsWith("Teaser:", this.Play("wait 1.9"));
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.StartsWith("Menu:", this.Play("wait 0.2"));
    }

    [Fact]
    public void RoundScoresPointsInTheRingAndKeepsTheBestScore()
    {
        Program.Start();
        // 2.5 s reaches Menu, "tap Play" loads Game at the end of the next frame, and "wait 0.1"
        // lets Game's scripts start before the Point enters the Ring and a bare tap scores.
        this.Play("wait 2.5", "tap Play", "wait 0.1", "enter", "tap");
        Assert.Equal(1, Global.Score);
        this.Play("enter");
        // Single holds because the Ring's Point template is kept out of the scene.
        Point point = (Point)Engine.scene.Single(o => (o.tag == "Point")).GetComponent(typeof(Point));
        Assert.InRange(point.rotation, 0f, 360f);
        Assert.NotEqual(0f, point.rotation);
        // The stub Quaternion stores Euler angles, so z reads the Point's angle directly.
        Assert.Equal(point.rotation, point.transform.localRotation.z);
        // The second scoring tap leaves the round running. The tap that follows, with no new
        // "enter", ends it and shows Retry and Home.
        Assert.DoesNotContain("Retry", this.Play("tap"));
        Assert.Equal(2, Global.Score);
        Assert.Contains("Lose Retry Home", this.Play("tap"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("Score"));
        // The retried round ends at once with score 0, so the best stays 2 both in HiScore and in
        // the saved value.
        this.Play("tap Retry", "wait 0.1", "tap");
        Assert.Equal(2, Global.HiScore);
        Assert.Equal(2f, PlayerPrefs.GetFloat("Score"));
        Assert.Contains("BestText\"2\"", this.Play("tap Home", "wait 0.1"));
    }

    [Fact]
    public void BackKeyLeavesGameForMenuAndQuitsFromMenu()
    {
        Program.Start();
        Assert.StartsWith("Game:", this.Play("wait 2.5", "tap Play"));
        Assert.StartsWith("Menu:", this.Play("key Escape"));
        Assert.False(Engine.quit);
        this.Play("key Escape");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void PlayAndRetryStartAFreshRoundAndHomeGoesToMenu()
    {
        Program.Start();
        this.Play("wait 2.5");
        // A nonzero score lets the checks below see that Play and Retry reset it to 0.
        Global.Score = 3;
        Assert.StartsWith("Game:", this.Play("tap Play"));
        Assert.Equal(0, Global.Score);
        Assert.Contains("Retry", this.Play("wait 0.1", "tap"));
        Global.Score = 3;
        string game = this.Play("tap Retry");
        Assert.StartsWith("Game:", game);
        Assert.DoesNotContain("Retry", game);
        Assert.Equal(0, Global.Score);
        Assert.StartsWith("Menu:", this.Play("wait 0.1", "tap", "tap Home"));
    }

    [Fact]
    public void StarsAndVkOpenTheirOwnAddresses()
    {
        Program.Start();
        this.Play("wait 2.5", "tap Stars");
        Assert.Contains("Open https://play.google.com/store/apps/", this.output.ToString());
        Assert.DoesNotContain("vk.com", this.output.ToString());
        this.Play("tap VK");
        Assert.Contains("Open http://vk.com/", this.output.ToString());
    }

    [Fact]
    public void LeaderboardAddsABoardEachTap()
    {
        Program.Start();
        // Board copies join the end of the scene, so each tap adds one more "Board" to the tail of
        // the state.
        Assert.EndsWith("Best Board", this.Play("wait 2.5", "tap Leaderboard"));
        Assert.EndsWith("Best Board Board", this.Play("tap Leaderboard"));
    }

    [Fact]
    public void SoundTurnsOnAtFirstAndEachTapTogglesIt()
    {
        // The volume starts muted, yet the first Menu shows on and saves 1.
        AudioListener.volume = 0;
        Program.Start();
        Assert.Contains("Sound[on]", this.Play("wait 2.5"));
        Assert.Equal(1, PlayerPrefs.GetInt("volume"));
        Assert.Contains("Sound[off]", this.Play("tap Sound"));
        Assert.Equal(0, PlayerPrefs.GetInt("volume"));
        Assert.Contains("Sound[on]", this.Play("tap Sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("volume"));
        this.Play("tap Sound");
        // A new session keeps the saved mute.
        AudioListener.volume = 1;
        Program.Start();
        Assert.Contains("Sound[off]", this.Play("wait 2.5"));
        Assert.Equal(0, PlayerPrefs.GetInt("volume"));
        this.Play("tap Sound");
        AudioListener.volume = 0.5f;
        Assert.Contains("Sound[on]", this.Play("tap Sound"));
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("volume"));
    }

    [Fact]
    public void OnlyTheFirstMusicPlays()
    {
        Program.Start();
        this.Play("wait 2.5");
        Assert.Equal(1, this.Said("Music plays"));
        string menu = this.Play("tap Play", "key Escape", "wait 0.1");
        // Leaving Game for Menu again must leave a single Music object and no second "Music
        // plays".
        Assert.Equal(1, menu.Split(' ').Count(name => (name == "Music")));
        Assert.Equal(1, this.Said("Music plays"));
        Assert.Equal(1, this.Said("Music stops"));
    }

    [Fact]
    public void PromoCodeIsRefusedOutsideItsDateWindow()
    {
        Program.Start();
        string menu = this.Play("wait 2.5", "tap Promo");
        Assert.Contains("PromoCamera PromoOK", menu);
        Assert.DoesNotContain("MenuCamera", menu);
        // The typed code is held by the field but not accepted, so nothing is unlocked and isPromo
        // stays 0.
        Assert.DoesNotContain("Unlocked", this.Play("type appoftheday", "tap PromoOK", "wait 0.1"));
        GUIPromo field = (GUIPromo)Engine.scene.Single(o => (o.name == "PromoOK")).GetComponent(typeof(GUIPromo));
        Assert.Equal("appoftheday", field.promotext);
        Assert.Equal(0f, PlayerPrefs.GetFloat("isPromo"));
        Assert.True(GUIPromo.vis);
        this.Play("tap Play", "key Escape", "wait 0.1");
        Assert.False(GUIPromo.vis);
    }

    [Fact]
    public void BannerShowsAtOnceAndEveryThirtySecondsOnlyWithAdsSaved()
    {
        // 1792 is the stub screen's height of 1920 less the banner's height of 128.
        const string banner = "RevMob banner at BOTTOM 0,1792 1080x128";
        Program.Start();
        this.Play("wait 31");
        Assert.Equal(0, this.Said(banner));
        // Writing the file directly saves ads=1. Clearing the ad statics and the output makes the
        // new session and its banners count from zero.
        File.WriteAllText("PlayerPrefs.txt", "ads=1\n");
        StartRevMob.revmob = null;
        Banner.instance = null;
        this.output.GetStringBuilder().Clear();
        Program.Start();
        this.Play("wait 0.1");
        Assert.Equal(1, this.Said("RevMob session ANDROID_APP_ID on Android"));
        Assert.Equal(1, this.Said(banner));
        this.Play("wait 31");
        // After 31 more seconds exactly one more banner has shown.
        Assert.Equal(2, this.Said(banner));
        // Reloading its level makes no second banner.
        Application.LoadLevel(0);
        this.Play("wait 0.1");
        Assert.Equal(2, this.Said(banner));
    }
}

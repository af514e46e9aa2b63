/*
 * xUnit tests that drive the main menu through Example.Run and compare everything the stubs print
 * with expected text. Each test's constructor builds a new scene, but the object list, saved ints
 * and active scene are static and survive between tests. Because Find returns the last match, the
 * newest objects win, and tests set the level and scene themselves. Run swaps Console output for a
 * fresh writer, so only what the given lines print is checked.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests
{
    public MainMenuTests() => Example.LoadScenes();

    static string Run(params string[] lines)
    {
        var console = new StringWriter();
        Console.SetOut(console);
        foreach (var line in lines) Example.Run(line);
        return console.ToString();
    }

    [Fact]
    public void StartRunsAndHidesButtonsThenNextLevelShowsStart()
    {
        Assert.Equal("spline on\ncameraspline on\nStartBtn hidden\nMoreGames hidden\nContactUs hidden\n"
            + "StartBtn shown\nMoreGames hidden\nContactUs hidden\n", Run("StartBtn", "NextLevel"));
    }

    [Fact]
    public void MoreGamesAndContactUsTellTheActivity()
    {
        Assert.Equal("currentActivity.MoreGames()\ncurrentActivity.ContactUs()\n", Run("MoreGames", "ContactUs"));
    }

    [Fact]
    public void NextLevelSavesAndLoadsAndEveryThirdWinTellsTheActivity()
    {
        SceneManager.LoadScene(4);
        PlayerPrefs.SetInt("level", 4);
        // The level goes 4 to 5 to 6 to 7, and the activity lines are expected only on the call
        // that saves 6.
        Assert.Equal("level 5\nLoadScene 5\nlevel 6\nLoadScene 6\n插屏\ncurrentActivity.GameWin()\nlevel 7\nLoadScene 7\n",
            Run("nextlevel", "nextlevel", "nextlevel"));
        SceneManager.LoadScene(30);
        foreach (var level in new[] { 30, 31 })
        {
            PlayerPrefs.SetInt("level", level);
            // From level 30 or 31, the loaded scene is only required to fall between 1 and 30.
            Assert.Matches($"^level {level + 1}\nLoadScene ([1-9]|[12][0-9]|30)\n$", Run("nextlevel"));
        }
    }

    [Fact]
    public void RestartLevelLoadsTheActiveScene()
    {
        SceneManager.LoadScene(7);
        Assert.Equal("LoadScene 7\n", Run("restartlevel"));
    }

    [Fact]
    public void ResurgenceRevivesThePlayerThenTellsTheActivity()
    {
        Assert.Equal("player on\nlosspanel hidden\nspline on\ncameraspline on\ncurrentActivity.GameResurgence()\n",
            Run("resurgence"));
    }

    [Fact]
    public void PrivacyPolicyOpensTheAddress()
    {
        Assert.Equal("OpenURL https://privacy.example/privacy-policy.html\n", Run("PrivacyPolicy"));
    }
}

/*
 * Drives the game through Game.Play with scripted commands and checks what it prints for Play
 * Games sign-in, achievements, leaderboards and graphics quality. Output entries start at index 1,
 * so output[i] holds what the i-th command produced.
 */
using System;
using Xunit;

/// <summary>Play Games on the main menu, and the graphics quality buttons beside it.</summary>
public class PlayServices
{
    [Fact]
    public void QualityButtonSetsTheQualityLevel()
    {
        Assert.Contains("quality level 2", Game.Play("click Medium GraphicsSetting.ChangeQuality 2")[1]);
    }

    [Fact]
    public void SignInShowsThePlayersNameAndSignOutHidesIt()
    {
        // The show steps bracket each click so the menu is compared before sign-in, while signed
        // in and after sign-out.
        var output = Game.Play("show", "click SignIn PlayServicesManager.SignIn", "show", "click SignOut PlayServicesManager.SignOut", "show");
        Assert.Contains("PlayServices\nSignIn\nAchievements", output[1]);
        Assert.Contains("Play Games: signed in as " + Environment.UserName, output[2]);
        Assert.Contains("PlayServices\nSignOut\nUserInfo\nUserName \"" + Environment.UserName + "\"\nAchievements", output[3]);
        Assert.Contains("Play Games: signed out", output[4]);
        Assert.Contains("PlayServices\nSignIn\nAchievements", output[5]);
    }

    [Fact]
    public void AchievementsUnlockAndIncrementOnlyWhenSignedIn()
    {
        // The first unlock comes before sign-in and must print nothing. The increments of 3 and 2
        // add up, so kills ends at 5.
        var output = Game.Play("call PlayServicesManager.UnlockAchievement first_win", "click SignIn PlayServicesManager.SignIn",
            "call PlayServicesManager.UnlockAchievement first_win", "call PlayServicesManager.UnlockAchievementIncremental kills 3",
            "call PlayServicesManager.UnlockAchievementIncremental kills 2", "click Achievements PlayServicesManager.ShowAchievementsUI");
        Assert.DoesNotContain("achievement", output[1]);
        Assert.Contains("Play Games: achievement first_win at 100", output[3]);
        Assert.Contains("Play Games: achievement kills at 5", output[5]);
        Assert.Contains("Play Games: achievements first_win 100, kills 5", output[6]);
    }

    [Fact]
    public void CareerBestIsPostedOnTheNextStartAndALowerOneIsNot()
    {
        string[] home = ["click Pause GameController.Button Pause", "click PauseHome GameController.Button Home"];
        // The second round sets 300, below the stored 500, so its return home must not post a
        // score.
        var output = Game.Play(["click SignIn PlayServicesManager.SignIn", .. Game.Gameplay("Survival"), "set ScoreScript.score 500", .. home,
            "click Leaderboard PlayServicesManager.ShowLeaderboardUICareer", "click Next WeaponSelection.Next", "wait 17", "set ScoreScript.score 300", .. home, "prefs"]);
        // Indices count from the end so the checks don't depend on how many commands Game.Gameplay
        // expands to. ^8 is the first Home click, ^7 the leaderboard, ^2 the second Home and ^1
        // prefs.
        Assert.Contains("scene 0 loaded\nPlay Games: score 500 reported to YOUR_LEADERBOARD_ID", output[^8]);
        Assert.Contains("Play Games: leaderboard YOUR_LEADERBOARD_ID best 500", output[^7]);
        Assert.DoesNotContain("reported", output[^2]);
        Assert.Contains("CareerHighestInGame = 500\n", output[^1]);
        Assert.Contains("HighestInCareerBoard = 500\n", output[^1]);
    }
}

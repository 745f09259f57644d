using System;
using System.Diagnostics;
using System.IO;

/// <summary>Plays the example, as `dotnet run --project example` does, from typed commands.</summary>
static class Game
{
    /// <summary>From the main menu into story level LEVEL's or the survival gameplay (MODE Story or Survival).</summary>
    public static string[] Gameplay(string mode, int level = 1) =>
        ["call MainMenu.InAppUnlockLevels", $"click Level{level} MainMenu.Levels {level}", $"click {mode} MainMenu.SelectModes", "click Next WeaponSelection.Next", "wait 17"];

    /// <summary>What the game printed: [0] at start-up, [i] after the i-th command (which it begins with).</summary>
    public static string[] Play(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var game = Process.Start(start);
        game.StandardInput.Write(string.Join("\n", commands) + "\n");
        game.StandardInput.Close();
        var output = game.StandardOutput.ReadToEnd();
        game.WaitForExit();
        return ("\n" + output).Split("\n> ");
    }
}

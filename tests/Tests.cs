/*
 * Runs the plugin through Game.Run: the custom logo replaces the LOGO sprite only on the start
 * scene, and a missing logo file logs an error and leaves the game's own sprite.
 */
#:package xunit.v3@4.0.3
#:project ../src/LogoChanger.csproj
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LogoTests
{
    [Fact]
    public void CustomLogoShowsOnTheStartSceneOnly()
    {
        // The example directory holds the logo file that gives the expected 40x16 size.
        Directory.SetCurrentDirectory(AppContext.GetData("EntryPointFileDirectoryPath") + "/../example");
        Assert.Equal(new Rect(0, 0, 40, 16), Game.Run("start").sprite.rect);
        Assert.Null(Game.Run("main").sprite);
        // With the LOGO object absent, the run must still finish without throwing.
        Game.Run("start", menuShown: false);
    }

    [Fact]
    public void MissingLogoIsLoggedAndTheGamesOwnStays()
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        var log = new StringWriter();
        Console.SetOut(log);
        Assert.Null(Game.Run("start").sprite);
        Assert.Contains("Error: No custom logo found. Using default logo.", log.ToString());
    }
}

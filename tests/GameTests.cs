/*
 * Drives the example game through Game.Frame, one line of keys per frame, and checks scene names,
 * player motion, score text and the Debug.Log lines captured in log. The constructor calls
 * Game.Start, so each test begins with the menu requested, and Level<T> clicks through into level1
 * and returns its first active T.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine's stand-in is static.
public class GameTests
{
    readonly System.IO.StringWriter log = new();

    public GameTests()
    {
        // Debug.Log writes to the console, so this lets tests count logged lines.
        Console.SetOut(log);
        Game.Start();
    }

    static string Run(int frames, string keys = "") => string.Join("\n", Enumerable.Range(0, frames).Select(_ => Game.Frame(keys)));

    static T Level<T>()
    {
        Run(3, "click");
        return Component.FindObjectOfType<T>();
    }

    [Fact]
    public void StartFromTheMenu()
    {
        Game.Frame("click");
        // After one click level1 stays absent for 65 frames and appears on the next.
        Assert.DoesNotContain("level1", Run(65));
        Assert.Contains("level1", Run(1));
        Game.Start();
        Assert.Contains("level1", Run(3, "click"));
    }

    [Fact]
    public void RunSteerAndJump()
    {
        var rb = Level<playerMovement>().rb;
        // Rounded sideways speed after each frame: d and right raise it by about one, a and left
        // lower it.
        foreach (var (keys, x) in new[] { ("d", 1.0), ("right", 2), ("a", 1), ("left", 0) })
        {
            Game.Frame(keys);
            Assert.Equal(x, Math.Round(rb.velocity.x));
        }
        Assert.True(rb.velocity.z > 0);
        foreach (var key in new[] { "w", "space" })
        {
            Game.Start();
            rb = Level<playerMovement>().rb;
            Run(2, key);
            Assert.Equal("124.6 12.8", $"{rb.velocity.y:0.0} {rb.velocity.z:0.0}");
        }
    }

    [Fact]
    public void LeavingTheTrackEndsTheGameOnce()
    {
        Level<Score>();
        Run(40, "d");
        // The player appears back at its start, so the level has reloaded.
        Assert.Contains("player (0.0, 1.0, -200.0)", Run(50));
        // With a value, Assert.Single checks that exactly one log line equals Game Over.
        Assert.Single(log.ToString().Split('\n'), "Game Over");
    }

    [Fact]
    public void HittingTheObstacleEndsTheGame()
    {
        var movement = Level<playerMovement>();
        Assert.True(movement.enabled);
        Run(1, "a");
        Run(70);
        Assert.False(movement.enabled);
        Assert.Single(log.ToString().Split('\n'), "Game Over");
    }

    [Fact]
    public void FinishingALevelLoadsTheNext()
    {
        var panel = Level<gameManager>().Complete;
        Run(120);
        Assert.True(panel.activeSelf);
        Assert.Contains("level2", Run(50));
        Assert.Contains("credits", Run(165));
    }

    [Fact]
    public void ScoreGrowsWithTheDistance()
    {
        var score = Level<Score>();
        Assert.Equal("3", score.scoreText.text);
        Run(50);
        Assert.Equal("24", score.scoreText.text);
    }

    [Fact]
    public void CameraFollowsThePlayer()
    {
        var camera = Level<followCamera>();
        Run(10, "d");
        Assert.Equal(camera.player.position + camera.offset, camera.transform.position);
    }

    [Fact]
    public void QuitFromTheCredits()
    {
        Level<Score>();
        Run(330, "click");
        Assert.Contains("QUIT", log.ToString());
        Assert.True(Game.quit);
    }
}

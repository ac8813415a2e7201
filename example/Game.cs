// The host's part: it builds the scenes and runs a frame a line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Set before the first Frame, which calls sceneLoaded unchecked; LoadScene only records the
/// request, so the menu is built during that Frame.
/// </summary>
public static class Game
{
    static Action click; // the active scene's button
    public static bool quit;

    public static void Start()
    {
        Application.quitting = () => quit = true;
        SceneManager.buildOrder = new[] { "menu", "level1", "level2", "credits" };
        SceneManager.sceneLoaded = Build;
        SceneManager.LoadScene(0);
    }

    public static void Build(Scene scene)
    {
        // Menu and credits get one scripted object whose method becomes the button, and return
        // before any level is built; levels leave click null.
        click = scene.name switch { "menu" => Add<Menu>().StartGame, "credits" => Add<Credits>().Quit, _ => null };
        if (click != null)
            return;
        // It spans x -7.5 to 7.5 and z -205 to 45, with its top at y 0.5.
        Box(0, 0, -80, 15, 1, 250); // the track
        // Its bottom starts on the track's top at y 0.5, so the first step lands it there.
        var player = Box(0, 1, -200, 1, 1, 1);
        var movement = player.AddComponent<playerMovement>();
        movement.rb = player.AddComponent<Rigidbody>();
        player.AddComponent<playerCollision>().movement = movement;
        // Spans x -3 to -1 at z -170, clear of the player's x -0.5 to 0.5, so only steering left
        // hits it.
        Box(-2, 1, -170, 2, 1, 1).tag = "Obstacle";
        var manager = Add<gameManager>();
        // Update reaches only active objects, so the panel counts frames only once Complete is
        // activated.
        manager.Complete = Add<PanelAnimation>().gameObject;
        manager.Complete.SetActive(false);
        Box(0, 1, -100, 15, 5, 5, true).AddComponent<EndTrigger>().gameManager = manager;
        var camera = Add<followCamera>();
        camera.player = player.transform;
        camera.offset = new Vector3(0, 1, -5);
        var score = Add<Score>();
        score.player = player.transform;
        score.scoreText = score.gameObject.AddComponent<Text>();
    }

    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    static GameObject Box(float x, float y, float z, float width, float height, float depth, bool isTrigger = false)
    {
        var box = Add<Collider>();
        (box.transform.position, box.size, box.isTrigger) = (new Vector3(x, y, z), new Vector3(width, height, depth), isTrigger);
        return box.gameObject;
    }

    public static string Frame(string line)
    {
        Input.keys = new(line.Split(' '));
        Engine.Frame();
        // Checked after Engine.Frame, so a click in the first frame reaches the menu built in it.
        if (Input.keys.Contains("click"))
            click?.Invoke();
        var text = $"{SceneManager.GetActiveScene().name} {Time.time:0.00}";
        var score = Component.FindObjectOfType<Score>();
        return score == null ? text : $"{text} player {score.player.position} score {score.scoreText.text} camera {Component.FindObjectOfType<followCamera>().transform.position}";
    }

    static void Main()
    {
        Start();
        for (string line; !quit && (line = Console.ReadLine()) != null; )
            Console.WriteLine(Frame(line));
    }
}

// levelComplete with its panel's animation.
public class PanelAnimation : levelComplete
{
    int frames;

    void Update()
    {
        if (++frames == 50)
            loadNextLevel();
    }
}

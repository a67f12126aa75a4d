// The engine's part for Bricker: scenes, frames, and typed commands as input.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

// A prefab: the first LoadScene drops it from the scene.
var sparkles = new GameObject("Sparkles", new SpriteRenderer { sprite = new Sprite { name = "sparkles" } });
// Only names starting with Level get a playfield in Fill, so LoadScene(0) leaves just a camera and
// a Scene Loader.
SceneManager.scenesInBuild = new[] { "Start Menu", "Level 1", "Level 2", "Game Over" };
SceneManager.sceneLoaded = Fill;
SceneManager.LoadScene(0);
for (string line; (line = Console.ReadLine()) != null;)
{
    // The added space makes word[1] exist for one-word lines: "click" splits to ["click", ""].
    var word = (line + " ").Split(' ');
    var ball = GameObject.Find("Ball");
    var sceneLoader = GameObject.Find("Scene Loader").GetComponent<SceneLoader>();
    // This is set again for every line, so the button counts as down only during a click's frame.
    Input.leftButtonDown = word[0] == "click";
    if (word[0] == "start")
        sceneLoader.startNewGame();
    if (word[0] == "quit")
        sceneLoader.quitGame();
    if (word[0] == "mouse" && float.TryParse(word[1], out var x))
        Input.mousePosition.x = x;
    // Each component of the ball and of the named object that has OnCollisionEnter2D is called
    // with an empty Collision2D.
    if (word[0] == "hit" && ball != null && GameObject.Find(word[1]) is GameObject other)
    {
        ball.SendMessage("OnCollisionEnter2D", new Collision2D());
        other.SendMessage("OnCollisionEnter2D", new Collision2D());
    }
    if (word[0] == "fall" && ball != null)
        GameObject.Find("Lose Collider").SendMessage("OnTriggerEnter2D", ball.GetComponent<Collider2D>());
    // The wait command runs ten frames of 0.1, which is one second of game time at timeScale 1;
    // every other line runs one frame.
    for (int i = word[0] == "wait" ? 10 : 1; i > 0; i--)
        Engine.Frame(.1f);
    var shown = SceneManager.GetActiveScene().name;
    // The command or its frames may have loaded a scene or removed the ball.
    ball = GameObject.Find("Ball");
    if (ball != null)
        shown += $" | {GameObject.Find("Level").GetComponent<TextMeshProUGUI>().text} | score {GameObject.Find("Game Status").GetComponent<TextMeshProUGUI>().text}"
            + $" | paddle {GameObject.Find("Paddle").transform.position.x} | ball {Show(ball.transform.position)} {Show(ball.GetComponent<Rigidbody2D>().velocity)}";
    // Sprite swaps and any new objects with a SpriteRenderer show up here.
    foreach (var o in Engine.objects)
        if (o.GetComponent<SpriteRenderer>() is SpriteRenderer renderer)
            shown += $" | {o.name} {renderer.sprite.name}";
    Console.WriteLine(shown);
}

// This prints up to three decimals: 8 prints as 8, and 0.12345 as 0.123.
string Show(Vector2 v) => $"({v.x:0.###}, {v.y:0.###})";

void Fill(Scene scene)
{
    new GameObject("Main Camera", new Camera());
    new GameObject("Scene Loader", new SceneLoader());
    if (!scene.name.StartsWith("Level"))
        return;
    var score = new TextMeshProUGUI { text = "0" };
    // The text object shown is the one handed to GameStatus, so the printed score is whatever it
    // writes there.
    new GameObject("Game Status", score, Set(new GameStatus(), "displayScore", score));
    var levelText = new TextMeshProUGUI { text = "Level" };
    new GameObject("Level", levelText, Set(new Level { level = scene.buildIndex }, "displayLevel", levelText));
    var paddle = Set(new Paddle(), "UNITY_UNITS", 16f, "minX", 1f, "maxX", 15f);
    new GameObject("Paddle", paddle).transform.position = new Vector2(8, .5f);
    var sounds = new[] { new AudioClip { name = "bounce1" }, new AudioClip { name = "bounce2" } };
    var ball = Set(new Ball(), "paddle", paddle, "randomFactor", .2f, "ballSounds", sounds);
    // The Rigidbody2D, AudioSource and Collider2D share one object, so GetComponent finds them;
    // the fall command sends this collider.
    new GameObject("Ball", new Rigidbody2D(), new AudioSource(), new Collider2D(), ball).transform.position = new Vector2(8, 1);
    AddBrick("Brick1", "Breakable");
    // Brick2 gets one hit sprite; the others get an empty array, not null.
    AddBrick("Brick2", "Breakable", new Sprite { name = "cracked" });
    AddBrick("Brick3", "Unbreakable");
    new GameObject("Lose Collider", Set(new LooseCollider(), "audio", new AudioClip { name = "lose" }));
}

void AddBrick(string name, string tag, params Sprite[] hitSprites)
{
    // Every brick shares the sparkles object, which the first scene load removed from the list, so
    // it is not itself printed.
    var brick = Set(new Brick(), "breakSound", new AudioClip { name = "break" }, "particleEffect", sparkles, "hitSprites", hitSprites);
    new GameObject(name, new SpriteRenderer { sprite = new Sprite { name = "brick" } }, brick).tag = tag;
}

// The inspector: each named field gets the value after it.
T Set<T>(T script, params object[] fields)
{
    // Names and values alternate. An odd count, or a public or unknown name, makes this throw.
    for (int i = 0; i < fields.Length; i += 2)
        typeof(T).GetField((string)fields[i], BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, fields[i + 1]);
    return script;
}

// The tests' host, as the example hosts the scripts: a fresh player with a camera at (0, 0, -10),
// 60 pixels a unit and kept across scene loads, objects whose fields are set before they wake, frames and clicks.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit makes a new instance for each test, so this constructor runs before every test.
/// </summary>
public abstract class Host
{
    protected Host()
    {
        Player.Reset();
        // Each test gets a new temporary file for saved preferences.
        PlayerPrefs.path = Path.GetTempFileName();
        var camera = Make<Camera>(name: "Camera").gameObject;
        camera.transform.position = new Vector3(0f, 0f, -10f);
        // The camera is marked to survive scene loads, so clicks still map to world points after
        // Load.
        UnityEngine.Object.DontDestroyOnLoad(camera);
    }

    protected static T Make<T>(Action<T> setup = null, string name = "Object") where T : Component, new()
    {
        var gameObject = new GameObject(name);
        // The object stays inactive while the component is added and setup runs; it is switched on
        // only after every field is assigned.
        gameObject.SetActive(false);
        var component = gameObject.AddComponent<T>();
        setup?.Invoke(component);
        gameObject.SetActive(true);
        return component;
    }

    protected static T Clickable<T>(Action<T> setup = null) where T : Component, new() =>
        Make<T>(c => { c.gameObject.AddComponent<Collider2D>(); setup?.Invoke(c); });

    protected static GameObject Thing(bool active = true, string name = "Thing")
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// At the default 0.1 s a frame, ten frames make one simulated second.
    /// </summary>
    protected static void Frames(int count = 1, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
        {
            Player.RunFrame(deltaTime);
        }
    }

    /// <summary>
    /// Two frames follow the load request by default, which gives the new scene time to build and
    /// start.
    /// </summary>
    protected static void Load(string sceneName, int frames = 2)
    {
        SceneManager.LoadScene(sceneName);
        Frames(frames);
    }

    /// <summary>
    /// A unit is 60 pixels from the centre (400, 300); for example MouseAt(1, 2) puts the mouse at
    /// (460, 420).
    /// </summary>
    protected static void MouseAt(float x, float y) => Input.mousePosition = new Vector3(400f + x * 60f, 300f + y * 60f, 0f);

    protected static void Press(float x = 0f, float y = 0f)
    {
        MouseAt(x, y);
        Input.PressMouseButton(0);
        Frames();
    }

    protected static void Release()
    {
        Input.ReleaseMouseButton(0);
        Frames();
    }

    /// <summary>
    /// A click is two frames: one with the button down and one after it is let go.
    /// </summary>
    protected static void Click(float x = 0f, float y = 0f)
    {
        Press(x, y);
        Release();
    }

    protected static void Near(float x, float y, float z, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 4);
        Assert.Equal(y, actual.y, 4);
        Assert.Equal(z, actual.z, 4);
    }

    /// <summary>
    /// Console output is swapped only while the action runs and is restored in finally even if the
    /// action throws.
    /// </summary>
    protected static string Logged(Action action)
    {
        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
        }
        return log.ToString();
    }
}

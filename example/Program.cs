// The host's part, as the engine's player and scene data would play it: a build list of two scenes,
// the first with a camera and a ClickToShowTextWindow; four clicks open the window, advance the lines
// and load the second scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

GameObject window = null;
Text text = null;
Player.scenes.Add(("Title", () =>
{
    new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
    window = new GameObject("TextWindow");
    text = window.AddComponent<Text>();
    var clicks = new GameObject("Clicks").AddComponent<ClickToShowTextWindow>();
    clicks.textWindow = window;
    clicks.textComponent = text;
    clicks.texts = new[] { "Hello.", "This is the title scene.", "Click once more to go on." };
    clicks.nextSceneName = "Stage";
}));
Player.scenes.Add(("Stage", () => new GameObject("Main Camera").AddComponent<Camera>()));

SceneManager.LoadScene("Title");
Player.RunFrame(0.02f);
Player.RunFrame(0.02f);
for (int click = 1; click <= 4; click++)
{
    Input.PressMouseButton(0);
    Player.RunFrame(0.02f);
    Input.ReleaseMouseButton(0);
    Player.RunFrame(0.02f);
    Console.WriteLine($"click {click}: text \"{text.text}\", window open: {window != null && window.activeSelf}, scene: {SceneManager.GetActiveScene().name}");
}

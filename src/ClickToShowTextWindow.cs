/*
 * Runs a click-through text sequence. The first left click shows the window with texts[0], and
 * each later click advances one entry. A click on the last entry loads nextSceneName.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ClickToShowTextWindow : MonoBehaviour
{
    public GameObject textWindow;
    public Text textComponent;
    public string[] texts;
    public string nextSceneName;

    private int currentIndex;

    void Start()
    {
        currentIndex = 0;
        // Fills the first text before hiding the window, so opening it needs no extra step; texts
        // must hold at least one entry.
        textComponent.text = texts[currentIndex];
        textWindow.SetActive(false);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (!textWindow.activeSelf)
            {
                textWindow.SetActive(true);
            }
            else
            {
                // With three texts, the clicks after opening show texts[1] and then texts[2], and
                // the next click switches scenes.
                if (currentIndex < texts.Length - 1)
                {
                    ShowNextText();
                }
                else
                {
                    SwitchScene();
                }
            }
        }
    }

    void ShowNextText()
    {
        currentIndex++;
        textComponent.text = texts[currentIndex];
    }

    void SwitchScene()
    {
        SceneManager.LoadScene(nextSceneName);
    }
}

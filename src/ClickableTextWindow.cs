/*
 * Steps through a list of text entries, one per left click, showing each entry's text and
 * optionally setting a linked object's active state. Start shows the first entry, so texts must
 * hold at least one item. At the last entry, further clicks deactivate that entry's linked object
 * instead of advancing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ClickableTextWindow : MonoBehaviour
{
    public TextData[] texts;
    public Text textComponent;

    private int currentIndex;

    private void Start()
    {
        ShowTextData(texts[currentIndex]);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Advances only while another entry remains, so the index never passes the last entry.
            if (currentIndex < texts.Length - 1)
            {
                currentIndex++;
                ShowTextData(texts[currentIndex]);
            }
            else if (currentIndex == texts.Length - 1 && texts[currentIndex].gameObjectToShow != null)
            {
                texts[currentIndex].gameObjectToShow.SetActive(false);
            }
        }
    }

    private void ShowTextData(TextData data)
    {
        textComponent.text = data.text;
        if (data.gameObjectToShow != null)
        {
            data.gameObjectToShow.SetActive(data.setActive);
        }
    }

    [Serializable]
    public class TextData
    {
        public string text;
        public GameObject gameObjectToShow;
        public bool setActive;
    }
}

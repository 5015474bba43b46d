/*
 * Types fullText into displayText one character at a time. Start clears the text and arms the
 * countdown. Each Update subtracts the frame time, and once the countdown reaches zero it appends
 * the next character and rearms.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextDisplay : MonoBehaviour
{
    public Text displayText;
    public string fullText;
    public float delayBetweenCharacters = 0.1f;

    private float currentDelay;
    private int currentCharacterIndex;

    private void Start()
    {
        currentCharacterIndex = 0;
        displayText.text = "";
        currentDelay = delayBetweenCharacters;
    }

    private void Update()
    {
        if (currentCharacterIndex < fullText.Length)
        {
            currentDelay -= Time.deltaTime;
            // At most one character appears per frame. Example: a delay of 0.1 at 60 fps gives
            // about one character every 6 frames.
            if (currentDelay <= 0f)
            {
                displayText.text += fullText[currentCharacterIndex];
                currentCharacterIndex++;
                currentDelay = delayBetweenCharacters;
            }
        }
    }
}

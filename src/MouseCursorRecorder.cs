/*
 * Draws cursorTexture at the mouse position in OnGUI, flipping y because GUI coordinates start at
 * the top while Input.mousePosition starts at the bottom.
 */
using UnityEngine;

public class MouseCursorRecorder : MonoBehaviour
{
    public Texture2D cursorTexture;

    private void OnGUI()
    {
        GUI.DrawTexture(new Rect(
            Input.mousePosition.x,
            Screen.height - Input.mousePosition.y,
            cursorTexture.width,
            cursorTexture.height),
            cursorTexture);
    }
}

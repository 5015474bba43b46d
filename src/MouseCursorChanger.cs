/*
 * Shows cursorTexture as the cursor while the pointer is over this object's collider, and restores
 * the default cursor when it leaves.
 */
using UnityEngine;

public class MouseCursorChanger : MonoBehaviour
{
    public Texture2D cursorTexture;
    public Vector2 hotSpot = Vector2.zero;

    private void OnMouseEnter()
    {
        Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.Auto);
    }

    private void OnMouseExit()
    {
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
    }
}

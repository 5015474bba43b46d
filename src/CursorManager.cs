/*
 * Swaps the hardware cursor while the pointer is over this object's collider, using
 * onColliderCursor on enter and defaultCursor on exit. Both use a hotspot at the texture's
 * top-left corner.
 */
using UnityEngine;

public class CursorManager : MonoBehaviour
{
    public Texture2D defaultCursor;
    public Texture2D onColliderCursor;

    private bool isCursorOnCollider;

    private void OnMouseEnter()
    {
        isCursorOnCollider = true;
        UpdateCursor();
    }

    private void OnMouseExit()
    {
        isCursorOnCollider = false;
        UpdateCursor();
    }

    private void UpdateCursor()
    {
        if (isCursorOnCollider)
        {
            Cursor.SetCursor(onColliderCursor, Vector2.zero, CursorMode.Auto);
        }
        else
        {
            Cursor.SetCursor(defaultCursor, Vector2.zero, CursorMode.Auto);
        }
    }
}

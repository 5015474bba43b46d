/*
 * Shows cursorTexture, with the given hotspot, while the pointer is over this object's collider.
 * It restores the default cursor at Start and on exit.
 */
using UnityEngine;

public class MouseCursorController : MonoBehaviour
{
    public Texture2D cursorTexture; // カーソルのテクスチャ
    public Vector2 hotSpot = Vector2.zero; // カーソルのホットスポット（クリックの起点）

    void Start()
    {
        // 元のカーソルテクスチャを非表示に設定
        if (cursorTexture != null)
        {
            // Passing null restores the default cursor; this only runs when a texture is assigned,
            // and a warning is logged otherwise.
            Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
        }
        else
        {
            Debug.LogWarning("カーソルテクスチャが設定されていません。");
        }
    }

    void OnMouseEnter()
    {
        // 指定したカーソルテクスチャを設定
        if (cursorTexture != null)
        {
            Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.Auto);
        }
    }

    void OnMouseExit()
    {
        // 元のカーソルテクスチャを非表示に戻す
        Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
    }
}

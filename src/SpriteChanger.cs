/*
 * Pressing Space swaps the sprite on targetObject's SpriteRenderer for newSprite, or logs an error
 * when the target has no SpriteRenderer.
 */
using UnityEngine;

public class SpriteChanger : MonoBehaviour
{
    public GameObject targetObject; // 変更するスプライトを持つオブジェクト
    public Sprite newSprite; // 変更するスプライト

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ChangeSprite();
        }
    }

    private void ChangeSprite()
    {
        // The component is looked up on every press rather than once, so a renderer added later is
        // still found.
        SpriteRenderer spriteRenderer = targetObject.GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            spriteRenderer.sprite = newSprite;
        }
        else
        {
            Debug.LogError("Target object does not have a SpriteRenderer component.");
        }
    }
}

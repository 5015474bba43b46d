/*
 * Counts seconds from Start and, once five have passed, assigns newSprite to this object's
 * SpriteRenderer.
 */
using UnityEngine;

public class ObjectSpriteChangerAfterTimeElapsed : MonoBehaviour
{
    public Sprite newSprite; // 変更するスプライト

    private SpriteRenderer spriteRenderer;
    private float timer;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        timer = 0f;
    }

    void Update()
    {
        timer += Time.deltaTime;

        // The timer keeps running, so the assignment repeats every frame after that.
        if (timer >= 5f)
        {
            spriteRenderer.sprite = newSprite;
        }
    }
}

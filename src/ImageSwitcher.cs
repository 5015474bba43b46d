/*
 * Every left click anywhere advances the SpriteRenderer to the next sprite in images, wrapping
 * with modulo.
 */
using UnityEngine;

public class ImageSwitcher : MonoBehaviour
{
    public Sprite[] images; // 切り替える画像の配列
    private int currentIndex;

    private SpriteRenderer spriteRenderer;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Starting from 0, three images are shown at indexes 1, 2, 0, 1 over four clicks.
            currentIndex = (currentIndex + 1) % images.Length; // 配列の末尾に達したら先頭に戻る
            spriteRenderer.sprite = images[currentIndex];
        }
    }
}

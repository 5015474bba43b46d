/*
 * Each ChangeImage call moves a RawImage to the next texture in the array, wrapping to the first
 * after the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonController : MonoBehaviour
{
    public RawImage image;
    public Texture[] textures;

    private int currentIndex = 0;

    public void ChangeImage()
    {
        // The index moves before the read, so the first call shows textures[1].
        currentIndex++;

        if (currentIndex >= textures.Length)
        {
            currentIndex = 0;
        }

        image.texture = textures[currentIndex];
    }
}

/*
 * Lets the object be dragged with the mouse, advancing its sprite as it moves farther from where
 * the drag began. On release it shows sprites[0] again.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour
{
    public Sprite[] sprites;
    public float switchDistance = 1f;

    private bool isDragging = false;
    private Vector3 initialPosition;
    private SpriteRenderer spriteRenderer;
    private int spriteIndex = 0;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    private void OnMouseDown()
    {
        isDragging = true;
        // The recorded point is where the object stood, not where the click landed; Update then
        // snaps the object's centre to the cursor.
        initialPosition = transform.position;
    }

    private void OnMouseUp()
    {
        isDragging = false;
        spriteIndex = 0;
        // The release reads sprites[0], so the array needs at least one entry.
        spriteRenderer.sprite = sprites[spriteIndex];
    }

    private void Update()
    {
        if (isDragging)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePosition.z = 0f;
            transform.position = mousePosition;

            float distance = Vector3.Distance(transform.position, initialPosition);
            // With switchDistance 1, a drag 2.5 units away gives index 2. The index only rises
            // during a drag, so moving back keeps the later sprite, and indexes past the array's
            // end are ignored.
            int newSpriteIndex = Mathf.FloorToInt(distance / switchDistance);

            if (newSpriteIndex > spriteIndex && newSpriteIndex < sprites.Length)
            {
                spriteIndex = newSpriteIndex;
                spriteRenderer.sprite = sprites[spriteIndex];
            }
        }
    }
}

/*
 * Every frame, gives each mapping's target the mapping's sprite while that target is itself
 * active, and logs each such target. Unassigned or inactive targets are skipped. A target without
 * a SpriteRenderer is still logged.
 */
using UnityEngine;

public class ObjectSpriteChanger : MonoBehaviour
{
    public SpriteMapping[] spriteMappings;

    private void Update()
    {
        ChangeSprites();
    }

    private void ChangeSprites()
    {
        foreach (SpriteMapping mapping in spriteMappings)
        {
            if (mapping.targetObject != null && mapping.targetObject.activeSelf)
            {
                SpriteRenderer spriteRenderer = mapping.targetObject.GetComponent<SpriteRenderer>();
                if (spriteRenderer != null)
                {
                    spriteRenderer.sprite = mapping.sprite;
                }

                Debug.Log("Sprite Changed: " + mapping.targetObject.name);
            }
        }
    }
}

/// <summary>
/// Inspector-editable pair of a GameObject and the sprite it receives while active.
/// </summary>
[System.Serializable]
public class SpriteMapping
{
    public GameObject targetObject;
    public Sprite sprite;
}

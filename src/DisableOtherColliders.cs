/*
 * Every frame while objectA is active, turns off every 2D collider found except those attached
 * directly to objectA, including colliders on its children. While objectA is inactive, turns them
 * all back on.
 */
using UnityEngine;

public class DisableOtherColliders : MonoBehaviour
{
    public GameObject objectA;

    void Update()
    {
        if (objectA.activeSelf)
        {
            DisableColliders();
        }
        else
        {
            EnableColliders();
        }
    }

    void DisableColliders()
    {
        // Colliders on inactive objects are not found, so they are left as they are.
        Collider2D[] colliders = FindObjectsOfType<Collider2D>();

        foreach (Collider2D collider in colliders)
        {
            if (collider.gameObject != objectA)
            {
                collider.enabled = false;
            }
        }
    }

    void EnableColliders()
    {
        Collider2D[] colliders = FindObjectsOfType<Collider2D>();

        foreach (Collider2D collider in colliders)
        {
            collider.enabled = true;
        }
    }
}

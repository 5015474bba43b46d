/*
 * Spawns effectPrefab at the cursor's world point on every left click anywhere on screen, and
 * destroys each copy after two seconds.
 */
using UnityEngine;

public class ClickEffect : MonoBehaviour
{
    public GameObject effectPrefab;

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Setting z to 0 keeps the copy on the 2D plane instead of at the camera's depth.
            mousePosition.z = 0f;
            GameObject effect = Instantiate(effectPrefab, mousePosition, Quaternion.identity);
            Destroy(effect, 2f);
        }
    }
}

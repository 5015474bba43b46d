/*
 * On a click on this object's collider, flips each listed object's active flag, so two clicks
 * restore the starting states.
 */
using UnityEngine;

public class ClickTogglesimp : MonoBehaviour
{
    [System.Serializable]
    public class ToggleObject
    {
        public GameObject objectToToggle;
    }

    public ToggleObject[] objectsToToggle;

    void OnMouseDown()
    {
        foreach (ToggleObject toggleObject in objectsToToggle)
        {
            // activeSelf reads the object's own flag, not whether a parent hides it.
            bool isActive = !toggleObject.objectToToggle.activeSelf;
            toggleObject.objectToToggle.SetActive(isActive);
        }
    }
}

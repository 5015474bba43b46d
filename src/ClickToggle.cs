/*
 * On a click on this object's collider, sets each listed object active or inactive as its own
 * entry specifies, whatever its current state.
 */
using UnityEngine;

public class ClickToggle : MonoBehaviour
{
    [System.Serializable]
    public class ToggleObject
    {
        public GameObject objectToToggle;
        public bool isActiveAfterClick;
    }

    public ToggleObject[] objectsToToggle;

    void OnMouseDown()
    {
        foreach (ToggleObject toggleObject in objectsToToggle)
        {
            toggleObject.objectToToggle.SetActive(toggleObject.isActiveAfterClick);
        }
    }
}

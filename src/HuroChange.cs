/*
 * At start, applies each entry in objectToggles, setting its object active or inactive as listed,
 * but only if targetObject itself is active (activeSelf). The check runs once.
 */
using System;
using UnityEngine;

public class HuroChange : MonoBehaviour
{
    public GameObject targetObject;
    public ObjectToggle[] objectToggles;

    [Serializable]
    public class ObjectToggle
    {
        public GameObject targetObject;
        public bool setActive;
    }

    private void Start()
    {
        ActivateObjects();
    }

    private void ActivateObjects()
    {
        if (targetObject.activeSelf)
        {
            foreach (ObjectToggle objectToggle in objectToggles)
            {
                objectToggle.targetObject.SetActive(objectToggle.setActive);
            }
        }
    }
}

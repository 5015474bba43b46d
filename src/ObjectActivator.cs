/*
 * At start, sets targetObject active or inactive according to activateOnSceneLoad, and skips this
 * when no target is assigned. ActivateObject and DeactivateObject can also be called directly and
 * need targetObject assigned.
 */
using UnityEngine;

public class ObjectActivator : MonoBehaviour
{
    public GameObject targetObject;
    public bool activateOnSceneLoad = true;
    private void Start()
    {
        if (targetObject != null)
        {
            if (activateOnSceneLoad)
            {
                ActivateObject();
            }
            else
            {
                DeactivateObject();
            }
        }
    }
    public void ActivateObject()
    {
        targetObject.SetActive(true);
    }
    public void DeactivateObject()
    {
        targetObject.SetActive(false);
    }
}

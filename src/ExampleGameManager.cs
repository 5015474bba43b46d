/*
 * At start, activates targetObject if the flag saved through PrefabController is set; otherwise
 * its state is left as it is.
 */
using UnityEngine;

public class ExampleGameManager : MonoBehaviour
{
    public GameObject targetObject;
    public PrefabController prefabController;
    private void Start()
    {
        if (prefabController.LoadPrefabActiveState())
        {
            targetObject.SetActive(true);
        }
    }
}

/*
 * At start, activates targetObject only if parameterA is raised and activateOnParameterA is set,
 * then clears parameterA so it applies once.
 */
using UnityEngine;

public class OtherScene : MonoBehaviour
{
    public GameObject targetObject;
    public bool activateOnParameterA = true;

    private void Start()
    {
        targetObject.SetActive(ParameterManager.parameterA && activateOnParameterA);
        ParameterManager.TurnOffParameterA();
    }
}

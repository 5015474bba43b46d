/*
 * Raises the shared static parameterA flag in ParameterManager whenever OnParameterATrigger is
 * invoked.
 */
using UnityEngine;

public class AnimationScene : MonoBehaviour
{
    public void OnParameterATrigger()
    {
        ParameterManager.TurnOnParameterA();
    }
}

/*
 * Fires the named Animator trigger whenever something calls the public TriggerEvent method.
 */
using UnityEngine;

public class AnimationEventTrigger : MonoBehaviour
{
    public Animator animator;
    public string triggerName = "EventTrigger";

    public void TriggerEvent()
    {
        animator.SetTrigger(triggerName);
    }
}

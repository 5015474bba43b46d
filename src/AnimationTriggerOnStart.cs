/*
 * Fires one Animator trigger once, in Start, and logs a warning instead when no Animator is
 * assigned.
 */
using UnityEngine;

public class AnimationTriggerOnStart : MonoBehaviour
{
    public Animator animator;
    public string triggerName = "YourTriggerName";

    private void Start()
    {
        if (animator != null)
        {
            animator.SetTrigger(triggerName);
        }
        else
        {
            Debug.LogWarning("Animator reference is missing. Make sure to assign the Animator component to the script.");
        }
    }
}

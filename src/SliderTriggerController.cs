/*
 * Fires the animation trigger only the first time CheckSliderThreshold gets a value at or above
 * threshold; isTriggered then blocks any further firing.
 */
using UnityEngine;

public class SliderTriggerController : MonoBehaviour
{
    public string animationTrigger = "AnimationTrigger";
    public float threshold = 0.3f;
    public Animator animator;

    private bool isTriggered;

    public void CheckSliderThreshold(float value)
    {
        if (value >= threshold && !isTriggered)
        {
            isTriggered = true;
            animator.SetTrigger(animationTrigger);
        }
    }
}

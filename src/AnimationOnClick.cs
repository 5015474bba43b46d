/*
 * Drives a list of Animators from a mouse press and release on this object's collider. Pressing
 * sets the first trigger on every Animator. Releasing sets the second trigger only after a press
 * here has set the first.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationOnClick : MonoBehaviour
{
    public List<Animator> animators = new List<Animator>();
    public string trigger1Name = "Trigger1";
    public string trigger2Name = "Trigger2";

    /// <summary>
    /// Pairs each release with the press before it, so the second trigger fires at most once per
    /// press.
    /// </summary>
    private bool trigger1Activated;

    void OnMouseDown()
    {
        foreach (Animator animator in animators)
        {
            animator.SetTrigger(trigger1Name);
        }

        trigger1Activated = true;
    }

    void OnMouseUp()
    {
        if (trigger1Activated)
        {
            foreach (Animator animator in animators)
            {
                animator.SetTrigger(trigger2Name);
            }

            trigger1Activated = false;
        }
    }
}

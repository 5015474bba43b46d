/*
 * A click on this object's collider sets the same named trigger on every Animator in the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class SingleAnimationOnClick : MonoBehaviour
{
    public List<Animator> animators = new List<Animator>();
    public string triggerName = "PlayAnimation";

    void OnMouseDown()
    {
        foreach (Animator animator in animators)
        {
            animator.SetTrigger(triggerName);
        }
    }
}

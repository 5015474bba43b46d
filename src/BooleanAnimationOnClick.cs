/*
 * Mirrors whether the mouse is held down on this object's collider into an Animator bool, which is
 * pushed to the Animator every frame.
 */
using UnityEngine;

public class BooleanAnimationOnClick : MonoBehaviour
{
    public Animator animator;
    public string boolParameterName = "IsClicked";

    private bool isClicked = false;

    void Update()
    {
        animator.SetBool(boolParameterName, isClicked);
    }

    void OnMouseDown()
    {
        isClicked = true;
    }

    void OnMouseUp()
    {
        isClicked = false;
    }
}

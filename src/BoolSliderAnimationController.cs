/*
 * Fills a UI slider by one step each time OnAnimationClipEnd is called. When the slider is full,
 * it drains back to zero over several frames and an Animator bool is set. Calls that arrive during
 * the drain are ignored, so filling starts again from zero afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoolSliderAnimationController : MonoBehaviour
{
    public Slider slider;
    public float fillAmountPerAnimation = 0.1f;
    public float resetSpeed = 0.5f;
    public string boolParameterName = "AnimationBool";
    public bool activateBoolOnComplete;

    private float currentFillAmount = 0f;
    private bool isResetting = false;

    Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void OnAnimationClipEnd()
    {
        if (isResetting)
            return;

        // Clamp01 keeps the value shown within 0..1, while currentFillAmount itself is not
        // clamped; with the default step of 0.1, about ten calls reach full.
        currentFillAmount += fillAmountPerAnimation;
        slider.value = Mathf.Clamp01(currentFillAmount);

        if (slider.value >= 1f)
        {
            StartResetSlider();
            ActivateAnimatorBool();
        }
    }

    void StartResetSlider()
    {
        isResetting = true;
        StartCoroutine(ResetSlider());
    }

    System.Collections.IEnumerator ResetSlider()
    {
        while (slider.value > 0f)
        {
            slider.value -= resetSpeed * Time.deltaTime;
            yield return null;
        }

        // Once the drain ends, the fill counter and the slider both return to exactly zero.
        isResetting = false;
        currentFillAmount = 0f;
        slider.value = 0f;
    }

    void ActivateAnimatorBool()
    {
        if (animator != null && !string.IsNullOrEmpty(boolParameterName))
        {
            // Writes activateBoolOnComplete, so the bool may be set to false as well as true.
            animator.SetBool(boolParameterName, activateBoolOnComplete);
        }
    }
}

/*
 * Advances a set of sliders by a fixed step each time OnAnimationClipEnd is called, and fires an
 * Animator trigger for each slider that is full. Awake subscribes to scene loads and sizes
 * currentFillAmounts. Each scene load copies the sliders' current values into that array, and the
 * steps are added to it from there. OnDestroy removes the scene-load handler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SliderAnimationController : MonoBehaviour
{
    [System.Serializable]
    public class SliderParameters
    {
        public Slider slider;
        public float fillAmountPerAnimation = 0.1f;
        public string triggerName = "AnimationTrigger";
    }

    public SliderParameters[] sliders;

    /// <summary>
    /// Running totals kept apart from slider.value and never clamped, so a total can exceed 1 while
    /// its slider shows 1.
    /// </summary>
    private float[] currentFillAmounts;
    private Animator animator;

    private void Awake()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
        animator = GetComponent<Animator>();
        // Entries stay 0 until InitializeSliders runs on a scene load.
        currentFillAmounts = new float[sliders.Length];
    }

    private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        InitializeSliders();
    }

    private void InitializeSliders()
    {
        for (int i = 0; i < sliders.Length; i++)
        {
            currentFillAmounts[i] = sliders[i].slider.value;
            Debug.Log("Slider " + i + " initial fillAmount: " + currentFillAmounts[i]);
        }
    }

    public void OnAnimationClipEnd()
    {
        for (int i = 0; i < sliders.Length; i++)
        {
            // Example: total 0.95 plus step 0.1 gives 1.05; the slider is set to 1 and the trigger
            // fires, and each later call fires it again while the slider stays at 1.
            currentFillAmounts[i] += sliders[i].fillAmountPerAnimation;
            sliders[i].slider.value = Mathf.Clamp01(currentFillAmounts[i]);

            if (sliders[i].slider.value >= 1f)
            {
                ActivateAnimatorTrigger(i);
            }
        }
    }

    private void ActivateAnimatorTrigger(int index)
    {
        // Skipped when this object has no Animator or the entry's trigger name is empty.
        if (animator != null && !string.IsNullOrEmpty(sliders[index].triggerName))
        {
            animator.SetTrigger(sliders[index].triggerName);
        }
    }

    private void OnDestroy()
    {
        SceneManager.sceneLoaded -= OnSceneLoaded;
    }
}

/*
 * Mirrors whether heartSlider sits at its maximum onto targetObject's active state, checked every
 * frame. previousHeartValue holds the last frame's result, so SetActive is called only when the
 * result changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartSliderController : MonoBehaviour
{
    public Slider heartSlider;
    public GameObject targetObject;
    /// <summary>
    /// Recomputed every Update, so a value set in the inspector only matters for the check in
    /// Start.
    /// </summary>
    public bool heartValue = false;
    private bool previousHeartValue = false;

    private void Start()
    {
        if (heartValue)
        {
            targetObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (heartSlider.value == heartSlider.maxValue)
        {
            heartValue = true;
        }
        else
        {
            heartValue = false;
        }

        if (heartValue && heartValue != previousHeartValue)
        {
            targetObject.SetActive(true);
        }
        else if (!heartValue && heartValue != previousHeartValue)
        {
            targetObject.SetActive(false);
        }

        previousHeartValue = heartValue;
    }
}

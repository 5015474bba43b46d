/*
 * Switches a group of sprite renderers when the slider crosses one threshold, read from the first
 * entry only, so objects needs at least one entry. Crossing upward enables each renderer whose
 * changeToActive is true and disables the others, and crossing back reverses this. aboveThreshold
 * records which side was last applied, so further values on the same side do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderThreshold : MonoBehaviour
{
    public Slider slider;
    public ThresholdObject[] objects;
    /// <summary>
    /// Starts false, so before the first upward crossing the renderers keep their scene state.
    /// </summary>
    private bool aboveThreshold;

    private void Start()
    {
        slider.onValueChanged.AddListener(OnSliderValueChanged);
    }

    private void OnSliderValueChanged(float value)
    {
        if (value > objects[0].threshold && !aboveThreshold)
        {
            foreach (ThresholdObject obj in objects)
            {
                obj.spriteRenderer.enabled = obj.changeToActive;
            }
            aboveThreshold = true;
        }
        else if (value <= objects[0].threshold && aboveThreshold)
        {
            foreach (ThresholdObject obj in objects)
            {
                obj.spriteRenderer.enabled = !obj.changeToActive;
            }
            aboveThreshold = false;
        }
    }
}

[System.Serializable]
public class ThresholdObject
{
    public GameObject targetObject;
    public SpriteRenderer spriteRenderer;
    public float threshold = 0.5f;
    public bool changeToActive = true;
}

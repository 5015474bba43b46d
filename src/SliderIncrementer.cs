/*
 * Adds incrementAmount to targetSlider on each call; the slider clamps the result to its own range
 * and raises its change event when the value changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderIncrementer : MonoBehaviour
{
    public Slider targetSlider;
    public float incrementAmount = 1f;

    public void IncrementSliderValue()
    {
        targetSlider.value += incrementAmount;
    }
}

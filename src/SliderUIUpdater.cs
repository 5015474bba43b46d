/*
 * Copies the value of the slider held by SliderValueHolder's instance into this slider at start
 * and whenever UpdateUI is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderUIUpdater : MonoBehaviour
{
    public Slider slider;

    private void Start()
    {
        slider.value = SliderValueHolder.GetInstance().slider.value;
    }

    public void UpdateUI()
    {
        slider.value = SliderValueHolder.GetInstance().slider.value;
    }
}

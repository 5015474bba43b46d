/*
 * Keeps this Slider in step with the persistent MySliderManager value: Start copies the stored
 * value in, and OnSliderValueChanged writes each new value back.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySliderController : MonoBehaviour
{
    private Slider slider;

    private void Awake()
    {
        slider = GetComponent<Slider>();
    }

    private void Start()
    {
        MySliderManager sliderManager = MySliderManager.Instance;
        slider.value = sliderManager.sliderValue;
    }

    public void OnSliderValueChanged(float value)
    {
        MySliderManager.Instance.sliderValue = value;
    }
}

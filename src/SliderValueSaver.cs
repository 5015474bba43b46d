/*
 * Persists the slider value in PlayerPrefs under one key. Each time the component is enabled, it
 * starts listening for changes and restores the saved value, which defaults to 0. Every change is
 * then written back. Disabling removes the listener, so a disabled saver stops writing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderValueSaver : MonoBehaviour
{
    public Slider slider;

    private void OnEnable()
    {
        // The listener is added first, so setting slider.value in LoadSliderValue also raises the
        // change event and saves again when the value differs.
        slider.onValueChanged.AddListener(OnSliderValueChanged);
        LoadSliderValue();
    }

    private void OnDisable()
    {
        slider.onValueChanged.RemoveListener(OnSliderValueChanged);
    }

    private void LoadSliderValue()
    {
        float savedValue = PlayerPrefs.GetFloat("SliderValue", 0f);
        slider.value = savedValue;
        SaveSliderValue(savedValue); // Update the saved value immediately
        Debug.Log("Loaded Slider Value: " + savedValue);
    }

    private void SaveSliderValue(float value)
    {
        // SetFloat alone does not flush to disk; PlayerPrefs writes on Save or on a normal
        // application quit.
        PlayerPrefs.SetFloat("SliderValue", value);
        Debug.Log("Saved Slider Value: " + value);
    }

    private void OnSliderValueChanged(float value)
    {
        SaveSliderValue(value);
    }
}

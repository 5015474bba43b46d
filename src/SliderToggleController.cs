/*
 * On every slider change, sets each toggle object active or inactive by comparing the value with
 * that object's own threshold. At or above the threshold, an entry with isActive set takes
 * activeOnThreshold. Below it, or with isActive cleared, the entry takes the opposite. Example:
 * with threshold 0.9 and activeOnThreshold true, value 0.95 activates the object and 0.5
 * deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderToggleController : MonoBehaviour
{
    public Slider slider;
    public ToggleObject[] toggleObjects;

    private void Start()
    {
        slider.onValueChanged.AddListener(OnSliderValueChanged);
    }

    private void OnSliderValueChanged(float value)
    {
        foreach (ToggleObject toggleObject in toggleObjects)
        {
            if (value >= toggleObject.threshold && toggleObject.isActive)
            {
                toggleObject.gameObject.SetActive(toggleObject.activeOnThreshold);
            }
            else
            {
                toggleObject.gameObject.SetActive(!toggleObject.activeOnThreshold);
            }
        }
    }
}

[System.Serializable]
public class ToggleObject
{
    public GameObject gameObject;
    public bool isActive = true;
    public bool activeOnThreshold = true;
    public float threshold = 0.9f; // 원하는 임계값 설정
}

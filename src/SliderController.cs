/*
 * Activates targetObject when the slider reaches its maximum and deactivates it at any other
 * value, listening to the slider's change event from Start on.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderController : MonoBehaviour
{
    public Slider slider;
    public GameObject targetObject;

    private void Start()
    {
        slider.onValueChanged.AddListener(OnSliderValueChanged);
    }

    /// <summary>
    /// Mathf.Approximately tolerates tiny float differences, so a value within rounding of maxValue
    /// counts as full.
    /// </summary>
    private void OnSliderValueChanged(float value)
    {
        // 슬라이더의 값이 최대값과 같으면 게임 오브젝트 활성화
        if (Mathf.Approximately(value, slider.maxValue))
        {
            targetObject.SetActive(true);
        }
        else
        {
            targetObject.SetActive(false);
        }
    }
}

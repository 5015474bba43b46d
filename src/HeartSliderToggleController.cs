using UnityEngine;
using UnityEngine.UI;

public class HeartSliderToggleController : MonoBehaviour
{
    public Slider heartSlider;
    private void Start()
    {
        // 슬라이더의 값 변경 이벤트 리스너 등록
        heartSlider.onValueChanged.AddListener(OnSliderValueChanged);

    }

    /// <summary>
    /// Each change that lands exactly on maxValue flips the shared state once, so dropping below
    /// and refilling flips it again.
    /// </summary>
    private void OnSliderValueChanged(float value)
    {
        // 슬라이더의 값이 맥스 값인 경우
        if (heartSlider.value == heartSlider.maxValue)
        {
            // 오브젝트 상태 토글을 실행하는 코드
            ObjectStateManager objectStateManager = ObjectStateManager.Instance;
            if (objectStateManager != null)
            {
                bool newActiveState = !objectStateManager.GetObjectActive();
                objectStateManager.SetObjectActive(newActiveState);
            }
        }
    }
}

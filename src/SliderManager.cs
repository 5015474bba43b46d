/*
 * Restores a slider's value from the SliderValue key in PlayerPrefs at Start, and stores it under
 * that key whenever OnSliderValueChanged is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderManager : MonoBehaviour
{
    public Slider slider;

    private void Start()
    {
        // 保存された値が存在する場合は初期値として設定する
        if (PlayerPrefs.HasKey("SliderValue"))
        {
            float savedValue = PlayerPrefs.GetFloat("SliderValue");
            slider.value = savedValue;
        }
    }

    public void OnSliderValueChanged()
    {
        // Sliderの値が変更されたときに呼ばれるメソッド
        PlayerPrefs.SetFloat("SliderValue", slider.value);
    }
}

/*
 * Keeps the first instance of this component across scene loads and destroys later copies in
 * Awake. GetInstance returns the surviving instance, which OnSliderValueChanged updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class SliderValueHolder : MonoBehaviour
{
    public Slider slider;

    private static SliderValueHolder instance;

    private void Awake()
    {
        // シーン遷移時にオブジェクトを破棄しないように設定
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public static SliderValueHolder GetInstance()
    {
        return instance;
    }

    public void OnSliderValueChanged()
    {
        // Sliderの値が変更されたときに保持される値を更新する
        instance.slider.value = slider.value;
    }
}

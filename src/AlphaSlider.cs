/*
 * Fades each listed object's material from transparent to opaque as one input value rises past
 * that object's own threshold. Start sizes the per-entry latch array to match thresholdData and
 * makes every target fully transparent. ChangeAlpha is then called with the current value and maps
 * the part of the value above each threshold onto an alpha from 0 to 1. Once an entry reaches full
 * alpha it is latched and no longer updated, and once all entries are latched ChangeAlpha returns
 * at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class AlphaSlider : MonoBehaviour
{
    [Serializable]
    public class ThresholdData
    {
        public GameObject targetObject;
        public float threshold = 0.5f;
    }

    public ThresholdData[] thresholdData;

    /// <summary>
    /// One flag per thresholdData entry, at the same index, set true the first time that entry's
    /// alpha reaches 1 and never cleared.
    /// </summary>
    private bool[] isMaxAlphaReached;

    private void Start()
    {
        isMaxAlphaReached = new bool[thresholdData.Length];
        foreach (var data in thresholdData)
        {
            SetObjectAlpha(data.targetObject, 0f);
        }
    }

    public void ChangeAlpha(float value)
    {
        if (IsAllMaxAlphaReached())
        {
            return; // 모든 타겟 오브젝트의 알파 값이 이미 1로 설정된 경우 함수 종료
        }

        for (int i = 0; i < thresholdData.Length; i++)
        {
            var data = thresholdData[i];
            var threshold = data.threshold;

            if (!isMaxAlphaReached[i])
            {
                if (value <= threshold)
                {
                    SetObjectAlpha(data.targetObject, 0f);
                }
                else
                {
                    // Example: threshold 0.5 and value 0.75 give 0.25 / 0.5 = 0.5; value 1 gives
                    // 1, which latches the entry.
                    var alpha = (value - threshold) / (1f - threshold);
                    if (alpha >= 1f)
                    {
                        alpha = 1f;
                        isMaxAlphaReached[i] = true;
                    }

                    SetObjectAlpha(data.targetObject, alpha);
                }
            }
        }
    }

    private void SetObjectAlpha(GameObject targetObject, float alpha)
    {
        // Color is a struct returned by a property, so the whole color is read, changed and
        // written back.
        var color = targetObject.GetComponent<Renderer>().material.color;
        color.a = alpha;
        targetObject.GetComponent<Renderer>().material.color = color;
    }

    private bool IsAllMaxAlphaReached()
    {
        // With an empty array the loop never runs and this returns true, so ChangeAlpha does
        // nothing.
        foreach (bool reached in isMaxAlphaReached)
        {
            if (!reached)
            {
                return false;
            }
        }
        return true;
    }
}

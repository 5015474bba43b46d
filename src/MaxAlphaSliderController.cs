/*
 * Shows objects by switching their alpha from 0 to 1 once a slider value passes each object's
 * threshold, and keeps them shown afterward. Start zeroes every alpha and sizes the flag array
 * that ChangeAlpha needs before its first call.
 */
using UnityEngine;

[System.Serializable]
public class AlphaThresholdObject
{
    public GameObject targetObject;
    /// <summary>
    /// Comparison is strict: with 0.5, a slider value of 0.5 keeps alpha 0 and 0.51 gives 1.
    /// </summary>
    public float maxAlphaThreshold = 0.5f;
}

public class MaxAlphaSliderController : MonoBehaviour
{
    public AlphaThresholdObject[] alphaThresholdObjects; // 配列で複数のオブジェクトを管理
    private bool[] isMaxAlphaReached; // 各オブジェクトに対応したアルファ値が最大に達したかどうかを保持

    private void Start()
    {
        // 初期状態でオブジェクトの透明度を0にする
        foreach (AlphaThresholdObject obj in alphaThresholdObjects)
        {
            SetObjectAlpha(obj.targetObject, 0);
        }

        // アルファ値が最大に達したかどうかを保持する配列を初期化
        isMaxAlphaReached = new bool[alphaThresholdObjects.Length];
    }

    // スライダーの値が変更された時に呼び出される関数
    public void ChangeAlpha(float value)
    {
        // すでに全てのオブジェクトのアルファ値が最大に達している場合は何もしない
        if (IsAllMaxAlphaReached())
        {
            return;
        }

        // 各オブジェクトに対して透明度を変更
        for (int i = 0; i < alphaThresholdObjects.Length; i++)
        {
            AlphaThresholdObject obj = alphaThresholdObjects[i];

            // オブジェクトのアルファ値が最大に達していない場合のみ処理を実行
            if (!isMaxAlphaReached[i])
            {
                // スライダーの値が設定された閾値を超えたらオブジェクトの透明度を上げる
                float newAlpha = value > obj.maxAlphaThreshold ? 1 : 0;
                SetObjectAlpha(obj.targetObject, newAlpha);

                // アルファ値が最大に達したら、対応するオブジェクトを最大に達したとマーク
                if (newAlpha >= 1)
                {
                    // Flagged objects are skipped later, so lowering the slider never hides them
                    // again.
                    isMaxAlphaReached[i] = true;
                }
            }
        }
    }

    // 指定したオブジェクトのアルファ値を設定する関数
    private void SetObjectAlpha(GameObject obj, float alpha)
    {
        // Reading material gives this renderer its own material copy, so objects sharing it stay
        // unchanged.
        Color newColor = obj.GetComponent<Renderer>().material.color;
        newColor.a = alpha;
        obj.GetComponent<Renderer>().material.color = newColor;
    }

    // 全てのオブジェクトがアルファ値最大に達したかどうかをチェックする関数
    private bool IsAllMaxAlphaReached()
    {
        foreach (bool reached in isMaxAlphaReached)
        {
            if (!reached)
            {
                return false;
            }
        }
        // An empty array returns true too, so ChangeAlpha then does nothing.
        return true;
    }
}

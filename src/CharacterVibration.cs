/*
 * Bobs the object up and down on a sine wave around its starting height, leaving x and z free.
 */
using UnityEngine;

public class CharacterVibration : MonoBehaviour
{
    public float amplitude = 0.5f; // 振動の振幅
    public float frequency = 1f; // 振動の頻度

    private Vector3 initialPosition;

    void Start()
    {
        initialPosition = transform.position;
    }

    /// <summary>
    /// Because this uses Time.time, a frequency of 1 gives one full cycle per second, between the
    /// starting y minus amplitude and plus amplitude.
    /// </summary>
    void Update()
    {
        // 正弦波を使って振動のY位置を計算
        float newY = initialPosition.y + amplitude * Mathf.Sin(2 * Mathf.PI * frequency * Time.time);

        // キャラクターのY位置を更新
        transform.position = new Vector3(transform.position.x, newY, transform.position.z);
    }
}

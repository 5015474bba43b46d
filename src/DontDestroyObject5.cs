/*
 * Keeps one object with this script across scene loads: the first to wake is kept, and each later
 * copy destroys its whole GameObject in Awake.
 */
using UnityEngine;

public class DontDestroyObject5 : MonoBehaviour
{
    private static DontDestroyObject5 instance;

    private void Awake()
    {
        // シーンに存在する DonDestroyOnLoad オブジェクトを取得
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject); // 他のシーンからのオブジェクトを破棄
        }
    }
}

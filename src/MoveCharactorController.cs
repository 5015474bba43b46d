/*
 * Moves the object a fixed 0.05 units per frame along one axis, as chosen by the arrow keys.
 */
using UnityEngine;

public class MoveCharactorController : MonoBehaviour
{
    private float speed = 0.05f;

    private void Start()
    {
        
    }

    private void Update()
    {
        // Only one key counts per frame, checked in the order left, right, up, down, so diagonal
        // moves never happen; going through Vector2 sets z to 0 on write-back.
        Vector2 position = transform.position;

        // フレームごとの移動量を計算
        if (Input.GetKey("left"))
        {
            position.x -= speed;
        }
        else if (Input.GetKey("right"))
        {
            position.x += speed;
        }
        else if (Input.GetKey("up"))
        {
            position.y += speed;
        }
        else if (Input.GetKey("down"))
        {
            position.y -= speed;
        }

        transform.position = position;
    }
}

using UnityEngine;

/// <summary>
/// Needs a Rigidbody2D and a collider. A release before longPressDuration sends the object back to
/// its Start position.
/// </summary>
public class LongPressMove : MonoBehaviour
{
    private float longPressDuration = 1f; // 長押しとみなす時間（秒）
    private float moveDistance = 1f; // 右に動く距離

    private Vector3 initialPosition;
    private bool isPressed;
    private float pressDuration;
    private Rigidbody2D rb;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        initialPosition = transform.position;
    }

    void OnMouseDown()
    {
        isPressed = true;
        pressDuration = 0f;
    }

    void OnMouseUp()
    {
        if (isPressed && pressDuration < longPressDuration)
        {
            MoveBack();
        }
        // A release ends the press either way; only a short one sends the object back.
        isPressed = false;
    }

    void Update()
    {
        if (isPressed)
        {
            pressDuration += Time.deltaTime;

            // Once the hold reaches longPressDuration, MoveRight runs every frame until the
            // release.
            if (pressDuration >= longPressDuration)
            {
                MoveRight();
            }
        }
    }

    void MoveRight()
    {
        // 右に移動する
        rb.MovePosition(transform.position + new Vector3(moveDistance, 0f, 0f));
    }

    void MoveBack()
    {
        // 元の位置に戻る
        rb.MovePosition(initialPosition);
    }
}

/*
 * On a left click that lands on this object's 2D collider, fires a randomly chosen trigger from
 * animationTriggers. It uses the assigned animator, or this object's own Animator when none is
 * assigned.
 */
using UnityEngine;

public class RandomAnimationTriggerController : MonoBehaviour
{
    public Animator animator;
    public string[] animationTriggers;

    private void Start()
    {
        if (animator == null)
        {
            animator = GetComponent<Animator>();
        }
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // OverlapPoint returns a single collider at the mouse's world position, so the object
            // reacts only when its own collider is the one returned.
            Collider2D collider = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            if (collider != null && collider.gameObject == gameObject)
            {
                // 임의의 애니메이션 트리거를 선택
                string randomTrigger = animationTriggers[Random.Range(0, animationTriggers.Length)];
                animator.SetTrigger(randomTrigger);
            }
        }
    }
}

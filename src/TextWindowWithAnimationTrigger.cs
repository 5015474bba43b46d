/*
 * Pages through a string array on left clicks, showing one full string at a time. On the click
 * after the last string it sets the transition trigger on parentAnimator, when both are set, and
 * then hides textWindow. Start shows the first string, so texts needs at least one entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextWindowWithAnimationTrigger : MonoBehaviour
{
    public GameObject textWindow;         // 텍스트 윈도우 오브젝트
    public Text textComponent;            // 텍스트 컴포넌트
    public string[] texts;                // 출력할 텍스트들
    public Animator parentAnimator;       // 상위 오브젝트의 Animator 컴포넌트
    public string transitionTriggerName;  // 트리거시킬 트랜지션 이름

    private int currentIndex;             // 현재 텍스트 인덱스

    private void Start()
    {
        currentIndex = 0;
        textComponent.text = texts[currentIndex];
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Example: with 3 texts, clicks at index 0 and 1 advance, and the click at index 2
            // fires the transition.
            if (currentIndex < texts.Length - 1)
            {
                NextText();
            }
            else
            {
                // The trigger is set before the window hides; if this component sits on
                // textWindow, Update stops running once it is hidden.
                ActivateTransition();
                HideWindow();
            }
        }
    }

    private void NextText()
    {
        currentIndex++;
        textComponent.text = texts[currentIndex];
    }

    private void ActivateTransition()
    {
        if (parentAnimator != null && !string.IsNullOrEmpty(transitionTriggerName))
        {
            parentAnimator.SetTrigger(transitionTriggerName);
        }
    }

    private void HideWindow()
    {
        textWindow.SetActive(false);
    }
}

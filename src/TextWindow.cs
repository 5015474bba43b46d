/*
 * Shows a sequence of text entries typed out one character at a time, advances on left clicks, and
 * ends by loading a scene or toggling objects. ShowTextData starts a coroutine that types the
 * entry's text and also sets the entry's linked object active or inactive. A click while typing
 * stops the coroutine and shows the whole entry, and a click after typing advances. Past the last
 * entry, a click loads nextSceneName and flips each object in objectsToToggle, or, with no scene
 * name, flips them and clears canSwitchScene. textCoroutine also serves as the "still typing"
 * flag, so it is null exactly when no typing runs.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TextWindow : MonoBehaviour
{
    public TextData[] texts;
    public Text textComponent;
    public string nextSceneName;
    public float textSpeed = 0.1f; // 텍스트 출력 속도 (글자 간의 시간 간격)
    /// <summary>
    /// Once cleared, every later click takes the toggle-only branch.
    /// </summary>
    private bool canSwitchScene = true; // 씬 전환 가능 여부
    /// <summary>
    /// Keeps rising past the end on later clicks, so each click after the last entry repeats the
    /// end step and flips the objects again.
    /// </summary>
    private int currentIndex;
    private Coroutine textCoroutine; // 코루틴 참조를 저장하기 위한 변수 선언

    public GameObject[] objectsToToggle; // 마지막 텍스트 이후 토글할 오브젝트 배열

    private void Start()
    {
        // texts must hold at least one entry.
        ShowTextData(texts[currentIndex]);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (textCoroutine != null)
            {
                // 텍스트 출력 즉시 중지
                StopCoroutine(textCoroutine);
                // Clearing the reference makes the next click advance instead of stopping again.
                textCoroutine = null;

                // 현재 인덱스에 해당하는 텍스트 직접 출력
                textComponent.text = texts[currentIndex].text;
            }
            else
            {
                currentIndex++;
                if (currentIndex < texts.Length)
                {
                    ShowTextData(texts[currentIndex]);
                }
                else
                {
                    if (!string.IsNullOrEmpty(nextSceneName) && canSwitchScene)
                    {
                        // LoadScene does not finish within this call, so the toggles below still
                        // run on this scene's objects.
                        SceneManager.LoadScene(nextSceneName);
                        if (objectsToToggle != null && objectsToToggle.Length > 0)
                        {
                            foreach (GameObject obj in objectsToToggle)
                            {
                                obj.SetActive(!obj.activeSelf);
                            }
                        }
                    }
                    else
                    {
                        canSwitchScene = false; // 씬 전환 비활성화
                        if (objectsToToggle != null && objectsToToggle.Length > 0)
                        {
                            foreach (GameObject obj in objectsToToggle)
                            {
                                obj.SetActive(!obj.activeSelf);
                            }
                        }
                    }
                }
            }
        }
    }


    private void ShowTextData(TextData data)
    {
        // 이전 코루틴 중지
        if (textCoroutine != null)
        {
            // Stops any typing still running so two coroutines never append into the same Text.
            StopCoroutine(textCoroutine);
        }

        // 새로운 코루틴 시작
        textCoroutine = StartCoroutine(ShowTextCoroutine(data.text));

        // 오브젝트 activeSelf 값 설정
        if (data.gameObjectToShow != null)
        {
            data.gameObjectToShow.SetActive(data.setActive);
        }
    }

    private IEnumerator ShowTextCoroutine(string text)
    {
        textComponent.text = string.Empty;

        for (int i = 0; i < text.Length; i++)
        {
            textComponent.text += text[i];
            // Example: 20 characters at textSpeed 0.1 take about 2 seconds; WaitForSeconds uses
            // scaled time, so a zero Time.timeScale stalls typing.
            yield return new WaitForSeconds(textSpeed);
        }

        // 코루틴 초기화
        textCoroutine = null;
    }


    [Serializable]
    public class TextData
    {
        public string text;
        public GameObject gameObjectToShow;
        public bool setActive;
    }
}

using UnityEngine;

/// <summary>
/// 디버깅용 출력 레이블
/// TextArea에 text를 더해서 출력하도록 사용
/// </summary>
public class DebugLabel : MonoBehaviour
{
    static public DebugLabel instance;

    static UILabel LbDebug;

    public bool HideOnAwake = false;

    void Awake()
    {
        instance = this;
        // Stored statically so AddText can write to it without holding a reference to the
        // instance.
        LbDebug = gameObject.GetComponent<UILabel>();
        if (HideOnAwake)
            gameObject.SetActive(false);
    }

    public void ToggleActivation()
    {
        bool isActivate = !gameObject.activeSelf;

        gameObject.SetActive(isActivate);
    }

    void ShowResourceInfo()
    {
    }

	//DebugDraw 기능 추가
	public static void AddText( string text )
	{
		// Text is dropped, and not even logged to the console, until some DebugLabel has run
		// Awake.
		if (null == instance)
			return;

		string str = LbDebug.text;
		// Every line is appended, so the label text keeps growing for as long as the object lives.
		str += text + "\n";
		LbDebug.text = str;

		// 디버그 콘솔창에도 출력
		Debug.Log(text);
	}
}

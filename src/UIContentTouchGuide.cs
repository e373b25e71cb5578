/*
 * Shows a small title and description popup at the current touch point, and closes it as soon as
 * the touch is released or moves away. Callers must use OpenAndShowMessage, which stores the text,
 * positions the form and opens it; the panel itself appears only after a 0.2 second delay.
 */
using UnityEngine;
using System.Collections;

public class UIContentTouchGuide : UiForm
{
	public static bool IsLocked = false;

	private UILabel Lb_Title;
	private UILabel Lb_Desc;
	private string MsgTitle = string.Empty;
	private string MsgDesc = string.Empty;
	private Vector2 FirstTouchPoint = Vector2.zero;
	private float CloseDistance = 10f;

	private Transform PanelTF;

	public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);

		Lb_Title = MakeLabel("Lb_Title");
		Lb_Desc = MakeLabel ("Lb_Desc");

		PanelTF = FindObject("PanelMainFrame").transform;
		PanelTF.gameObject.SetActive(false);
	}

	public override void Open ()
	{
		if (!IsInitialized)
		{
			return;
		}

		// Plain Open only logs an error and never opens the form, so every showing goes through
		// OpenAndShowMessage.
		Debug.LogError("TouchGuideUI does not support Open() Method. Use OpenAndShowMessage instead.");
	}

	protected override void OnClose ()
	{
		base.OnClose ();

		MsgTitle = string.Empty;
		MsgDesc = string.Empty;

		Lb_Title.text = string.Empty;
		Lb_Desc.text = string.Empty;

		// Stopping the delay here keeps a close within the first 0.2 seconds from letting the
		// panel appear afterwards; the string name matches the one given to StartCoroutine.
		StopCoroutine("DelayOpen");
		PanelTF.gameObject.SetActive(false);
	}

	public void OpenAndShowMessage (string title, string description, bool use_translate)
	{
		if (use_translate)
		{
			MsgTitle = MFUtil.Translation (title);
			MsgDesc = MFUtil.Translation (description);
		}
		else
		{
			MsgTitle = title;
			MsgDesc = description;
		}

		FirstTouchPoint = MFUtil.GetTouchPoint();
		transform.position = MFUtil.GetTouchPoint3DUI();

		// The panel is pushed away from the touch side: a touch at the left edge gives ratio 0 and
		// offset +250, the centre gives 0, and the right edge gives -250.
		float ratio = FirstTouchPoint.x / Screen.width;
		PanelTF.localPosition = Vector3.right * Mathf.Lerp(250f, -250f, ratio);

		RefreshUI();

		base.Open ();
		StartCoroutine ("DelayOpen");
	}

	IEnumerator DelayOpen ()
	{
		yield return new WaitForSeconds (0.2f);
		PanelTF.gameObject.SetActive (true);
	}

	void LateUpdate ()
	{
		if (Input.GetMouseButtonUp(0))
		{
			Close ();
			return;
		}

		// Dragging 10 or more units away from where the guide opened also closes it.
		if (Vector2.Distance(FirstTouchPoint, MFUtil.GetTouchPoint()) >= CloseDistance)
		{
			Close();
		}
	}

	public override void RefreshUI ()
	{
		base.RefreshUI ();

		if (!IsInitialized)
		{
			return;
		}

		Lb_Title.text = MsgTitle;
		Lb_Desc.text = MsgDesc;
	}
}

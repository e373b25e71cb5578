/*
 * Shows a waiting message and reveals a cancel button that closes the popup. The button appears
 * once 8 seconds of smoothed frame time have built up since the last open, because OnOpen resets
 * the timer and hides it again.
 */
using UnityEngine;

public class UIContentWait : UiForm
{
	private const float LimitTime = 8.0f;
	private float ElapsedTime = 0.0f;
	
	private UIButton BtnCancel;
	private UILabel LbGuide;
	
	public UIContentWait() { }

	public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);
		
		this.BtnCancel = this.MakeButton("Btn_Cancel", this.Close);
		this.BtnCancel.gameObject.SetActive(false);
		this.LbGuide = this.MakeLabel("Lb_Guide");
	}
	
	protected override void OnOpen ()
	{
		base.OnOpen ();
		if(IsInitialized == false)
			return ;
		
		ElapsedTime = 0.0f;
		this.BtnCancel.gameObject.SetActive(false);
		RefreshUI();
	}
	
	protected override void OnClose ()
	{
		base.OnClose ();
		this.BtnCancel.gameObject.SetActive(false);
	}
	
	void Update ()
	{
		// Once 8 seconds are reached the button stays shown, because only OnOpen and OnClose hide
		// it.
		ElapsedTime += Time.smoothDeltaTime;
		if (LimitTime <= ElapsedTime)
		{
			this.BtnCancel.gameObject.SetActive(true);
		}
	}
	
	public override void RefreshUI()
	{
		base.RefreshUI ();
		
		if(IsInitialized == false)
			return ;
		
		this.LbGuide.text = MFUtil.Translation("WAIT_FOR_SECOND");
	}
}

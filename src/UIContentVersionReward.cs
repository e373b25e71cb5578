/*
 * Shows a one-time popup that grants the currency amount from the VersionReward row whose
 * _currentversion is 37. Open does nothing once the reward was taken or when the start version is
 * 37 or higher. RefreshUI closes the popup when there is no row, the reward was taken, or the
 * amount is zero. Otherwise the confirm button grants the reward, sets the flag, saves the client
 * state and closes.
 */
using UnityEngine;

// 버전 업데이트 리워드
public class UIContentVersionReward : UiForm 
{
	/// <summary>
	/// Static, so the flag is shared by every instance of this window.
	/// </summary>
	private static bool IsReceived = false;

	private UIButton BtnConfirm;
	private UILabel	LbQuestion;
	private UISprite IconPrice;
	private UILabel LbAmount;

	public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);

		this.BtnConfirm 		= this.MakeButton ("Btn_Confirm");
		this.LbQuestion 		= this.MakeLabel ("Lb_Question");
		this.IconPrice			= this.MakeSprite ("Icon_PriceType");
		this.LbAmount 			= this.MakeLabel ("Lb_Reward");
	}

	public override void Open ()
	{
		if (IsReceived == true)
		{
			return;
		}
		
		if(DataLoader.StartVersion >= 37)
			return;

		base.Open();
	}
		
	protected override void OnOpen ()
	{
		if (false == IsInitialized)
			return;

		base.OnOpen ();

		RefreshUI ();
	}

	public override void RefreshUI ()
	{
		base.RefreshUI ();

		GoogleFu.VersionRewardRow row = GoogleFu.VersionReward.Instance.Rows.Find(e => (e._currentversion == 37));
        if (row == null || IsReceived == true)
        {
            Close();
            return;
        }

        this.LbQuestion.text = row._message;

		MFUtil.SetPriceIcon ((MFDefine.PRICE_TYPE)row._rewardpricetype, this.IconPrice);
        this.IconPrice.MakePixelPerfect();

		int amount 					= row._rewardpriceamount;
		this.LbAmount.text 			= amount.ToString("N0");

		if (amount == 0)
		{
			Close();
			return;
		}

		// Clearing first keeps repeated refreshes from stacking several grant handlers on one
		// button.
		this.BtnConfirm.onClick.Clear ();
		EventDelegate.Add (this.BtnConfirm.onClick, () =>
		 {
			SoundManager.PlayMixMutantSnd();
			PlayerManager.GiveByPriceType((MFDefine.PRICE_TYPE)row._rewardpricetype, amount);
			IsReceived = true;
			PlayerManager.instance.SaveClient(false);
			Close();
		});
	}
}

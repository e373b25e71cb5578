/*
 * Runs the gamble tutorial: while GAMBLE is not in the player's checked tutorials, RefreshUI shows
 * the gamble and gold panels. The low-grade buy button forwards each purchase to the main UI.
 * After each buy the form counts friendly units; at five or more it records the tutorial as
 * checked, saves and closes. Otherwise it swaps the description and refreshes the gold shown.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class UIContentTutorial : UiForm
{
	private List<GameObject> TouchGuide = new List<GameObject>();

	private MFDefine.TUTORIAL_TYPE CurrentTutorialType;

	private GameObject RootGamble;
	private GameObject RootGold;
	private UIButton BtnBuyLowGrade;
	private UILabel LbGold;
	private UILabel LbDesc;
	private UILabel LbSummon;
	private UILabel LbGrade;

	public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);

		RootGamble = FindObject("Panel_GambleTutorial");
		RootGold = FindObject("Panel_Gold");

		LbGold = MakeLabel("Lb_Coin");
		LbDesc = MakeLabel("Lb_GambleDesc");
		LbSummon = MakeLabel("Lb_Summon");
		LbGrade = MakeLabel("Lb_Grade");

		BtnBuyLowGrade = MakeButton("Btn_BuyLowGrade");
		EventDelegate.Add(BtnBuyLowGrade.onClick, OnBtnLowGrade);
	}

	void Start()
	{
		LbDesc.text = MFUtil.Translation("TUT_GAMBLE_SUMMON");

		LbSummon.text = MFUtil.Translation("SUMMON");
		LbGrade.text = MFUtil.Translation("LOW_GRADE");
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();
		RefreshUI();
	}

	protected override void OnClose ()
	{
		base.OnClose ();
		ClearTouchGuide();
	}

	void OnBtnLowGrade()
	{
		UIContentMain uiMain = UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.MAIN) as UIContentMain;
		uiMain.OnBuyLowGrade();

		// The count is taken after OnBuyLowGrade returns: five friendly units in UnitList ends the
		// tutorial, four keeps it open.
		bool is_success = (UnitManager.instance.UnitList.Count(e => e.Team == MFDefine.TEAM.FRIEND) >= 5);
		if (is_success)
		{
			// 49. 2015-02-04 Tutorial 중첩 제거

			if (!PlayerManager.PlayerAsset.CheckedTutorials.Contains(MFDefine.TUTORIAL_TYPE.GAMBLE))
			{
				// The Contains check keeps the tutorial type from being added twice.
				PlayerManager.PlayerAsset.CheckedTutorials.Add(MFDefine.TUTORIAL_TYPE.GAMBLE);
			}

			PlayerManager.instance.SaveClient(false);
			Close();
		}
		else
		{
			// This text stays for the rest of the form's life, since RefreshUI never resets LbDesc
			// and Start sets it only once.
			LbDesc.text = MFUtil.Translation("TUT_USE_GOLD_ALL");
			RefreshUI();
		}
	}

	void ClearTouchGuide()
	{
		for (int i = 0; i < TouchGuide.Count; i++)
		{
			if (TouchGuide[i] != null)
			{
				Destroy(TouchGuide[i]);
			}
		}

		TouchGuide.Clear();
	}

	bool IsTutorialChecked(MFDefine.TUTORIAL_TYPE type)
	{
		return (PlayerManager.PlayerAsset.CheckedTutorials.Contains(type));
	}

	public override void RefreshUI ()
	{
		if (!IsInitialized)
		{
			return;
		}

		base.RefreshUI ();

		// Both panels are hidden first, so they stay hidden once the tutorial is checked.
		RootGamble.SetActive(false);
		RootGold.SetActive(false);

		if (!IsTutorialChecked(MFDefine.TUTORIAL_TYPE.GAMBLE))
		{
			RootGamble.SetActive(true);
			RootGold.SetActive(true);
		}

		LbGold.text = string.Format("{0:N0}", PlayerManager.Coin);
	}
}

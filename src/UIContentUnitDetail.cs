/*
 * Shows the details of one unit table row: grade, level-one stats, up to three skills, the two mix
 * materials, and any gem equipped on it. OnOpen takes the row from ReceivedData and calls
 * RefreshUI. Tapping a material replaces the shown row with that material's row and refreshes on
 * the next tick, so the form can walk down a mix chain. Unequipping the gem clears it by the row's
 * _orgid and also refreshes the guide book form when it is active.
 */
using UnityEngine;
using GoogleFu;

public class UIContentUnitDetail : UiForm
{
	/// <summary>
	/// Null while closed or after an invalid open, and RefreshUI returns early on null; OnMtrl1 and
	/// OnMtrl2 replace it without reopening the form.
	/// </summary>
	private MFUnitRow TargetUnitRow;

	private UISprite IconUnit;
	private UISprite IconMtrl1;
	private UISprite IconMtrl2;
	private UILabel Lb_UnitName;
	private UILabel Lb_Mtrl1Name;
	private UILabel Lb_Mtrl2Name;

	private UILabel sLb_Grade;
	private UILabel sLb_Dps;
	private UILabel sLb_HP;
	private UILabel sLb_Skill;
	private UILabel sLb_MixInfo;
	private UILabel sLb_GemInfo;

	private UILabel Lb_Grade;
	private UILabel Lb_Grade1;
	private UILabel Lb_Grade2;
	private UILabel Lb_Dps;
	private UILabel Lb_HP;
	private UILabel sLb_Evade; // 7. 2016-04-11 광전사의 회피, 크리티컬
	private UILabel Lb_Evade;
	private UILabel sLb_Critical;
	private UILabel Lb_Critical;
	private UILabel Lb_Skill_1;
	private UILabel Lb_Skill_2;
	private UILabel Lb_Skill_3;

	/// <summary>
	/// Set by RefreshUI from the mix table. It is null when the shown unit has no mix row, which
	/// makes the material handlers return without doing anything.
	/// </summary>
	private GoogleFu.MFUnitRow MtrlRow1;
	private GoogleFu.MFUnitRow MtrlRow2;

	private UIButton Btn_Mtrl_1;
	private UIButton Btn_Mtrl_2;

	private UISprite IconGem;
	private UILabel LbGemName;
	private UILabel LbGemDesc;

	public override void InitMapping (MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);

		IconUnit = MakeSprite("Icon_Unit");
		IconMtrl1 = MakeSprite("Icon_Mtrl_1");
		IconMtrl2 = MakeSprite("Icon_Mtrl_2");

		Lb_UnitName = MakeLabel("Lb_UnitName");
		Lb_Mtrl1Name = MakeLabel("Lb_Mtrl_1");
		Lb_Mtrl2Name = MakeLabel("Lb_Mtrl_2");

		sLb_Grade = MakeLabel("sLb_Grade");
		sLb_Dps = MakeLabel("sLb_Dps");
		sLb_HP = MakeLabel("sLb_HP");
		sLb_Skill = MakeLabel("sLb_Skill");
		sLb_MixInfo = MakeLabel("sLb_MixInfo");
		sLb_GemInfo = MakeLabel("sLb_Gem");
		sLb_Evade = MakeLabel("sLb_Evade");
		sLb_Critical = MakeLabel("sLb_Critical");

		// 60. 2015-04-25 오버스텟 오타수정
		Lb_Grade = MakeLabel("Lb_Grade");
		Lb_Grade1 = MakeLabel("Lb_Mtrl_1_Grade");
		Lb_Grade2 = MakeLabel("Lb_Mtrl_2_Grade");
		Lb_Dps = MakeLabel("Lb_Dps");
		Lb_HP = MakeLabel("Lb_HP");
		Lb_Evade = MakeLabel("Lb_Evade");
		Lb_Critical = MakeLabel("Lb_Critical");
		Lb_Skill_1 = MakeLabel("Lb_Skill_1");
		Lb_Skill_2 = MakeLabel("Lb_Skill_2");
		Lb_Skill_3 = MakeLabel("Lb_Skill_3");

		IconGem = MakeSprite("Icon_Gem");
		LbGemName = MakeLabel("Lb_EquipGemName");
		LbGemDesc = MakeLabel("Lb_EquipGemDesc");

		Btn_Mtrl_1 = MakeButton("Btn_Mtrl_1", new EventDelegate.Callback(OnMtrl1));
		Btn_Mtrl_2 = MakeButton("Btn_Mtrl_2", new EventDelegate.Callback(OnMtrl2));
		MakeButton("Btn_UnEquipGem", new EventDelegate.Callback(OnUnEquipGem));
		MakeButton("Btn_Close", new EventDelegate.Callback(CloseUINextTick));
	}

	protected override void OnOpen ()
	{
		base.OnOpen ();

		if (!IsInitialized)
		{
			return;
		}

		// Anything other than an MFUnitRow is rejected with an error log, and TargetUnitRow is
		// left unset, so this method refreshes nothing.
		if (ReceivedData == null || !(ReceivedData is MFUnitRow))
		{
			Debug.LogError("Received data is null");
			return;
		}

		TargetUnitRow = ReceivedData as MFUnitRow;

		RefreshUI();

		if(IsInitialized)
		{
			SoundManager.PlayUIOpened();
		}
	}

	protected override void OnClose ()
	{
		base.OnClose ();

		TargetUnitRow = null;
	}

	void OnMtrl1 ()
	{
		if (MtrlRow1 == null)
		{
			return;
		}

		TargetUnitRow = MtrlRow1;
		RefreshUINextTick();

		if(IsInitialized)
		{
			SoundManager.PlayUIOpened();
		}
	}

	void OnMtrl2 ()
	{
		if (MtrlRow2 == null)
		{
			return;
		}

		TargetUnitRow = MtrlRow2;
		RefreshUINextTick();

		if(IsInitialized)
		{
			SoundManager.PlayUIOpened();
		}
	}

	void OnUnEquipGem ()
	{
		// Gems are keyed by _orgid, matching the UnitOrgID lookup in RefreshUI.
		PlayerManager.PlayerAsset.ClearGem (TargetUnitRow._orgid);
		RefreshUINextTick();
        SoundManager.PlayUIClosed();
			
		//지혜의 서 처리(갱신)
		UiForm form = GetUI(MFDefine.UI_CONTENT_TYPE.GUIDE_BOOK);
		// The guide book form is refreshed only while it is activated; when inactive it is left
		// untouched.
		if(form.IsActivated())
		{
			form.RefreshUI();
		}
	}

	public override void RefreshUI ()
	{
		if (!IsInitialized || TargetUnitRow == null)
		{
			return;
		}

		base.RefreshUI ();
		// The description map is indexed by _id, while the gem further down is matched by _orgid.
		UnitDescription desc = UnitDescription.UnitDescriptionMap[TargetUnitRow._id];
		sLb_Grade.text = MFUtil.Translation("GRADE");
		sLb_Dps.text = MFUtil.Translation ("DPS");
		sLb_HP.text = MFUtil.Translation ("HP");
		sLb_Skill.text = MFUtil.Translation ("SKILL_INFO");
		sLb_MixInfo.text = MFUtil.Translation("MIX_INFO");
		sLb_GemInfo.text = MFUtil.Translation("GEM_INFO");
		sLb_Evade.text = MFUtil.Translation ("EVADE_RATE");
		sLb_Critical.text = MFUtil.Translation ("CRITICAL_RATE");

		MFDefine.UNIT_GRADE unit_grade = (MFDefine.UNIT_GRADE)TargetUnitRow._grade;
		Lb_Grade.text = MFUnitUtil.GetGradeName (unit_grade);

		// Every stat is read at level 1 and the skills come from the first level entry, so the
		// panel shows level-one values only.
		Lb_Dps.text = desc.Dps(1).ToString("N1");
		Lb_HP.text = desc.HP(1).ToString("N1");
		Lb_Evade.text = string.Format("{0}%", desc.Evade(1).ToString("N0")); // 7. 2016-04-11 광전사의 회피, 크리티컬
		Lb_Critical.text = string.Format("{0}%", desc.Critical(1).ToString("N0"));

		var skill_list = desc.LevelDescriptionList[0].SkillList;
		// Each skill label is filled only when the list has that many entries: with two skills,
		// Lb_Skill_3 is blank.
		Lb_Skill_1.text = skill_list.Count > 0 ? string.Format("{0} Lv{1}", MFUtil.Translation(skill_list[0].SkillName), skill_list[0].SkillLevel) : string.Empty;
		Lb_Skill_2.text = skill_list.Count > 1 ? string.Format("{0} Lv{1}", MFUtil.Translation(skill_list[1].SkillName), skill_list[1].SkillLevel) : string.Empty;
		Lb_Skill_3.text = skill_list.Count > 2 ? string.Format("{0} Lv{1}", MFUtil.Translation(skill_list[2].SkillName), skill_list[2].SkillLevel) : string.Empty;

		// 60. 2015-04-25 최근 프로토콜에 맞게 제작으로 변경
		var mix_row = GoogleFu.MFMix.Instance.Rows.Find(e => e._id == TargetUnitRow._id);

		IconUnit.spriteName = TargetUnitRow._spritename;
		Lb_UnitName.text = MFUtil.Translation(TargetUnitRow._name);

		// Both material rows are cleared first, so a unit without a mix row cannot keep the
		// previous unit's materials clickable.
		MtrlRow1 = null;
		MtrlRow2 = null;
		if (mix_row == null)
		{
			IconMtrl1.gameObject.SetActive(false);
			IconMtrl2.gameObject.SetActive(false);

			Lb_Mtrl1Name.text = string.Empty;
			Lb_Mtrl2Name.text = string.Empty;

			Btn_Mtrl_1.enabled = false;
			Btn_Mtrl_2.enabled = false;

			Lb_Grade1.gameObject.SetActive(false);
			Lb_Grade2.gameObject.SetActive(false);
		}
		else
		{
			// Only the first two entries of _materialunitlist are read, and each is looked up by
			// _id in the unit table.
			var mtrl_1 = mix_row._materialunitlist[0];
			var mtrl_2 = mix_row._materialunitlist[1];

			var mtrl_unit_row_1 = MFUnit.Instance.Rows.Find(e => e._id == mtrl_1);
			var mtrl_unit_row_2 = MFUnit.Instance.Rows.Find(e => e._id == mtrl_2);

			IconMtrl1.spriteName = mtrl_unit_row_1._spritename;
			IconMtrl2.spriteName = mtrl_unit_row_2._spritename;

			IconMtrl1.gameObject.SetActive(true);
			IconMtrl2.gameObject.SetActive(true);

			Lb_Mtrl1Name.text = MFUtil.Translation(mtrl_unit_row_1._name);
			Lb_Mtrl2Name.text = MFUtil.Translation(mtrl_unit_row_2._name);

			MtrlRow1 = mtrl_unit_row_1;
			MtrlRow2 = mtrl_unit_row_2;

			Lb_Grade1.text = MFUnitUtil.GetGradeName((MFDefine.UNIT_GRADE)mtrl_unit_row_1._grade);
			Lb_Grade2.text = MFUnitUtil.GetGradeName((MFDefine.UNIT_GRADE)mtrl_unit_row_2._grade);

			Btn_Mtrl_1.enabled = true;
			Btn_Mtrl_2.enabled = true;

			Lb_Grade1.gameObject.SetActive(true);
			Lb_Grade2.gameObject.SetActive(true);
		}

		// The gem is matched on _orgid; when none matches, the icon falls back to the sprite named
		// empty and both texts are cleared.
		PlayerManager.PlayerGem gem = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.UnitOrgID == TargetUnitRow._orgid);
		if (gem != null)
		{
			IconGem.spriteName = gem.Description._spritename;
			// The name is the translated grade string followed by the translated gem name; the
			// description gets _param1 as its one argument.
			LbGemName.text = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)gem.Description._grade) + MFUtil.Translation(gem.Description._name);
			LbGemDesc.text = MFUtil.Translation(gem.Description._description, new string[] {gem.Description._param1});
		}
		else
		{
			IconGem.spriteName = "empty";
			LbGemName.text = string.Empty;
			LbGemDesc.text = string.Empty;
		}
	}
}

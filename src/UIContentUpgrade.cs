/*
 * Builds and refreshes an upgrade window that lists a DPS row, an HP row and one row per
 * upgradable player skill, each created from the same list-item prefab inside a grid. InitMapping
 * must run first, because it creates the rows and caches their buttons and labels. Each upgrade
 * handler looks up the next level's row in a data table, spends coins through PlayerManager,
 * raises the stored level, refreshes global stats and mission progress, then refreshes the UI.
 * RefreshUI rewrites every label and enables a button only when a next level exists, the coins
 * suffice and, for skills, the unlock stage is reached.
 */
using UnityEngine;

public class UIContentUpgrade : UiForm
{
	private UIScrollView ScrollView;
	
	private UIGrid Grid;
	/// <summary>
	/// Prefab loaded once in InitMapping and used as the template for every row in the grid.
	/// </summary>
	private GameObject LIUpgrade;
	
	private UILabel Lb_DpsLevel;
	private UILabel Lb_DpsPrice;
	private UILabel Lb_NextDpsRatio;
	private UIButton Btn_DpsUpgrade;
	
	/// <summary>
	/// The skill arrays are indexed by the skill type's integer value, 0 to 6. A slot stays null
	/// when that skill's level-1 row disallows upgrades, because InitMapping skips it.
	/// </summary>
	private UIButton[] Btn_PlayerSkills = new UIButton[7];
    private UILabel[] Lb_PlayerSkillLevels = new UILabel[7];
    private UILabel[] Lb_PlayerSkillPrice = new UILabel[7];
	private UILabel[] Lb_PlayerSkillValue = new UILabel[7];
	private UILabel[] Lb_PlayerSkillPrefix = new UILabel[7];
	private UILabel[] Lb_PlayerSkillLock = new UILabel[7];
	private UILabel[] Lb_PlayerSkillStage = new UILabel[7];
	private UILabel[] Lb_PlayerSkillDesc = new UILabel[7];
	
	private UILabel Lb_HpLevel;
    private UILabel Lb_HpPrice;
    private UILabel Lb_NextHpRatio;
    private UIButton Btn_HpUpgrade;
	private UIButton BtnDetailInfo;
    private UILabel LbDetailInfo;
    private GameObject PanelStatDetail;
    private UILabel LbStatDetail;
		
    /// <summary>
    /// Root objects of the DPS and HP rows, kept so RefreshUI can find their child labels by name
    /// again.
    /// </summary>
    private GameObject li_dps;
    private GameObject li_hp;
	
	private UILabel LbUpgradeTitle;
	private UILabel LbTotalDps;
	private UILabel LbTotalHP;
	
	public UIContentUpgrade() { }

	public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
	{
		base.InitMapping (content_type);
		
		MakeButton("Btn_Close", Close);
		
		ScrollView = MakeScrollView("ScrollView");
		Grid = MakeGrid("Grid");
		
		LbUpgradeTitle		= MakeLabel ("sLb_UpgradeTitle");
		LbTotalDps			= MakeLabel ("Lb_TotalDps");
		LbTotalHP			= MakeLabel ("Lb_TotalHP");
		
		LIUpgrade = Resources.Load("UI/ListItems/LI_Upgrade") as GameObject;
		
		this.BtnDetailInfo = this.MakeButton("Btn_DetailInfo", this.OnDetailInfo);
        this.LbDetailInfo = this.MakeLabel("Lb_Detailinfo");
        this.PanelStatDetail = this.FindObject("Panel_StatDetail");
        this.LbStatDetail = this.MakeLabel("Lb_StatDetail");
		
        // Rows are added in this order: DPS, then HP, then skills in type order.
        this.li_dps = NGUITools.AddChild(Grid.gameObject, LIUpgrade);
        this.Btn_DpsUpgrade = MFUtil.MakeButton(this.li_dps, "Btn_Upgrade", this.OnUpgradeDps);
        // Buttons start disabled, and only RefreshUI turns them on once the player can afford the
        // upgrade.
        this.Btn_DpsUpgrade.isEnabled = false;
        this.Lb_DpsLevel = MFUtil.MakeLabel(this.li_dps, "Lb_Level");
        this.Lb_DpsPrice = MFUtil.MakeLabel(this.li_dps, "Lb_CoinPrice");
        this.Lb_NextDpsRatio = MFUtil.MakeLabel(this.li_dps, "Lb_Upgrade");
        MFUtil.MakeLabel(this.li_dps, "sLb_Upgrade").text = MFUtil.Translation("OFFENSIVE");
		
        this.li_hp = NGUITools.AddChild(Grid.gameObject, LIUpgrade);
        this.Btn_HpUpgrade = MFUtil.MakeButton(this.li_hp, "Btn_Upgrade", this.OnUpgradeHP);
        this.Btn_HpUpgrade.isEnabled = false;
        this.Lb_HpLevel = MFUtil.MakeLabel(this.li_hp, "Lb_Level");
        this.Lb_HpPrice = MFUtil.MakeLabel(this.li_hp, "Lb_CoinPrice");
        this.Lb_NextHpRatio = MFUtil.MakeLabel(this.li_hp, "Lb_Upgrade");
        MFUtil.MakeLabel(this.li_hp, "sLb_Upgrade").text = MFUtil.Translation("DEFENSIVE");
		
        // Whether a skill gets a row at all is decided by its level-1 table row, not by the
        // player's current skill level.
        for(int i = 0; i < 7; i++)
        {
			GoogleFu.MFSkillPlayerRow row 
				= GoogleFu.MFSkillPlayer.Instance.Rows.Find(e => (e._skilltype == i)
															 && (e._level == 1));
			if (row._isenableupgrade == false)
				continue;
			
            GameObject LIskillupgrade = NGUITools.AddChild(Grid.gameObject, LIUpgrade);
			
			// A per-iteration copy is taken because a C# for-loop variable is shared across
			// iterations, so a lambda capturing i would see 7 when clicked; the copy makes each
			// button call its own skill.
			MFDefine.PLAYER_SKILL skill_type = (MFDefine.PLAYER_SKILL)i;
			
            Btn_PlayerSkills[i] = MFUtil.MakeButton(LIskillupgrade, "Btn_Upgrade", () => OnUpgradePlayerSkill(skill_type) );
            Btn_PlayerSkills[i].isEnabled = false;
            Lb_PlayerSkillLevels[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_Level");
            Lb_PlayerSkillPrice[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_CoinPrice");
            Lb_PlayerSkillValue[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_Upgrade");
            Lb_PlayerSkillPrefix[i] = MFUtil.MakeLabel(LIskillupgrade, "sLb_Upgrade");
			Lb_PlayerSkillLock[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_Lock");
			Lb_PlayerSkillStage[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_Stage");
			Lb_PlayerSkillDesc[i] = MFUtil.MakeLabel(LIskillupgrade, "Lb_CurrentStat");
        }
	}
	/// <summary>
	/// Regenerates the detail text on every click, then toggles the panel, so the text is refreshed
	/// even when the click hides it.
	/// </summary>
	private void OnDetailInfo()
    {
		if (PanelStatDetail != null)
		{
			this.LbStatDetail.text = GlobalStatManager.instance.GetUpgradeDetailInfo();
			this.PanelStatDetail.SetActive(!this.PanelStatDetail.activeSelf);
		}
    }

	/// <summary>
	/// The detail panel is forced hidden so the window never opens with it showing. The scroll
	/// position is reset after the refresh so the list starts at the top with its new contents.
	/// </summary>
	protected override void OnOpen ()
	{
		base.OnOpen ();
		if (PanelStatDetail != null)
		{
		    this.PanelStatDetail.SetActive(false);
		}
		RefreshUI();
		
		if (ScrollView != null)
		{
			ScrollView.ResetPosition();
		}
		
		if (IsInitialized)
			SoundManager.PlayUIOpened();
	}
	
	protected override void OnClose ()
	{
		base.OnClose ();
		if (PanelStatDetail != null)
		{
			PanelStatDetail.SetActive(false);
		}
		if (IsInitialized)
			SoundManager.PlayUIClosed();
	}
	
	/// <summary>
	/// Looks up the table row for the level after the current one, for example row 4 when the DPS
	/// level is 3, and charges its _pricecoin. If that row is missing or UseCoin fails, nothing
	/// changes.
	/// </summary>
	private void OnUpgradeDps()
	{
		PlayerManager.PlayerAssetInfo player_info = PlayerManager.GetPlayerAsset();
		
		GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_DpsUpgradeLevel + 1);
		if (row == null)
		{
		    Debug.LogError("dps upgrade row is null.");
			return;
		}
		
		if (PlayerManager.UseCoin(row._pricecoin) == false)
			return;
		
		SoundManager.PlayMixMutantSnd();
		
		// The level is raised only after the coins were taken, so a failed payment leaves the
		// level untouched.
		player_info.m_DpsUpgradeLevel += 1;
		
		// Stats are recomputed after the level change so that totals and ratios shown by the
		// refresh use the new level.
		GlobalStatManager.instance.RefreshData();
		
		MissionManager.instance.OnDpsUpgrade();
		
		SoundManager.PlayMixMutantSnd();
		
		RefreshUINextTick();
	}
	
	/// <summary>
	/// Same flow as OnUpgradeDps, but keyed by the HP upgrade level; price and level lookups also
	/// read the DpsUpgrade table.
	/// </summary>
	private void OnUpgradeHP()
	{
		PlayerManager.PlayerAssetInfo player_info = PlayerManager.GetPlayerAsset();
			
		GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_HPUpgradeLevel + 1);
		if (row == null)
		{
		    Debug.LogError("hp upgrade row is null.");
			return;
		}
		
		if (PlayerManager.UseCoin(row._pricecoin) == false)
			return;
		
		SoundManager.PlayMixMutantSnd();
			
		player_info.m_HPUpgradeLevel += 1;
		
		GlobalStatManager.instance.RefreshData();
		
		MissionManager.instance.OnHPUpgrade();
			
		SoundManager.PlayMixMutantSnd();

		RefreshUINextTick();
	}
	
	/// <summary>
	/// Charges _upgradepricecoin of the skill's next-level row. The stage lock is not checked here,
	/// so this relies on RefreshUI keeping the button disabled until the unlock stage is reached.
	/// The sound plays before any lookup, even when the upgrade then fails.
	/// </summary>
	private void OnUpgradePlayerSkill(MFDefine.PLAYER_SKILL skill_type)
	{
		SoundManager.PlayMixMutantSnd();
		
		PlayerManager.PlayerAssetInfo player_info = PlayerManager.GetPlayerAsset();
		var skill_info = player_info.PlayerSkills.Find(e => e.SkillType == skill_type);
		
		GoogleFu.MFSkillPlayerRow row = GoogleFu.MFSkillPlayer.Instance.Rows.Find(e => (e._skilltype == (int)skill_type)
																				&& (e._level == skill_info.SkillLevel + 1));
		if (row == null)
		{
		    Debug.LogError("next skill row is null : " + skill_type + " lv " + (skill_info.SkillLevel + 1));
			return;
		}
		
		if (PlayerManager.UseCoin(row._upgradepricecoin) == false)
			return;
		
		skill_info.SkillLevel += 1;
		
		GlobalStatManager.instance.RefreshData();
		
		MissionManager.instance.OnSkillUpgrade();
		
		SoundManager.PlayMixMutantSnd();
		
		RefreshUI();
	}
	
	/// <summary>
	/// Does nothing before InitMapping, since every label field would still be null.
	/// </summary>
	public override void RefreshUI ()
	{
		if (IsInitialized == false)
			return;

		base.RefreshUI ();
		
		LbUpgradeTitle.text	= MFUtil.Translation ("UPGRADE_WND_TITLE");
		// The N1 format gives one decimal place with group separators; for example, 1234.56 shows
		// as "1,234.6" under an English culture.
		LbTotalDps.text		= MFUtil.Translation ("TOTAL_DPS") + " : " + UnitManager.instance.GetTotalDps ().ToString("N1");
		LbTotalHP.text		= MFUtil.Translation ("TOTAL_HP")  + " : " + UnitManager.instance.GetTotalHP().ToString ("N1");

  		PlayerManager.PlayerAssetInfo player_info = PlayerManager.GetPlayerAsset();
		
		this.LbDetailInfo.text = MFUtil.Translation("DETAIL_INFO");
        MFUtil.MakeLabel(this.li_dps, "sLb_Upgrade").text = MFUtil.Translation("OFFENSIVE");
        MFUtil.MakeLabel(this.li_hp, "sLb_Upgrade").text = MFUtil.Translation("DEFENSIVE");

        // The ratio is shown as a percentage, so an AddDpsRatio of 0.25 becomes 25.
        MFUtil.MakeLabel(this.li_dps, "Lb_CurrentStat").text = MFUtil.Translation("DPS_INFO", new string[] { MFUtil.GetFloatString(GlobalStatManager.instance.AddDpsRatio * 100f) });
		// The level counts as maxed once it reaches the number of table rows. With 50 rows, level
		// 50 shows MAX. Level 49 goes to the else branch, which shows level 50 and row 50's price.
		if (GoogleFu.DpsUpgrade.Instance.Rows.Count <= player_info.m_DpsUpgradeLevel)
		{
		   GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_DpsUpgradeLevel);
		
            this.Lb_DpsLevel.text = player_info.m_DpsUpgradeLevel.ToString("N0");
            this.Lb_DpsPrice.text = "MAX";

            MFUtil.MakeLabel(this.li_dps, "sLb_Upgrade").text = MFUtil.Translation("OFFENSIVE");

            this.Btn_DpsUpgrade.isEnabled = false;
            MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_Lock").text = string.Empty;
            MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_Stage").text = string.Empty;

            UILabel lb = MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_BtnUpgrade");
            lb.text 	= MFUtil.Translation("UPGRADE");
            lb.color 	= Color.gray;
		}
		else
		{
		    GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_DpsUpgradeLevel + 1);
		
	        // Outside the max state, the level label shows the level being bought (current + 1),
	        // not the current one.
	        Lb_DpsLevel.text = (player_info.m_DpsUpgradeLevel+1).ToString("N0");
            Lb_DpsPrice.text = row._pricecoin.ToString("N0");

	        MFUtil.MakeLabel(li_dps, "sLb_Upgrade").text = MFUtil.Translation("OFFENSIVE");
	
            // The button and its label colour follow the same affordability check, so a gray label
            // always means a disabled button.
            bool enabled = PlayerManager.IsEnoughCoin(row._pricecoin);
            this.Btn_DpsUpgrade.isEnabled = enabled;
            MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_Lock").text = string.Empty;
            MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_Stage").text = string.Empty;

			UILabel lb = MFUtil.MakeLabel(this.Btn_DpsUpgrade.gameObject, "Lb_BtnUpgrade");
			lb.text 	= MFUtil.Translation("UPGRADE");
			lb.color	= (enabled == true) ? Color.white : Color.gray;
		
		}
		
        MFUtil.MakeLabel(this.li_hp, "Lb_CurrentStat").text = MFUtil.Translation("HP_INFO", new string[] { MFUtil.GetFloatString(GlobalStatManager.instance.AddHPRatio * 100f) });
		// The HP maxed test also compares against the DpsUpgrade table's row count.
		if (GoogleFu.DpsUpgrade.Instance.Rows.Count <= player_info.m_HPUpgradeLevel)
		{
			GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_HPUpgradeLevel);
		
			this.Lb_HpLevel.text = player_info.m_HPUpgradeLevel.ToString("N0");
	        this.Lb_HpPrice.text = "MAX";

            MFUtil.MakeLabel(this.li_hp, "sLb_Upgrade").text = MFUtil.Translation("DEFENSIVE");

            this.Btn_HpUpgrade.isEnabled = false;
            MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_Lock").text = string.Empty;
            MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_Stage").text = string.Empty;

			UILabel lb = MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_BtnUpgrade");
			lb.text 	= MFUtil.Translation("UPGRADE");
			lb.color 	= Color.gray;
		}
		else
		{
			GoogleFu.DpsUpgradeRow row = GoogleFu.DpsUpgrade.Instance.Rows.Find(e => e._upgradelevel == player_info.m_HPUpgradeLevel+1);
		
			this.Lb_HpLevel.text = (player_info.m_HPUpgradeLevel+1).ToString("N0");
	        this.Lb_HpPrice.text = row._pricecoin.ToString("N0");

            MFUtil.MakeLabel(this.li_hp, "sLb_Upgrade").text = MFUtil.Translation("DEFENSIVE");
            bool enabled = PlayerManager.IsEnoughCoin(row._pricecoin);
            this.Btn_HpUpgrade.isEnabled = enabled;
            MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_Lock").text = string.Empty;
            MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_Stage").text = string.Empty;

			UILabel lb = MFUtil.MakeLabel(this.Btn_HpUpgrade.gameObject, "Lb_BtnUpgrade");
			lb.text 	= MFUtil.Translation("UPGRADE");
			lb.color 	= (enabled == true) ? Color.white : Color.gray;
		}

        //player skills
        int current_stage = StageManager.CurrentStageInfo == null ? 1 : StageManager.CurrentStageInfo.StageNumber;
        // Looked up from the main hero's ID through UnitDescriptionMap, with its first level entry
        // taken from LevelDescriptionList.
        UnitDescription main_hero_desc = UnitDescription.UnitDescriptionMap[UnitManager.MainHero.ID];
        UnitLevelDescription main_hero_level_desc = main_hero_desc.LevelDescriptionList[0];

        for (int i = 0; i < 7; i++)
        {
            // row_cur describes the skill's current level, and its _isenableupgrade decides
            // whether the row is refreshed at all. The description text has its line breaks
            // removed so it fits on one line.
            PlayerManager.PlayerSkill skill_info = player_info.PlayerSkills.Find(e => ((int)e.SkillType == i));
			GoogleFu.MFSkillPlayerRow row_cur = GoogleFu.MFSkillPlayer.Instance.Rows.Find(e
			                                                                             => (e._skilltype == i) && (e._level == skill_info.SkillLevel));
			if (row_cur._isenableupgrade == false)
				continue;
			
            Lb_PlayerSkillDesc[i].text = MFUtil.Translation(row_cur._skilldesc, row_cur._param1, row_cur._param2).Replace("\n", string.Empty);
			
			GoogleFu.MFSkillPlayerRow row = GoogleFu.MFSkillPlayer.Instance.Rows.Find(e => (e._skilltype == i)
																						&& (e._level == skill_info.SkillLevel + 1));
			// No row for the next level means the skill is maxed. The price root stays visible so
			// "MAX" shows where the price would be.
			if (row == null)
			{
				Btn_PlayerSkills[i].isEnabled = false;
                var lb = MFUtil.MakeLabel(Btn_PlayerSkills[i].gameObject, "Lb_BtnUpgrade");
                lb.text = MFUtil.Translation("UPGRADE");
				lb.color = Color.gray;
                MFUtil.FindObject(Btn_PlayerSkills[i].gameObject, "RootPrice").SetActive(true);

                Lb_PlayerSkillLevels[i].text = row_cur._level.ToString("N0");
                Lb_PlayerSkillPrice[i].text = "MAX";
				Lb_PlayerSkillValue[i].text = string.Empty;
				Lb_PlayerSkillPrefix[i].text = MFUtil.Translation(row_cur._name);
				Lb_PlayerSkillLock[i].text = string.Empty;
				Lb_PlayerSkillStage[i].text = string.Empty;
				
				continue;
			}
			
            
            // The unlock stage is checked before cost. For example, at stage 12 with _unlockstage
            // 15 the skill is locked: the coin check is skipped, the price root is hidden, and
            // "LOCK" plus the stage-15 requirement is shown instead.
            bool enough_stage = true;
			
			if (current_stage < row._unlockstage)
			    enough_stage = false;
			
			bool enough_cost = false;
			if (enough_stage)
				enough_cost = PlayerManager.IsEnoughCoin(row._upgradepricecoin);
            Btn_PlayerSkills[i].isEnabled = enough_cost && enough_stage;
            var lb_btn_upgrade = MFUtil.MakeLabel(Btn_PlayerSkills[i].gameObject, "Lb_BtnUpgrade");
            lb_btn_upgrade.text = MFUtil.Translation("UPGRADE");
            lb_btn_upgrade.color = (enough_cost && enough_stage) ? Color.white : Color.gray;
            MFUtil.FindObject(Btn_PlayerSkills[i].gameObject, "RootPrice").SetActive(enough_stage);

            Lb_PlayerSkillLock[i].text = (enough_stage) ? string.Empty : MFUtil.Translation("LOCK");
            Lb_PlayerSkillStage[i].text = (enough_stage) ? string.Empty : MFUtil.Translation("ACHIEVE_STAGE", row._unlockstage.ToString("N0"));
			
            // Unlike the DPS and HP rows, skill rows show the current level while showing the next
            // level's price.
            Lb_PlayerSkillLevels[i].text = row_cur._level.ToString("N0");
            Lb_PlayerSkillPrice[i].text = row._upgradepricecoin.ToString("N0");
			Lb_PlayerSkillValue[i].text = string.Empty;
			Lb_PlayerSkillPrefix[i].text = MFUtil.Translation(row._name);
        }	
		
		// Makes the NGUI grid lay out its children again on its next update, after the label texts
		// changed.
		Grid.repositionNow = true;
	}
}

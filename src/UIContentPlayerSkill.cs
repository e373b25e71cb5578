/*
 * Builds one button per player skill, each gated by cooldown and price, and keeps each button in
 * sync with the saved skill data. Start wraps seven buttons in PlayerSkillContainer objects.
 * OnEnable re-reads rows and labels for every container, and UpdateSkill advances them. Each
 * container looks up its MFSkillPlayer row by skill type and level and holds the PlayerSkill
 * record from the player's asset list. A click either opens a confirmation popup that charges the
 * price, or starts a free skill's cooldown at once.
 */
using System.Collections.Generic;
using UnityEngine;
using GoogleFu;


public class UIContentPlayerSkill : UiForm {

    /// <summary>
    /// Binds one skill's button, labels and icons to its table row (SkillRow) and its saved state
    /// (SkillData); SkillRow is replaced whenever SkillData.SkillLevel no longer matches it.
    /// </summary>
    public class PlayerSkillContainer {
        public MFSkillPlayerRow SkillRow;
        public PlayerManager.PlayerSkill SkillData;
        public UIButton BtnSkill;
        public UILabel LbSkill;
        public UISprite IconSkill;
        public UISprite IconCoolTime;
        public UISprite IconPrice;
        public UILabel LbPrice;
        public UILabel LbRemainTime;

        MFDefine.LANGUAGE CurrentLanguage;

        /// <summary>
        /// Set only in the constructor from the level-1 row, so the stage gate keeps the level-1
        /// unlock stage after level changes.
        /// </summary>
        int MinStage;
        
        public PlayerSkillContainer(MFDefine.PLAYER_SKILL skill_type, UIButton btn_skill, UILabel lb_skill) {
            BtnSkill = btn_skill;
            LbSkill = lb_skill;
            LbRemainTime = MFUtil.MakeLabel(BtnSkill.gameObject, "Lb_RemainTime");

            BtnSkill.isEnabled = false;

            // Always starts from the level-1 row whatever the saved level is; Update swaps to the
            // saved level's row on its first call.
            SkillRow = MFSkillPlayer.Instance.Rows.Find(e => e._skilltype == System.Convert.ToInt32(skill_type) && e._level == 1);
            LbSkill.text = MFUtil.Translation(SkillRow._name);
            MinStage = SkillRow._unlockstage;
            CurrentLanguage = MFDefine.Language;

            IconSkill = MFUtil.MakeSprite(BtnSkill.gameObject, "Sprite");
            IconCoolTime = MFUtil.MakeSprite(BtnSkill.gameObject, "Icon_CoolTime");
            IconPrice = MFUtil.MakeSprite(BtnSkill.gameObject, "Icon_Price");
            LbPrice = MFUtil.MakeLabel(BtnSkill.gameObject, "Lb_Price");
            SetPriceUI();

            // Reuses the saved PlayerSkill for this type so cooldown progress carries over;
            // otherwise it appends a fresh one with zero remaining time to the shared list, so
            // later lookups find this same object.
            PlayerManager.PlayerAssetInfo player_asset_info = PlayerManager.GetPlayerAsset();
            SkillData = player_asset_info.PlayerSkills.Find(e => e.SkillType == skill_type);
            if (SkillData == null) {
                SkillData = new PlayerManager.PlayerSkill();
                SkillData.SkillType = skill_type;
                SkillData.RemainTime = 0;

                player_asset_info.PlayerSkills.Add(SkillData);

                LbPrice.text = SkillRow._usepriceamount.ToString("N0");
                LbPrice.gameObject.SetActive(SkillRow._usepriceamount > 0);
            }

            EventDelegate.Add(btn_skill.onClick, OnSkill);

            // Stays disabled until the first Update call evaluates IsEnableUse.
            BtnSkill.isEnabled = false;
        }

        public int SkillLevel { get { return SkillData.SkillLevel; } }

        /// <summary>
        /// Re-fetches the row for the saved level and relabels, so language or level changes made
        /// while the form was hidden appear when it is enabled again.
        /// </summary>
        public void Translation() {
            SkillRow = MFSkillPlayer.Instance.Rows.Find(e => e._skilltype == System.Convert.ToInt32(SkillData.SkillType) && e._level == SkillData.SkillLevel);
            LbSkill.text = MFUtil.Translation(SkillRow._name);

            SetPriceUI();
        }

        /// <summary>
        /// A NONE price hides both price widgets; otherwise it sets the icon and the amount
        /// formatted with N0, e.g. 1500 shows as 1,500 in an English culture.
        /// </summary>
        void SetPriceUI() {
            MFDefine.PRICE_TYPE price_type = (MFDefine.PRICE_TYPE)SkillRow._usepricetype;                      

			if (price_type == MFDefine.PRICE_TYPE.NONE) 
			{		
				IconPrice.gameObject.SetActive(false);
				LbPrice.gameObject.SetActive(false);
			}
			else
			{                
	            MFUtil.SetPriceIcon(price_type, IconPrice);
	            LbPrice.text = SkillRow._usepriceamount.ToString("N0");
			}
        }

        /// <summary>
        /// Popup confirmation callback. It charges through UseByPriceType, and only on success
        /// revives a dead main hero, starts the cooldown at _delay and attaches the skill
        /// component. For a NONE price it does nothing, since OnSkill handles free skills itself.
        /// </summary>
        void UseSkill() {
            MFDefine.PRICE_TYPE price_type = (MFDefine.PRICE_TYPE)SkillRow._usepricetype;
            if (price_type != MFDefine.PRICE_TYPE.NONE) {
                if (PlayerManager.UseByPriceType(price_type, SkillRow._usepriceamount)) {
                    if(UnitManager.MainHero.IsDead) {
                        UnitManager.MainHero.Revive();
                    }

                    SkillData.RemainTime = SkillRow._delay;
                    (UnitManager.MainHero as Unit).AttachInstanceSkillComponent(SkillRow._uselogic, SkillRow._uselevel);                    
                }
            }
        }

        /// <summary>
        /// Ignores clicks while cooling down. A priced skill only has its funds checked here before
        /// the popup opens; the charge happens later in UseSkill.
        /// </summary>
        void OnSkill() {
            if (SkillData.RemainTime > 0)
                return;

            SoundManager.PlayGambleSound();

            MFDefine.PRICE_TYPE price_type = (MFDefine.PRICE_TYPE)SkillRow._usepricetype;
            
            if (price_type != MFDefine.PRICE_TYPE.NONE) {
                if(PlayerManager.IsEnoughPrice(price_type, SkillRow._usepriceamount)) {
                    UIManager.instance.ShowPopupMessage(MFUtil.Translation("WARNING_USE_SKILL",
                        new string[] {
                            SkillRow._usepriceamount.ToString("N0"),
                            MFUtil.Translation(SkillRow._name)
                        }),UseSkill);
                }
                else {
                    Debug.LogError("not enought price amount");
                    return;
                }                
            } else {
                // ├──→ skill 정보 조정
                SkillData.RemainTime = SkillRow._delay;
                (UnitManager.MainHero as Unit).AttachInstanceSkillComponent(SkillRow._uselogic, SkillRow._uselevel);
            }

            
        }

        /// <summary>
        /// Uses stage 1 when no stage info exists. Returns true only when that stage has reached
        /// MinStage, no cooldown remains and, for priced skills, the player can pay.
        /// </summary>
        bool IsEnableUse() {
            int stage = StageManager.CurrentStageInfo == null ? 1 : StageManager.CurrentStageInfo.StageNumber;            
            if(MinStage > stage)
                return false;

            if (SkillData.RemainTime > 0)
                return false;

            MFDefine.PRICE_TYPE price_type = (MFDefine.PRICE_TYPE)SkillRow._usepricetype;
            if (price_type != MFDefine.PRICE_TYPE.NONE) {
                if (!PlayerManager.IsEnoughPrice(price_type, SkillRow._usepriceamount)) {
                    return false;
                }                
            }

            return true;
        }

        /// <summary>
        /// The cooldown counts down only in the BATTLE state, so it pauses elsewhere, and it is
        /// clamped to 0.._delay.
        /// </summary>
        public void Update() {
            if(SkillRow._level != SkillData.SkillLevel) {                
                SkillRow = MFSkillPlayer.Instance.Rows.Find(e => e._skilltype == System.Convert.ToInt32(SkillData.SkillType) && e._level == SkillData.SkillLevel);
                LbSkill.text = MFUtil.Translation(SkillRow._name);

                SetPriceUI();
            }

            if(GameManager.instance.GameState == GameManager.GAME_STATE.BATTLE) {
                SkillData.RemainTime -= Time.smoothDeltaTime;
                SkillData.RemainTime = Mathf.Clamp(SkillData.RemainTime, 0, SkillRow._delay);
            }

            // The fill is the fraction of cooldown left; 30 s remaining of a 120 s delay gives
            // 0.25.
            IconCoolTime.fillAmount = SkillData.RemainTime / SkillRow._delay;
            if(SkillData.RemainTime <= 0)
                LbRemainTime.text = string.Empty;
            else {
                // At least 60 s shows whole minutes and anything less shows seconds: 150 s gives
                // floor(2.5)=2 and "2 m", 45 s gives "45 s".
                float remain_minutes = Mathf.Floor(SkillData.RemainTime / 60);
                float remain_time_seconds = 0;
                if (remain_minutes > 1)
                    remain_time_seconds = SkillData.RemainTime - (60 * remain_minutes);
                else
                    remain_time_seconds = SkillData.RemainTime;

                LbRemainTime.text = remain_minutes >= 1 ? 
                        remain_minutes.ToString("N0") + " m"
                         : remain_time_seconds.ToString("N0") + " s";
            }

            // Greys the icon and label together with disabling the button.
            bool IsEnable = IsEnableUse();            

            BtnSkill.isEnabled = IsEnable;            
            IconSkill.color = IsEnable ? Color.white : Color.gray;
            LbSkill.color = IsEnable ? Color.white : Color.gray;            
        }
    }
    /// <summary>
    /// Filled once in Start; OnEnable and UpdateSkill loop over it and do nothing while it is
    /// empty.
    /// </summary>
    List<PlayerSkillContainer> SkillContainers = new List<PlayerSkillContainer>();

    public UIContentPlayerSkill() {
        
    }

    
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type) {
        base.InitMapping(content_type);
    }
    

    void Start() {        
        PlayerManager.PlayerAssetInfo player_asset_info = PlayerManager.GetPlayerAsset();

        // Index i is cast straight to PLAYER_SKILL, pairing Btn_Skill0 to Btn_Skill6 with enum
        // values 0 to 6.
        for (int i = 0; i < 7; ++i) {
            UIButton btn = MakeButton("Btn_Skill" + i);
            UILabel lb = MFUtil.MakeLabel(btn.gameObject, "Label");
            btn.gameObject.SetActive(true);
            SkillContainers.Add(new PlayerSkillContainer((MFDefine.PLAYER_SKILL)i, btn, lb));
        }
    }

    /// <summary>
    /// Unity calls OnEnable before Start on first activation, when the list is still empty; later
    /// activations refresh every container.
    /// </summary>
    void OnEnable() {
        for (int i = 0; i < SkillContainers.Count; ++i) {
            SkillContainers[i].Translation();
        }
    }

    /// <summary>
    /// Cooldowns advance and buttons refresh only when this is called, because the containers'
    /// Update is not a Unity message.
    /// </summary>
    public void UpdateSkill() {        
        for (int i = 0; i < SkillContainers.Count; ++i) {
            SkillContainers[i].Update();
        }
    }
}

/*
 * Lets the player choose one gem for a unit and then equip or unequip it. OnOpen takes the unit
 * from ReceivedData, reads its current gem into EquipGem and calls RefreshUI. RefreshUI fills the
 * selected-gem panel and lists each equippable gem type the player holds, marking the type the
 * unit wears. Tapping a list item makes OnSelect pick a matching owned copy. Btn_Equip equips the
 * selection and closes on the next tick, while Btn_UnEquip clears the unit's gem and redraws.
 * Closing the form refreshes the unit info form.
 */
using UnityEngine;
using System;

public class UIContentEquipGem : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private UIScrollView ScrollView;
    private UIGrid Grid;
    private UILabel LbGuide;
    private UnityEngine.Object ListItemPrefab;

    private UnitBase TargetUnit;

    private UILabel LbEquipGemName;
    private UISprite IconEquipGem;
    private UIButton Btn_Equip;
    private UIButton Btn_UnEquip;
    private UILabel Lb_Equip;
    private UILabel Lb_UnEquip;
    private UILabel Lb_Desc;
    /// <summary>
    /// The gem in the selection panel. It starts as the unit's equipped gem and is null when the
    /// unit wears none or no matching copy exists.
    /// </summary>
    private PlayerManager.PlayerGem EquipGem;
    // ### REF. FROM INSPECTOR ###

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        ScrollView = MakeScrollView("Scroll View");
        Grid = MakeGrid("Grid");
        LbEquipGemName = this.MakeLabel("Lb_Name");
        IconEquipGem = this.MakeSprite("Icon_EquipGem");
        LbGuide = this.MakeLabel("Lb_SelectGuide");
        // The delegate reads EquipGem at click time. RefreshUI enables this button only when that
        // gem is non-null and worn by no unit.
        Btn_Equip = this.MakeButton("Btn_Equip", delegate() { OnEquip(EquipGem.Description); });
        Btn_UnEquip = this.MakeButton("Btn_UnEquip", OnClear);
        Lb_Equip = this.MakeLabel("Lb_Equip");
        Lb_UnEquip = this.MakeLabel("Lb_UnEquip");
        Lb_Desc = this.MakeLabel("Lb_Desc");

        this.MakeButton("Btn_Close", CloseUINextTick);

        ListItemPrefab = Resources.Load("UI/ListItems/LI_UnitGem");
    }

    protected override void OnOpen()
    {
        base.OnOpen();

        if(!IsInitialized)
        {
            return;
        }

        if (ReceivedData == null)
        {
            Debug.LogError("Received data is null.");
            Close();
            return;
        }

        TargetUnit = ReceivedData as UnitBase;

        if (TargetUnit != null)
        {
            EquipGem = PlayerManager.PlayerAsset.GetEquipGem(TargetUnit.OrgID);
        }

        RefreshUI();

        ScrollView.ResetPosition();
    }

    protected override void OnClose()
    {
        base.OnClose();

        // The unit info form is redrawn so it reflects any equip change made here.
        UiForm.GetUI(MFDefine.UI_CONTENT_TYPE.UNIT_INFO).RefreshUI();
    }

    private void OnClear()
    {
        if (TargetUnit == null)
        {
            Debug.LogError("TargetUnit is null.");
            return;
        }

        PlayerManager.PlayerAsset.ClearGem(TargetUnit.OrgID);
        RefreshUI();
    }

    private void OnSelect(GoogleFu.MFJewelRow row)
    {
        // A free copy or the one this unit wears is selected, never one worn by another unit, and
        // the selection is shown at once.
        EquipGem = PlayerManager.PlayerAsset.PlayerGems.Find(e => e.ID == row._id && (e.UnitOrgID == string.Empty || e.UnitOrgID == TargetUnit.OrgID));
        RefreshUI();
    }

    private void OnEquip(GoogleFu.MFJewelRow row)
    {
        if (TargetUnit == null)
        {
            Debug.LogError("TargetUnit is null.");
            return;
        }

        // The gem is equipped by its table id, and the form closes on the next tick.
        PlayerManager.PlayerAsset.EquipGem(TargetUnit.OrgID, row._id);

        CloseUINextTick();
    }

    public override void RefreshUI()
    {
        if(!IsInitialized)
        {
            return;            
        }

        base.RefreshUI();

        var prev_items_count = MFUtil.SetActiveChildAll(Grid.gameObject, false);

        // equipped_gem is what the unit wears now, while EquipGem is what the player has selected;
        // the two can differ.
        PlayerManager.PlayerGem equipped_gem = PlayerManager.PlayerAsset.GetEquipGem(TargetUnit.OrgID);

        LbEquipGemName.text = EquipGem == null ? string.Empty : MFUtil.Translation(EquipGem.Description._name);
        IconEquipGem.spriteName = EquipGem == null ? "empty" : EquipGem.Description._spritename;
        // Equip is enabled only for a selected copy that no unit wears. Unequip is enabled only
        // when the selected copy is worn, which OnSelect limits to this unit.
        Btn_Equip.isEnabled = EquipGem == null ? false : EquipGem.UnitOrgID == string.Empty;
        Btn_UnEquip.isEnabled = EquipGem == null ? false : EquipGem.UnitOrgID != string.Empty ;
        Lb_Desc.text = EquipGem == null ? string.Empty : EquipGem.Description._description;

        // index counts shown items separately from i, because skipped table rows take no grid
        // slot.
        int index = 0;
        for (int i = 0; i < GoogleFu.MFJewel.Instance.Rows.Count; ++i)
        {
            var table_row = GoogleFu.MFJewel.Instance.Rows[i];
            
            if (!table_row._isenableequip)
            {
                continue;
            }

            var is_equiped = false;
            var count = PlayerManager.PlayerAsset.GetGemCount(table_row, false);

            if (equipped_gem == null)
            {
                
            }
            else if (table_row._id == equipped_gem.ID)
            {
                ++count;
                is_equiped = true;
            }

            // Types with a count of zero get no list item.
            if (count == 0)
            {
                continue;
            }

            GameObject go = null;
            
            if(index < prev_items_count)
            {
                go = Grid.GetChild(index).gameObject;
                go.SetActive(true);
            }
            else
            {
                go = NGUITools.AddChild(Grid.gameObject, ListItemPrefab as GameObject);
            }

            ++index;

            UISprite icon_gem = MFUtil.MakeSprite(go, "Icon_Gem");
            icon_gem.spriteName = table_row._spritename;

            UILabel lb_count = MFUtil.MakeLabel(go, "Lb_Count");

            // The worn type shows a fixed magenta label instead of a count; any other type shows
            // its count, e.g. 3 as "3".
            if (is_equiped == true)
            {
                lb_count.text = "장착중";
                lb_count.color = Color.magenta;
            }
            else
            {
                lb_count.text = count.ToString("N0");
                lb_count.color = Color.white;
            }

            UIButton btn_gem = MFUtil.MakeButton(go, "Btn_Gem");
            // Old handlers are cleared before the new one is added, so a reused item selects only
            // its current row.
            btn_gem.onClick.Clear();

            EventDelegate.Add(btn_gem.onClick, delegate()
            {
                OnSelect(table_row);
            });
        }

        Grid.Reposition();
    }
}

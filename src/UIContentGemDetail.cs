/*
 * Shows one gem's name, description and icon and, when the gem is made by mixing, its two material
 * gems. OnOpen takes the gem row from ReceivedData. Tapping a material makes it the shown gem and
 * redraws on the next tick, so the player can walk down the mixing tree. RefreshUI looks the gem
 * up in the mix table by id and stores the material rows that the two material buttons read.
 */
using UnityEngine;
using GoogleFu;

public class UIContentGemDetail : UiForm
{
    // ### REF. FROM INSPECTOR ###
    private MFJewelRow TargetGemRow;

    private UILabel Lb_GemName;
    private UILabel Lb_GemDesc;
    private UIButton Btn_Mtrl_1;
    private UIButton Btn_Mtrl_2;
    private UILabel Lb_Mtrl1;
    private UILabel Lb_Mtrl2;
    private UISprite IconGem;
    private UISprite IconMtrl1;
    private UISprite IconMtrl2;
    private MFJewelRow MtrlRow1;
    private MFJewelRow MtrlRow2;
    // ### REF. FROM INSPECTOR ###

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        IconGem = this.MakeSprite("Icon_Gem");
        Lb_GemName= this.MakeLabel("Lb_GemName");
        Lb_GemDesc = this.MakeLabel("Lb_GemDesc");
        Btn_Mtrl_1 = this.MakeButton("Btn_Mtrl_1", OnMtrl1);
        Btn_Mtrl_2 = this.MakeButton("Btn_Mtrl_2", OnMtrl2);
        IconMtrl1 = this.MakeSprite("Icon_Mtrl_1");
        IconMtrl2 = this.MakeSprite("Icon_Mtrl_2");
        Lb_Mtrl1 = this.MakeLabel("Lb_Mtrl_1");
        Lb_Mtrl2 = this.MakeLabel("Lb_Mtrl_2");

        this.MakeButton("Btn_Close", CloseUINextTick);
    }

    protected override void OnOpen()
    {
        if(!IsInitialized)
        {
            return;
        }

        base.OnOpen();

        // If ReceivedData is not a gem row, an error is logged, the form stays open and RefreshUI
        // is not called.
        if(ReceivedData == null || !(ReceivedData is MFJewelRow))
        {
            Debug.LogError("Received data is null");
            return;
        }

        TargetGemRow = ReceivedData as MFJewelRow;

        RefreshUI();
    }

    /// <summary>
    /// The rows come from the last RefreshUI; null means the shown gem has no mix recipe.
    /// </summary>
    private void OnMtrl1()
    {
        if (MtrlRow1 == null)
        {
            return;
        }

        TargetGemRow = MtrlRow1;

        RefreshUINextTick();

        if(IsInitialized)
        {
            SoundManager.PlayUIOpened();
        }
    }

    private void OnMtrl2()
    {
        if (MtrlRow2 == null)
        {
            return;
        }

        TargetGemRow = MtrlRow2;

        RefreshUINextTick();

        if(IsInitialized)
        {
            SoundManager.PlayUIOpened();
        }
    }

    public override void RefreshUI()
    {
        if(!IsInitialized)
        {
            return;            
        }

        base.RefreshUI();

        Lb_GemName.text = MFUtil.Translation(TargetGemRow._name);
        // The translated description gets the row's _param1 as its one format argument.
        Lb_GemDesc.text = MFUtil.Translation(TargetGemRow._description, new string[] { TargetGemRow._param1 });
        IconGem.spriteName = TargetGemRow._spritename;

        // 조합 정보.
        var mix_info = GoogleFu.MFMixJewel.Instance.Rows.Find(e => e._id == TargetGemRow._id);
        if (mix_info != null)
        {
            // Only the first two entries of _mtrls are read, so a mix row needs at least two
            // material ids.
            MtrlRow1 = GoogleFu.MFJewel.Instance.Rows.Find(e => e._id == mix_info._mtrls[0]);
            MtrlRow2 = GoogleFu.MFJewel.Instance.Rows.Find(e => e._id == mix_info._mtrls[1]);

            IconMtrl1.spriteName = MtrlRow1._spritename;
            IconMtrl2.spriteName = MtrlRow2._spritename;
            Lb_Mtrl1.text = MFUtil.Translation(MtrlRow1._name);
            Lb_Mtrl2.text = MFUtil.Translation(MtrlRow2._name);

            IconMtrl1.gameObject.SetActive(true);
            IconMtrl2.gameObject.SetActive(true);
        }
        else
        {
            // The material rows are cleared, so the material buttons do nothing for this gem.
            MtrlRow1 = null;
            MtrlRow2 = null;
            Lb_Mtrl1.text = string.Empty;
            Lb_Mtrl2.text = string.Empty;

            IconMtrl1.gameObject.SetActive(false);
            IconMtrl2.gameObject.SetActive(false);
        }
    }
}

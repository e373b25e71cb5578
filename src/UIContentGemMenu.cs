/*
 * Shows one player gem with its icon, graded name, description and sell price, and lets the player
 * equip or sell it. The caller passes the gem as received data and registers handlers with
 * SetCallback. Open checks the data type, stores the gem and fills the labels. Equip calls its
 * handler at once. Sell asks for confirmation first. Both paths close on the next tick, and
 * closing drops the handlers and the gem.
 */
using UnityEngine;

public class UIContentGemMenu : UiForm
{
    #region Content Members
    private PlayerManager.PlayerGem TargetGem = null;

    private UIButton BtnSell;
    private UIButton BtnEquip;

    private UISprite IconPrice;
    private UISprite IconGem;

    private UILabel LbGemName;
    private UILabel LbGemDesc;
    private UILabel LbSell;
    private UILabel LbEquip;
    private UILabel LbPrice;

    #endregion

    #region Callback Delegates
    // Recive return information.
    public delegate void _CallbackOnEquip(PlayerManager.PlayerGem gem_row);
    private _CallbackOnEquip RecvOnEquip;
    public delegate void _CallbackOnSell(PlayerManager.PlayerGem gem_row);
    private _CallbackOnSell RecvOnSell;

    #endregion

    #region Init
    // Init mappings
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        MakeButton("Btn_Close", CloseUINextTick);
        MakeButton("Btn_Sell", OnSell);
        MakeButton("Btn_Equip", OnEquip);

        IconPrice = MakeSprite("Icon_Price");
        IconGem = MakeSprite("Icon_Gem");
        LbGemName = MakeLabel("Lb_GemName");
        LbGemDesc = MakeLabel("Lb_GemDesc");

        LbSell = MakeLabel("Lb_Sell");
        LbEquip = MakeLabel("Lb_Equip");
        LbPrice = MakeLabel("Lb_Price");
    }
    #endregion

    #region Event callbacks
    void OnSell()
    {

        var gem_name_str = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)TargetGem.Description._grade) + MFUtil.Translation(TargetGem.Description._name);
        // The amount is formatted with N0, so 12000 shows as 12,000 under an English culture. It
        // is followed by the translated soul stone word when the price type is SOUL_STONE, and by
        // the coin word for any other type.
        var price_str = TargetGem.Description._sellpriceamount.ToString("N0") + " " + ((TargetGem.Description._sellpricetype == (int)MFDefine.PRICE_TYPE.SOUL_STONE) ? MFUtil.Translation("SOUL_STONE") : MFUtil.Translation("COIN"));
        // The sell handler runs only through OnConfirmSell, which is passed here as the popup
        // callback, so this form stays open until the player confirms.
        UIManager.instance.ShowPopupMessage(MFUtil.Translation("SELL_CONFIRM_MESSAGE", gem_name_str, price_str), OnConfirmSell, null);

    }

    void OnConfirmSell()
    {
        if (RecvOnSell != null)
        {
            RecvOnSell(TargetGem);
        }

        CloseUINextTick();
    }

    void OnEquip()
    {
        if (RecvOnEquip != null)
        {
            RecvOnEquip(TargetGem);
        }
        CloseUINextTick();
    }

    public void SetCallback(_CallbackOnEquip _RecvOnEquip, _CallbackOnSell _RecvOnSell)
    {
        RecvOnEquip = _RecvOnEquip;
        RecvOnSell = _RecvOnSell;
    }

    public override void Open()
    {
        if (IsInitialized == false)
            return;

        // Received data that is not a PlayerGem stops the open before base.Open, so the form is
        // never shown with data of the wrong type.
        if ((ReceivedData is PlayerManager.PlayerGem) == false)
        {
            Debug.LogError("data is not PlayerManager.PlayerGem type.");
            return;
        }

        base.Open();

        //--> Prepare UI datas
        TargetGem = ReceivedData as PlayerManager.PlayerGem;
        //<-- Prepare UI datas

        RefreshUI();

    }

    protected override void OnClose()
    {
        base.OnClose();

        // Clearing the handlers means every opening needs its own SetCallback call; otherwise
        // equip and sell only close the form.
        RecvOnEquip = null;
        RecvOnSell = null;
        TargetGem = null;

    }

    public override void RefreshUI()
    {
        // With no gem there is nothing to show, so the form closes instead of keeping the previous
        // labels.
        if (IsInitialized == false || TargetGem == null)
        {
            Close();
            return;
        }
        base.RefreshUI();

        IconGem.spriteName = TargetGem.Description._spritename;

        LbGemName.text = MFUtil.GetTranslatedGemGradeString((MFDefine.GEM_GRADE)TargetGem.Description._grade) + MFUtil.Translation(TargetGem.Description._name);
        LbGemDesc.text = MFUtil.Translation(TargetGem.Description._description, TargetGem.Description._param1);
        LbPrice.text = TargetGem.Description._sellpriceamount.ToString("N0");
        //Icon_Price
        LbSell.text = MFUtil.Translation("SELL");
        LbEquip.text = MFUtil.Translation("EQUIP");

        MFUtil.SetPriceIcon((MFDefine.PRICE_TYPE)TargetGem.Description._sellpricetype, IconPrice);
        // Resizes the price icon to the native size of whichever sprite SetPriceIcon chose for
        // this price type.
        IconPrice.MakePixelPerfect();
    }
    #endregion
}

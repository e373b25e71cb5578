/*
 * Shows a help screen whose title, section headings, descriptions and button captions are all
 * translated strings set in RefreshUI. InitMapping binds each label by its object name and wires
 * the close button. Opening plays the UI-open sound and refreshes the text, and closing plays the
 * close sound. Because RefreshUI runs on each opening, every string is read again from the
 * translation table each time the screen is shown.
 */
using UnityEngine;

public class UIContentHelp : UiForm
{
    #region Content Members
    UILabel LbHelpTitle;
    UILabel LbGamble;
    UILabel LbMix;
    UILabel LbUpgrade;
    UILabel LbGem;
    UILabel LbCollection;
    UILabel LbKarma;

    UILabel LbGambleTitle;
    UILabel LbMixTitle;
    UILabel LbUpgradeTitle;
    UILabel LbGemTitle;
    UILabel LbCollectionTitle;
    UILabel LbKarmaTitle;

    UILabel LbLow;
    UILabel LbHigh;

    UILabel LbLowGamble;
    UILabel LbHighGamble;

    UILabel LbUpgradeBtnText;
    UILabel LbMixGemText;
    #endregion

    #region Init
    // Init mappings
    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type)
    {
        base.InitMapping(content_type);

        LbHelpTitle = MakeLabel("Lb_HelpTitle");
        LbGamble = MakeLabel("Lb_GambleDesc");
        LbMix = MakeLabel("Lb_MixDesc");
        LbUpgrade = MakeLabel("Lb_UpgradeDesc");
        // The gem description and title fields are bound to objects named with Rune, so the field
        // names and the scene names differ.
        LbGem = MakeLabel("Lb_RuneDesc");
        LbCollection = MakeLabel("Lb_CollectionDesc");
        LbKarma = MakeLabel("Lb_KarmaDesc");

        LbGambleTitle = MakeLabel("Lb_GambleTitle");
        LbMixTitle = MakeLabel("Lb_MixTitle");
        LbUpgradeTitle = MakeLabel("Lb_UpgradeTitle");
        LbGemTitle = MakeLabel("Lb_RuneTitle");
        LbCollectionTitle = MakeLabel("Lb_CollectionTitle");
        LbKarmaTitle = MakeLabel("Lb_KarmaTitle");

        LbLow = MakeLabel("Lb_Low");
        LbHigh = MakeLabel("Lb_High");
        LbLowGamble = MakeLabel("Lb_LowGamble");
        LbHighGamble = MakeLabel("Lb_HighGamble");

        LbUpgradeBtnText = MakeLabel("Lb_Upgrade");
        LbMixGemText = MakeLabel("Lb_Rune");

        MakeButton("Btn_Close", Close);
    }
    #endregion

    #region Open callbacks
    protected override void OnOpen()
    {
        // Returning before base.OnOpen means an uninitialized form skips the base open work, the
        // sound and the refresh.
        if (IsInitialized == false)
            return;

        base.OnOpen();

        if (IsInitialized == true)
        {
            SoundManager.PlayUIOpened();
        }

        RefreshUI();
    }

    protected override void OnClose()
    {
        // The close sound plays after base.OnClose, and only when the form is initialized.
        base.OnClose();

        if (IsInitialized == true)
        {
            SoundManager.PlayUIClosed();
        }
    }

    public override void RefreshUI()
    {
        if (IsInitialized == false)
            return;

        base.RefreshUI();

        LbHelpTitle.text = MFUtil.Translation("HELP_TITLE");
        LbGambleTitle.text = MFUtil.Translation("SUMMON");
        LbMixTitle.text = MFUtil.Translation("MIX");
        LbUpgradeTitle.text = MFUtil.Translation("UPGRADE");
        LbGemTitle.text = MFUtil.Translation("GEM");
        LbCollectionTitle.text = MFUtil.Translation("COLLECTION");
        LbKarmaTitle.text = MFUtil.Translation("KARMA");

        LbGamble.text = MFUtil.Translation("HELP_GAMBLE");
        LbMix.text = MFUtil.Translation("HELP_MIX");
        LbUpgrade.text = MFUtil.Translation("HELP_UPGRADE");
        LbGem.text = MFUtil.Translation("HELP_GEM");
        LbCollection.text = MFUtil.Translation("HELP_COLLECTION");
        LbKarma.text = MFUtil.Translation("HELP_KARMA");

        LbUpgradeBtnText.text = MFUtil.Translation("UPGRADE");
        LbMixGemText.text = MFUtil.Translation("GEM");
        LbLow.text = MFUtil.Translation("LOW_GRADE");
        LbHigh.text = MFUtil.Translation("HIGH_GRADE");

        // Both gamble labels get the same SUMMON text; only LbLow and LbHigh carry the low and
        // high grade words.
        LbLowGamble.text = MFUtil.Translation("SUMMON");
        LbHighGamble.text = MFUtil.Translation("SUMMON");
    }
    #endregion
}

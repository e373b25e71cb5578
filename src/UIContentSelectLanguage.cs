/*
 * Lets the player pick a display language. Each handler plays the UI sound, writes its language to
 * PlayerManager.PlayerAsset.Language and closes the form.
 */
using UnityEngine;

public class UIContentSelectLanguage : UiForm {

    // Use this for initialization
    void Awake() {
        // Awake wires up the buttons only in the scene named Loading.
        if (Application.loadedLevelName != "Loading")
            return;

        InitMapping(MFDefine.UI_CONTENT_TYPE.SELECT_LANGUAGE);
        
    }

    public override void InitMapping(MFDefine.UI_CONTENT_TYPE content_type) {
        base.InitMapping(content_type);
        
        // Korean and Japanese keep whatever enabled state MakeButton gives them. English is forced
        // on, and Indonesian, Thai and Italian are turned off, so their handlers can't be reached
        // by a click.
        MakeButton("Btn_KR", OnKorean);
        MakeButton("Btn_EN", OnEnglish).isEnabled = true;
        MakeButton("Btn_ID", OnIndonesian).isEnabled = false;
        MakeButton("Btn_TH", OnThai).isEnabled = false;
        MakeButton("Btn_JP", OnJapanese);
		MakeButton("Btn_IT", OnItalian).isEnabled = false;
    }
  
    public void ShowLanguageBtns() {
        // Activates the object found under the name PanelMainFrame.
        FindObject("PanelMainFrame").SetActive(true);
    }

    void OnKorean() {
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.KR;        
        Close();
    }

    void OnEnglish() {
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.EN;        
        Close();
    }

    void OnIndonesian() {
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.ID;        
        Close();
    }

    void OnThai() {
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.TH;        
        Close();
    }

    void OnJapanese() {
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.JP;        
        Close();
    }

	void OnItalian()
	{		
        SoundManager.PlayUIOpened();
        PlayerManager.PlayerAsset.Language = MFDefine.LANGUAGE.IT;
				
        Close();
	}
}

/*
 * Loads the saved player data once the GoogleManager data is ready, then hands it on and leaves
 * for the "Work" scene. The LoadData coroutine asks PlayerManager for the main save file, and
 * OnRecvMainData turns to the backup file when the main one fails. A good result goes to
 * OnRecvPlayerAssetInfo, which upgrades and corrects the data before it is installed. OnLoadedData
 * applies mute and language once every load type is done, which may mean waiting for a language
 * popup to close. Update then applies purchased store items and loads the next scene.
 */
using System.Collections.Generic;
using System.Collections;
using GoogleFu;

using UnityEngine;
using static MFDefine;

public class DataLoader : MonoBehaviour
{
	/// <summary>
	/// MAX only counts the entries; the loops run from 0 to MAX-1, so any type added before MAX is
	/// tracked and waited on.
	/// </summary>
	public enum LOAD_DATA_TYPE
	{
		ASSET,
		MAX,
    };

    /// <summary>
    /// Set once a language is known, and Update waits for it.
    /// </summary>
    bool IsClientDataLoaded = false;

    public UIContentError ErrorPopup;

    /// <summary>
    /// Holds the save's version before the upgrade in OnRecvPlayerAssetInfo, or 37 for a new
    /// player.
    /// </summary>
    public static int StartVersion;

    /// <summary>
    /// Keeps the store pass and the scene load in Update from running more than once.
    /// </summary>
    bool CheckLoad = false;

	Dictionary<LOAD_DATA_TYPE, bool> LoadedDataType = new Dictionary<LOAD_DATA_TYPE, bool>();
    public static bool IsFirst = false;

	void Awake()
    {

		// Starts each load type as not loaded.
		for( int i = 0; i < (int)LOAD_DATA_TYPE.MAX; i++ )
		{
			LoadedDataType.Add( ( LOAD_DATA_TYPE )i, false );
		}
	}

	// Use this for initialization
	void Start () 
	{
	    StartCoroutine(LoadData());
	}

    IEnumerator LoadData()
    {
        while (true)
        {
            if (GoogleManager.instance.IsDataLoadFinished())
            {
                break;
            }
            // Yielding 0 waits one frame, so readiness is polled each frame, with no limit.
            yield return 0;
        }
        PlayerManager.instance.LoadPlayerAssetInfo(OnRecvMainData);
    }

    void OnRecvMainData(MFFileUtil.eResult result, PlayerManager.PlayerAssetInfo data)
    {
        // A missing file means a new player; INVALID_KEY and FAIL try the backup file instead; any
        // result with no branch here stops loading without a message.
        if (result == MFFileUtil.eResult.READ_FILE_FAILED)
        {
            Debug.Log("New Player");
            OnRecvPlayerAssetInfo(result, data);
        }
        else if( result == MFFileUtil.eResult.INVALID_KEY )
        {
            Debug.Log("Invalid Key in MainData");
            PlayerManager.instance.LoadBackupFile(OnRecvBackupData);
            //  Check Backup Data
        }
        else if( result == MFFileUtil.eResult.FAIL )
        {
            PlayerManager.instance.LoadBackupFile(OnRecvBackupData);
            //  Check Backup Data
        }
        else if( result == MFFileUtil.eResult.SUCCESS )
        {
            Debug.Log("Success Loaded MainData");
            OnRecvPlayerAssetInfo(result, data);
            //  Check Valid Data
        }
    }

    void OnRecvBackupData(MFFileUtil.eResult result, PlayerManager.PlayerAssetInfo data)
    {
        // Only SUCCESS goes on; every failure opens the error popup, and OnLoadedData never runs,
        // so loading stops.
        if( result == MFFileUtil.eResult.READ_FILE_FAILED )
        {
            Debug.Log("Invalid MainData and No BackupData");
            ErrorPopup.Open("The data has been manipulated.");
            //Show Invalid Key And Stop Loading!
        }
        else if (result == MFFileUtil.eResult.INVALID_KEY)
        {
            Debug.Log("Invalid MainData and Invalid BackupData");
            ErrorPopup.Open("The data has been manipulated.");
            //Show Invalid Key And Stop Loading!
        }
        else if (result == MFFileUtil.eResult.FAIL)
        {
            Debug.Log("Invalid MainData and Deserialize Error BackupData");
            ErrorPopup.Open("Error!!");
            //  Show Info No Data And Stop Loading
        }
        else if (result == MFFileUtil.eResult.SUCCESS)
        {
            Debug.Log("Invalid MainData and Success Load BackupData");
            OnRecvPlayerAssetInfo(result, data);
            //  Check Valid Data
        }
    }

    void OnRecvPlayerAssetInfo(MFFileUtil.eResult result, PlayerManager.PlayerAssetInfo data)
    {
        if( result == MFFileUtil.eResult.READ_FILE_FAILED )
        {
            // No save file: a fresh asset is used and IsFirst is set.
            data = new PlayerManager.PlayerAssetInfo();
            DataLoader.StartVersion = 37;
            DataLoader.IsFirst = true;
        }
        else if( result == MFFileUtil.eResult.INVALID_KEY )
        {
            Debug.LogError("Invlalid Key.");
            return;
        }
        else
        {
            DataLoader.StartVersion = data.VERSION;
        }

        // Example: a save at VERSION 35 has its hero gems cleared and is then stamped 37, so the
        // next load skips this step.
        if (data.VERSION < 36)
        {
            data.ClearHeroGem();
        }

        foreach( var mutant in data.PlayerMutants )
        {
            // Mutant levels are capped at 10, so a mutant at level 14 becomes 10.
            if( mutant.MutantLevel > 10 )
            {
                mutant.MutantLevel = 10;
            }
        }

		data.VERSION = 37;
        // A save with no battle units gets at least 110 coins: 40 becomes 110, while 150 stays.
        if( data.BattleUnitInfos.Count == 0 && data.m_Coin < 110 )
        {
            data.m_Coin = 110;
        }
        // Stage DPS and HP values are emptied on every load.
        if (data != null && data.StageDpsValues != null)
        {
            data.StageDpsValues.Clear();
        }
        if (data != null && data.StageHPValues != null)
        {
            data.StageHPValues.Clear();
        }
        PlayerManager.SetPlayerAsset(data);
        OnLoadedData(LOAD_DATA_TYPE.ASSET);
    }

    void OnLoadedData(LOAD_DATA_TYPE d_type )
	{
		LoadedDataType[d_type] = true;

		// Returns while any type is still false; with ASSET as the only type, the first call goes
		// on.
		for( int i = 0; i < (int)LOAD_DATA_TYPE.MAX; i++ )
		{
			if( LoadedDataType[(LOAD_DATA_TYPE)i] == false )
			{
				return;
			}
		}

        // Both general and BGM mute take the single IsMute flag.
        SoundManager.SetMute(PlayerManager.PlayerAsset.IsMute);
        SoundManager.SetMuteBGM(PlayerManager.PlayerAsset.IsMute);
		
		// LANGUAGE.NONE means no language has been chosen, so a popup asks for one. Its closed
		// event sets the language, saves, and sets IsClientDataLoaded, so the scene change waits
		// until the popup closes.
		if( PlayerManager.PlayerAsset.Language == LANGUAGE.NONE )
		{
			// select LANGUAGE
			var select_language_popup = UiForm.GetUI(UI_CONTENT_TYPE.SELECT_LANGUAGE);
			
			select_language_popup.AddEventOnClosed( delegate
	           {
					MFDefine.Language = PlayerManager.PlayerAsset.Language;
					PlayerManager.instance.SaveClient(false);
					IsClientDataLoaded = true;
			   } );
			select_language_popup.SendMessage("ShowLanguageBtns");
		}
		else
		{
            MFDefine.Language = PlayerManager.PlayerAsset.Language;
			IsClientDataLoaded = true;
		}
	}
	
	// Update is called once per frame
	void Update()
	{
        // Needs the language to be set, the Google data to be finished and ResourceLoader to be
        // initialized, all in the same frame.
        if (CheckLoad == false && IsClientDataLoaded == true && GoogleManager.instance != null && GoogleManager.instance.IsDataLoadFinished() == true && ResourceLoader.IsInitialized == true)
        {
            for (int i = 0; i < GoogleFu.MFStore.Instance.Rows.Count; i++)
            {
                MFStoreRow store_item = MFStore.Instance.Rows[i];
                // For each purchased row, a unit is unlocked when the row has an id.
                // ExtendSlotCount runs once for each row whose slot count is above 0, and the
                // count itself is not passed on.
                if (GoogleManager.instance.IsPurchased(store_item._itemid) == true)
                {
                    if (store_item._unlockunitid != string.Empty)
                    {
                        PlayerManager.AddToUnlockUnit(store_item._unlockunitid);
                    }

                    if (store_item._openslotcount > 0)
                    {
                        PlayerManager.ExtendSlotCount();
                    }
                }
            }

            // Set before the scene load, so this pass runs once.
            CheckLoad = true;
            Application.LoadLevel("Work");
        }
	}
}

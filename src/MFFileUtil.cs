/*
 * Loads and saves game data and the player's asset record, and supplies per-platform paths for it.
 * Desktop saves go through XmlSerializer as text and their MD5 hash is stored in PlayerPrefs,
 * while mobile saves use BinaryFormatter with no hash. CLoadFromXML is a coroutine that delivers
 * its result through a CallbackDeserializeXML callback, and CLoadFromXMLBinary reports through the
 * same callback synchronously. LoadFromBytes restores a PlayerAssetInfo from XML bytes, applies
 * version upgrades, writes it back through SaveToXML and reloads a scene.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public static class MFFileUtil
{
	private const string MD5_KEY = "file_key";

	private const string MD5_BACKUP_KEY = "backup_file_key";

	/// <summary>
	/// Receives the outcome of a load; deserialized_data is null whenever Result is not SUCCESS.
	/// </summary>
	public delegate void CallbackDeserializeXML<T>(eResult Result, T deserialized_data);

	public enum eResult
	{
		SUCCESS = 0,
		FAIL = 1,
		READ_FILE_FAILED = 2,
		INVALID_KEY = 3
	}

	public static string LocalDataFilePrefix
	{
		get
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				return string.Empty;
			}
			return "file://";
		}
	}

	/// <summary>
	/// Writable persistent storage on iOS and Android, the streaming assets folder everywhere else.
	/// </summary>
	public static string DataBaseDirectory
	{
		get
		{
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			{
				return Application.persistentDataPath;
			}
			return Application.streamingAssetsPath;
		}
	}

	public static string ResourceFolderPath
	{
		get
		{
			return Application.dataPath + "/Resources";
		}
	}

	/// <summary>
	/// The serializer is always built for PlayerAssetInfo, so source must be of that type or
	/// Serialize throws.
	/// </summary>
	public static byte[] ToByteArray(object source)
	{
		try
		{
			MemoryStream memoryStream = new MemoryStream();
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(PlayerManager.PlayerAssetInfo));
			XmlTextWriter xmlWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
			xmlSerializer.Serialize(xmlWriter, source);
			memoryStream = (xmlWriter.BaseStream as MemoryStream);
			return memoryStream.ToArray();
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Must be run as a coroutine, because the yield waits until the WWW request finishes before
	/// the bytes are read.
	/// </summary>
	public static IEnumerator CLoadFromXML<T>(string path, bool is_backup, CallbackDeserializeXML<T> Recv) where T : class
	{
		Debug.Log("read file : " + path);
		WWW www = new WWW(path);
		yield return www;
		Debug.Log("www.bytes length : " + www.bytes.Length);
		if (www.error != null)
		{
			Debug.LogError(www.error);
			// A transport error short-circuits with READ_FILE_FAILED, so deserialization is never
			// attempted.
			Recv(eResult.READ_FILE_FAILED, null);
		}
		else
		{
			Debug.Log("MD5 Key is same.");
			byte[] map_data = www.bytes;
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			try
			{
				using (Stream input = new MemoryStream(map_data))
				{
					T deserialized_data = (T)serializer.Deserialize(input);
					Recv(eResult.SUCCESS, deserialized_data);
				}
			}
			catch
			{
				Recv(eResult.FAIL, null);
			}
		}
	}

	/// <summary>
	/// Runs synchronously despite the coroutine-style name, and the callback fires before the
	/// method returns.
	/// </summary>
	public static void CLoadFromXMLBinary<T>(string path, bool is_backup, CallbackDeserializeXML<T> Recv) where T : class
	{
		Debug.Log("read file : " + path);
		try
		{
			using (Stream stream = File.OpenRead(path))
			{
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				// The "as T" cast turns an object of another type into null, so callers can get
				// SUCCESS with null data.
				Recv(eResult.SUCCESS, binaryFormatter.Deserialize(stream) as T);
			}
		}
		catch (Exception ex)
		{
			Debug.Log(ex.Message);
			Recv(eResult.FAIL, null);
		}
	}

	public static Texture2D GetSnapshot()
	{
		int width = Screen.width;
		int height = Screen.height;
		Texture2D texture2D = new Texture2D(width, height, TextureFormat.RGB24, false);
		// Copies the currently active render target, covering the full screen, into the texture at
		// origin 0,0; Apply then uploads the pixels to the GPU.
		texture2D.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		texture2D.Apply();
		return texture2D;
	}

	public static void LoadFromBytes(byte[] bytes)
	{
		Time.timeScale = 1f;
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(PlayerManager.PlayerAssetInfo));
		try
		{
			using (Stream input = new MemoryStream(bytes))
			{
				// The current slot-extension and paid flags are captured before the asset is
				// replaced, so they can survive a restore from older data.
				bool flag = PlayerManager.PlayerAsset.m_IsSlotExtended;
				bool isPaid = PlayerManager.PlayerAsset.IsPaid;
				PlayerManager.PlayerAsset = (PlayerManager.PlayerAssetInfo)xmlSerializer.Deserialize(input);
				// Data saved below version 36 has its hero gems cleared, and every restore is then
				// stamped as version 37.
				if (PlayerManager.PlayerAsset.VERSION < 36)
				{
					PlayerManager.PlayerAsset.ClearHeroGem();
				}
				PlayerManager.PlayerAsset.VERSION = 37;
				// These flags can only be carried forward as true, never cleared: a restore where
				// IsPaid is false keeps an earlier true.
				if (!PlayerManager.PlayerAsset.m_IsSlotExtended && flag)
				{
					PlayerManager.PlayerAsset.m_IsSlotExtended = flag;
				}
				if (!PlayerManager.PlayerAsset.IsPaid && isPaid)
				{
					PlayerManager.PlayerAsset.IsPaid = isPaid;
				}
				// Game state, UI contents and bullet time scales are reset before the save and the
				// scene load, so the "Return" level starts from a neutral state.
				GameManager.instance.PrevGameState = GameManager.GAME_STATE.INVALID;
				GameManager.instance.GameState = GameManager.GAME_STATE.INVALID;
				UiForm.UIContents.Clear();
				DataLoader.StartVersion = 37;
				BulletBase.FriendTimeScale = 1f;
				BulletBase.EnemyTimeScale = 1f;
				// On desktop, SaveToXML's ".dat" to ".xml" swap leaves this path as it is, because
				// it already ends in ".xml".
				string path = Path.Combine(DataBaseDirectory, "_player_asset_info.xml");
				SaveToXML(path, false, PlayerManager.PlayerAsset);
				Application.LoadLevel("Return");
			}
		}
		catch
		{
			Debug.LogError("Load from bytes Error!!");
			UiForm.CloseUI(MFDefine.UI_CONTENT_TYPE.WAIT);
		}
	}

	private static string GetMD5Hash(string file_path)
	{
		// Strips the prefix that LocalDataFilePrefix adds, so URL-style paths can be hashed as
		// plain file paths.
		file_path = file_path.Replace("file://", string.Empty);
		if (!File.Exists(file_path))
		{
			Debug.LogError("could not find file : " + file_path);
			return string.Empty;
		}
		using (MD5 mD = MD5.Create())
		{
			byte[] array = mD.ComputeHash(File.ReadAllBytes(file_path));
			StringBuilder stringBuilder = new StringBuilder();
			// Each byte becomes two lowercase hex digits, so the 16-byte MD5 gives a 32-character
			// string.
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder.Append(array[i].ToString("x2"));
			}
			string result = stringBuilder.ToString();
			return result;
		}
	}

	public static void SaveToXML<T>(string path, bool is_backup, T data) where T : class
	{
		// Desktop writes text XML with a hash recorded; mobile writes binary to the path unchanged
		// and records no hash.
		if (!MFUtil.IsMobile())
		{
			path = path.Replace(".dat", ".xml");
			SaveToXML(path, is_backup, data, true);
		}
		else
		{
			SaveToXMLBinary(path, is_backup, data);
		}
	}

	private static void SaveToXML<T>(string path, bool is_backup, T data, bool save_as_binary) where T : class
	{
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
		using (StreamWriter textWriter = new StreamWriter(path))
		{
			xmlSerializer.Serialize(textWriter, data);
		}
		// Hashing happens after the using block has disposed the writer, so the file on disk is
		// complete when it is read back.
		string mD5Hash = GetMD5Hash(path);
		// Backup saves and primary saves keep separate hashes, so saving one never overwrites the
		// other's key.
		if (is_backup)
		{
			PlayerPrefs.SetString(MD5_BACKUP_KEY, mD5Hash);
		}
		else
		{
			PlayerPrefs.SetString(MD5_KEY, mD5Hash);
		}
	}

	public static void SaveToXMLBinary<T>(string path, bool is_backup, T data) where T : class
	{
		using (Stream serializationStream = File.OpenWrite(path))
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(serializationStream, data);
		}
	}
}

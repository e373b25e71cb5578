using UnityEngine;
using System.Collections.Generic;
using GoogleFu;

/// <summary>
/// Helpers shared by the screens and the battle: translation, lookups in a view, floating texts,
/// touch points, conversions between the world and the UI camera, and the ad offers.
/// </summary>
public static class MFUtil
{
	public enum INGAME_TEXT_OPTION
	{
		NORMAL,
		SMALL,
		SMALL_EXPAND,
		EXPAND,
		EXPAND_LONG,
		MORE_EXPAND,
		BIG,
		SHRINK,
		PUNSH,
		STATUS,
	}

	const string INGAME_TEXT_PATH = "UI/Others/InGameText";
	const int UNIT_PICKING_LAYERS = (1 << 8) | (1 << 12) | (1 << 19);

	#region translation
	/// <summary>
	/// The key's text in the current language, with {0}, {1}... filled from args; a key with no row
	/// is shown as it is.
	/// </summary>
	public static string Translation(string key, params string[] args)
	{
		if (string.IsNullOrEmpty(key))
			return string.Empty;

		string text = key;
		MFLocalizationRow row = MFLocalization.Instance.GetRow(key);
		if (row != null)
		{
			switch (MFDefine.Language)
			{
				case MFDefine.LANGUAGE.KR: text = row._kr; break;
				case MFDefine.LANGUAGE.JP: text = row._jp; break;
				case MFDefine.LANGUAGE.IT: text = row._it; break;
				case MFDefine.LANGUAGE.ID: text = row._id; break;
				case MFDefine.LANGUAGE.TH: text = row._th; break;
				default: text = row._en; break;
			}
		}

		if (args == null || args.Length == 0)
			return text;
		try
		{
			return string.Format(text, args);
		}
		catch (System.FormatException)
		{
			return text;
		}
	}

	public static string GetTranslatedGemGradeString(MFDefine.GEM_GRADE grade)
	{
		return Translation("GEM_GRADE_" + grade);
	}

	public static string GetFloatString(double value)
	{
		return value.ToString(value < 10d ? "N1" : "N0");
	}
	#endregion

	#region view lookups
	/// <summary>The first descendant with this name, searched depth-first as UiForm does.</summary>
	public static GameObject FindObject(GameObject go, string name)
	{
		Transform found = FindChild(go.transform, name);
		if (found == null)
		{
			Debug.LogError("NotFind Object Name : " + name + " ( in : " + go.name + ")");
			return null;
		}
		return found.gameObject;
	}

	static Transform FindChild(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform child = parent.GetChild(i);
			Transform found = FindChild(child, name);
			if (found != null)
				return found;
			if (child.name == name)
				return child;
		}
		return null;
	}

	public static T MakeComponent<T>(GameObject go, string name) where T : Component
	{
		return MakeComponent<T>(go, name, false);
	}

	public static T MakeComponent<T>(GameObject go, string name, bool alwaysnew) where T : Component
	{
		GameObject found = FindObject(go, name);
		if (found == null || alwaysnew)
			return null;
		return found.GetComponent<T>();
	}

	public static UILabel MakeLabel(GameObject go, string name) { return MakeComponent<UILabel>(go, name); }

	public static UISprite MakeSprite(GameObject go, string name) { return MakeComponent<UISprite>(go, name); }

	public static UIButton MakeButton(GameObject go, string name) { return MakeComponent<UIButton>(go, name); }

	public static UIButton MakeButton(GameObject go, string name, EventDelegate.Callback on_clicked)
	{
		UIButton btn = MakeButton(go, name);
		if (on_clicked != null)
			EventDelegate.Add(btn.onClick, on_clicked);
		return btn;
	}

	/// <summary>Shows or hides every child and returns how many there are.</summary>
	public static int SetActiveChildAll(GameObject go, bool is_active)
	{
		for (int i = 0; i < go.transform.childCount; ++i)
			go.transform.GetChild(i).gameObject.SetActive(is_active);
		return go.transform.childCount;
	}

	public static void SetPriceIcon(MFDefine.PRICE_TYPE price_type, UISprite sprite)
	{
		switch (price_type)
		{
			case MFDefine.PRICE_TYPE.JEWEL: sprite.spriteName = "icon_jewel"; break;
			case MFDefine.PRICE_TYPE.SOUL_STONE: sprite.spriteName = "icon_soulstone"; break;
			case MFDefine.PRICE_TYPE.NONE: sprite.spriteName = "empty"; break;
			default: sprite.spriteName = "icon_coin"; break;
		}
	}

	public static Color GetGradeColor(MFDefine.UNIT_GRADE grade)
	{
		switch (grade)
		{
			case MFDefine.UNIT_GRADE.C: return MFDefine.CGradeColor;
			case MFDefine.UNIT_GRADE.B: return MFDefine.BGradeColor;
			case MFDefine.UNIT_GRADE.A: return MFDefine.AGradeColor;
			case MFDefine.UNIT_GRADE.S: return MFDefine.SGradeColor;
			case MFDefine.UNIT_GRADE.SS:
			case MFDefine.UNIT_GRADE.SSS: return MFDefine.SSGradeColor;
		}
		return MFDefine.DGradeColor;
	}
	#endregion

	#region in-game texts and guides
	public static void ShowText(string text, Color color, Vector3 position, float delay, INGAME_TEXT_OPTION option)
	{
		ShowText(text, color, position, delay, option, null, UnitBase.STATUS.INVALID);
	}

	/// <summary>
	/// A floating text at a world position; with an owner it follows the unit, and with a status
	/// it stays while the unit is in it.
	/// </summary>
	public static void ShowText(string text, Color color, Vector3 position, float delay, INGAME_TEXT_OPTION option, UnitBase owner, UnitBase.STATUS status)
	{
		GameObject go = ResourceLoader.QuickInstantiate(INGAME_TEXT_PATH);
		go.transform.parent = GetUICamera().transform.FindChild("Panel_Text");
		go.transform.position = Convert3DTo2DPosition(position);
		UILabel label = go.GetComponent<UILabel>();
		label.text = text;
		label.color = color;
		if (owner == null)
			return;

		Convert2DTo3D follower = go.GetComponent<Convert2DTo3D>();
		if (follower == null)
			follower = go.AddComponent<Convert2DTo3D>();
		follower.Initialize(owner.gameObject, position - owner.transform.position, -1f);
		if (status != UnitBase.STATUS.INVALID)
			follower.ShowOnStatus(status);
	}

	static GameObject ShowTouchGuide(string path, GameObject target)
	{
		GameObject go = ResourceLoader.QuickInstantiate(path);
		go.transform.parent = GetUICamera().transform;
		Convert2DTo3D follower = go.GetComponent<Convert2DTo3D>();
		if (follower == null)
			follower = go.AddComponent<Convert2DTo3D>();
		follower.Initialize(target, Vector3.zero, -1f);
		return go;
	}

	public static GameObject ShowMixTouchGuide(GameObject target) { return ShowTouchGuide("UI/Others/MixTouchGuide", target); }

	public static GameObject ShowBossTouchGuide(GameObject target) { return ShowTouchGuide("UI/Others/BossTouchGuide", target); }
	#endregion

	#region platform, cameras and touches
	public static bool IsMobile()
	{
		return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
	}

	static Camera UICamera;

	/// <summary>The NGUI camera that holds every screen, the object named UICamera.</summary>
	public static Camera GetUICamera()
	{
		if (UICamera == null)
		{
			GameObject go = GameObject.Find("UICamera");
			UICamera = go == null ? null : go.GetComponent<Camera>();
		}
		return UICamera;
	}

	/// <summary>The touch on the screen, in pixels.</summary>
	public static Vector2 GetTouchPoint()
	{
		return Input.mousePosition;
	}

	public static Vector3 GetTouchPoint3D()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		point.z = 0f;
		return point;
	}

	public static Vector3 GetTouchPoint3DUI()
	{
		Vector3 point = GetUICamera().ScreenToWorldPoint(Input.mousePosition);
		point.z = 0f;
		return point;
	}

	/// <summary>The nearest friendly unit, living or dead, within the radius of the touch.</summary>
	public static UnitBase GetPickingUnitByTouchPoint(float radius)
	{
		Vector3 point = GetTouchPoint3D();
		UnitBase picked = null;
		float picked_distance = float.MaxValue;
		foreach (Collider2D col in Physics2D.OverlapCircleAll(point, radius, UNIT_PICKING_LAYERS))
		{
			UnitBase unit = col.GetComponent<UnitBase>();
			float distance = Vector3.Distance(point, col.transform.position);
			if (unit != null && distance < picked_distance)
			{
				picked = unit;
				picked_distance = distance;
			}
		}
		return picked;
	}

	/// <summary>Touches reach the screens through their buttons, so a touch on the field is never on a screen.</summary>
	public static bool IsGUIPicking()
	{
		return false;
	}

	/// <summary>A world position as the UI camera sees the same point of the screen.</summary>
	public static Vector3 Convert3DTo2DPosition(Vector3 position)
	{
		Vector3 point = GetUICamera().ScreenToWorldPoint(Camera.main.WorldToScreenPoint(position));
		point.z = 0f;
		return point;
	}

	public static Vector3 Convert2DTo3DPosition(Vector3 position)
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(GetUICamera().WorldToScreenPoint(position));
		point.z = 0f;
		return point;
	}
	#endregion

	public static void Shuffle<T>(List<T> list)
	{
		for (int i = list.Count - 1; i > 0; --i)
		{
			int j = Random.Range(0, i + 1);
			T tmp = list[i];
			list[i] = list[j];
			list[j] = tmp;
		}
	}

	#region exchange and ads
	static StageRow CurrentStageRow
	{
		get { return StageManager.CurrentStageInfo != null ? StageManager.CurrentStageInfo.Row : Stage.Instance.Rows[0]; }
	}

	public static int GetStageExchangeLevel1() { return CurrentStageRow._exchangecoinlv1; }

	public static int GetStageExchangeLevel2() { return CurrentStageRow._exchangecoinlv2; }

	static void OpenAdvertise(UIContentAdvertise.AdvertisementData data)
	{
		UiForm.OpenUI(MFDefine.UI_CONTENT_TYPE.ADVERTISE, data);
	}

	/// <summary>A random player skill for the hero, with coins beside it.</summary>
	public static void AdForSkill()
	{
		OpenAdvertise(new UIContentAdvertise.AdvertisementData { RewardType = MFDefine.PRICE_TYPE.SKILL, RewardValue = GetStageExchangeLevel1() / 2 });
	}

	/// <summary>Coins of the stage's exchange, or a few jewels.</summary>
	public static void AdForMoney()
	{
		bool is_jewel = Random.Range(0, 10) < 3;
		OpenAdvertise(new UIContentAdvertise.AdvertisementData
		{
			RewardType = is_jewel ? MFDefine.PRICE_TYPE.JEWEL : MFDefine.PRICE_TYPE.GOLD,
			RewardValue = is_jewel ? 2 : GetStageExchangeLevel1(),
		});
	}

	public static void AdForGold(bool is_free_reward)
	{
		OpenAdvertise(new UIContentAdvertise.AdvertisementData { IsFreeReward = is_free_reward, RewardType = MFDefine.PRICE_TYPE.GOLD, RewardValue = GetStageExchangeLevel1() });
	}
	#endregion
}

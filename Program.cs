// The start. Unity's scenes are not written here: this builds the objects of scene Loading and,
// when the game asks Application.LoadLevel for it, of scene Work ("Return" goes back to Loading),
// then runs the engine stand-in's loop on the commands typed on standard input (see stubs/NGUI/Host.cs).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Layer indices for the three ignore pairs set in Start; a change here changes which layer
	/// bullets pass through.
	/// </summary>
	const int BULLET_LAYER = 9;
	const int ITEM_LAYER = 16;
	const int DEAD_LAYER = 19;

	public static void Main()
	{
		// Start builds Loading and runs one engine tick before Host.Run begins reading commands,
		// so the first command already finds the Loading objects in place.
		Start();
		Host.Run(Console.In, Console.Out);
	}

	/// <summary>Starts the game afresh, as launching it on the device does.</summary>
	public static void Start()
	{
		// The engine is reset, then the statics, then the scene builder is installed. The builder
		// has to be in place before anything calls Application.LoadLevel, or the Work and Return
		// scenes would build nothing.
		Engine.Reset();
		ResetStatics();
		Engine.SceneBuilder = Build;
		// The project's physics settings: bullets pass through bullets, items and the dead.
		Physics2D.IgnoreLayerCollision(BULLET_LAYER, BULLET_LAYER);
		Physics2D.IgnoreLayerCollision(BULLET_LAYER, ITEM_LAYER);
		Physics2D.IgnoreLayerCollision(BULLET_LAYER, DEAD_LAYER);
		// loadedLevelName is set by hand because Build is called directly here, not through
		// Application.LoadLevel.
		Application.loadedLevelName = "Loading";
		Build("Loading");
		Engine.Tick();
	}

	/// <summary>What a fresh process starts with.</summary>
	static void ResetStatics()
	{
		// Each static that lives across runs goes back to its launch value: no player asset or
		// stage, game not started, empty UI and item lists, bullet time scales 1, sound and music
		// on, English.
		PlayerManager.PlayerAsset = null;
		DataLoader.IsFirst = false;
		StageManager.CurrentStageInfo = null;
		StageManager.IsGameStarted = false;
		UiForm.UIContents.Clear();
		UiForm.EscapeStack.Clear();
		ItemBase.ItemList.Clear();
		BulletBase.FriendTimeScale = BulletBase.EnemyTimeScale = 1f;
		SoundManager.IsMute = SoundManager.IsMuteBGM = false;
		MFDefine.Language = MFDefine.LANGUAGE.EN;
	}

	static void Build(string scene)
	{
		// A scene name other than Loading, Work or Return builds nothing.
		if (scene == "Loading") BuildLoading();
		else if (scene == "Work") BuildWork();
		else if (scene == "Return") Application.LoadLevel("Loading");
	}

	static GameObject Make(string name, params Type[] components)
	{
		return new GameObject(name, components);
	}

	/// <summary>
	/// The parent is set before localPosition, so x and y are taken relative to the parent. z is
	/// always 0.
	/// </summary>
	static GameObject Child(GameObject parent, string name, float x, float y, params Type[] components)
	{
		GameObject go = Make(name, components);
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0f);
		return go;
	}

	static GameObject Instantiate(string view)
	{
		return UnityEngine.Object.Instantiate(Resources.Load(view)) as GameObject;
	}

	/// <summary>The managers that keep themselves across scenes are made once.</summary>
	static void BuildLoading()
	{
		// Each of these managers is made only while its instance is null, so a second build of
		// Loading adds no second copy.
		if (PlayerManager.instance == null) Make("PlayerManager", typeof(PlayerManager));
		if (GoogleManager.instance == null) Make("GoogleManager", typeof(GoogleManager));
		if (SoundManager.instance == null) Make("SoundManager", typeof(AudioSource), typeof(SoundManager));
		if (UnityAdsHelper.instance == null) Make("UnityAdsHelper", typeof(UnityAdsHelper));

		GameObject camera = Make("UICamera", typeof(Camera));
		Instantiate("UI/Contents/UIContentLanguage").transform.parent = camera.transform;
		// The camera is new and has no other children, so child 0 is the language content parented
		// just above. This line must stay before the error content is parented to the camera.
		camera.transform.GetChild(0).gameObject.AddComponent<UIContentSelectLanguage>();
		GameObject error = Instantiate("UI/Contents/UIContentError");
		error.transform.parent = camera.transform;
		// The loader is made last and given the error content's UIContentError, so that popup
		// already exists when the loader is created.
		Make("DataLoader", typeof(DataLoader)).GetComponent<DataLoader>().ErrorPopup = error.GetComponent<UIContentError>();
	}

	static void BuildWork()
	{
		Make("ETCRoot");
		GameObject main_camera = Make("Main Camera", typeof(Camera), typeof(CameraController));
		main_camera.tag = "MainCamera";
		// z of -10 puts the camera behind the scene objects, which all sit at z 0.
		main_camera.transform.position = new Vector3(0f, 0f, -10f);
		GameObject ui_camera = Make("UICamera", typeof(Camera));
		Child(ui_camera, "PanelPostScreen", 0f, 0f, typeof(UIPanel));
		Child(ui_camera, "Panel_Text", 0f, 0f);

		GameObject background = Make("Background");
		foreach (string point in new[] { "TFBegin", "TFEnd" }) Child(background, point, 0f, 0f);
		Child(background, "HeroSpawnPoint", 0f, -4f);
		Child(background, "EnemySpawnPoint", 0f, 7f);
		Child(background, "EnemyBattlePoint", 0f, 3.5f);
		GameObject wall = Child(background, "Wall", 0f, 0f);
		GameObject team = Child(wall, "Team", 0f, 3.5f, typeof(BoxCollider2D), typeof(CircleCollider2D));
		team.GetComponent<CircleCollider2D>().radius = 2f;
		// Team's box collider and its circle collider of radius 2 both start disabled.
		foreach (Collider2D col in team.GetComponents<Collider2D>()) col.enabled = false;
		Wall(wall, "T", 0f, 6.9f, 9.2f, 1f);
		Wall(wall, "B", 0f, -6.9f, 9.2f, 1f);
		Wall(wall, "L", -4.1f, 0f, 1f, 14.8f);
		Wall(wall, "R", 4.1f, 0f, 1f, 14.8f);
		BackgroundManager backgrounds = background.AddComponent<BackgroundManager>();
		// Three pairs are made: BG1 with BG1_1 and BG1_2, up to BG3 with BG3_1 and BG3_2, all at
		// the background's origin.
		for (int i = 1; i <= 3; i++)
			backgrounds.BackgroundList.Add(new BackgroundManager.BackgroundInfo { Name = "BG" + i, BG1 = Child(background, "BG" + i + "_1", 0f, 0f), BG2 = Child(background, "BG" + i + "_2", 0f, 0f) });
		backgrounds.BossStage = Child(background, "BossStage", 0f, 0f);
		backgrounds.HellStage = Child(background, "HellStage", 0f, 0f);

		Make("GameManager", typeof(GameManager));
		Make("UnitManager", typeof(UnitManager));
		Make("StageManager", typeof(StageManager));
		Make("MissionManager", typeof(MissionManager));
		Make("GlobalStatManager", typeof(GlobalStatManager));
		Make("TalkManager", typeof(TalkManager));
		Make("TutorialManager", typeof(TutorialManager));
		Make("AdvertisementManager", typeof(AdvertisementManager));
		GameObject bgm = Make("BGMPlayer");
		// The object is inactive while its components are added, so under Unity's rules
		// BGMPlayer's Awake and OnEnable run at SetActive(true), after BGMList already holds a
		// clip.
		bgm.SetActive(false);
		bgm.AddComponent<AudioSource>();
		bgm.AddComponent<BGMPlayer>().BGMList.Add(new AudioClip { name = "BGM", length = 120f });
		bgm.SetActive(true);
		Make("DebugLabel", typeof(UILabel), typeof(DebugLabel));
		Make("UIManager", typeof(UIManager));
	}

	/// <summary>A screen-side wall: bullets that reach it are gone, items bounce off it.</summary>
	static void Wall(GameObject parent, string name, float x, float y, float width, float height)
	{
		GameObject go = Child(parent, name, x, y, typeof(BoxCollider2D));
		// Every wall goes on layer 10. T and B are 9.2 wide at y ±6.9, and L and R are 14.8 tall
		// at x ±4.1.
		go.layer = 10;
		go.GetComponent<BoxCollider2D>().size = new Vector2(width, height);
	}
}

// The scenes of the app, built in code in place of Unity's scene files: the objects with their scripts,
// the joins the scene makes, and the inspector fields filled with the scene's objects named like them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Build empties the object list and the asset cache, lays out one named scene, then fills the
/// still-empty public fields of the app's scripts. Each field is filled from an object or asset
/// with the field's name, found or made on first use.
/// </summary>
public static class Scenes
{
	// the scene's materials, textures and animator controllers, by name
	static Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

	/// <summary>
	/// The clear runs first, so a second Build starts from nothing, even when the name is unknown
	/// and the method throws. fillInspectorFields runs last so that it sees every object of the
	/// scene and only the fields the scene's own joins left null.
	/// </summary>
	public static void Build(string scene)
	{
		GameObject.sceneObjects.Clear();
		assets.Clear();
		if (scene == "main")
			main();
		else if (scene == "datetime")
			make("DateTimeHandler", typeof(DateTimeHandler));
		else if (scene == "sandbox")
			sandbox();
		else
			throw new ArgumentException("no scene " + scene + " (main, datetime or sandbox)");
		fillInspectorFields();
	}

	/// <summary>
	/// The GameObject constructor registers the object in sceneObjects and adds its Transform
	/// first. The given components follow in order, so GetComponent of a shared base type returns
	/// the earliest match.
	/// </summary>
	static GameObject make(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components)
			go.AddComponent(t);
		return go;
	}

	static void makeEach(Type component, params string[] names)
	{
		foreach (string name in names)
			make(name, component);
	}

	/// <summary>
	/// Objects are looked up later by these exact names, through Find and through
	/// fillInspectorFields, so renaming one breaks the field named like it. Scripts in the list get
	/// an object named after their type.
	/// </summary>
	static void main()
	{
		make("StartUp", typeof(StartUp), typeof(AndroidNotifyer));
		GameObject master = make("EventMaster", typeof(Controller01), typeof(Ver2ScoreCounter), typeof(ParticleController));
		GameObject teeth = make("teeth_Animate11", typeof(Animator), typeof(AnimListner));
		make("ModelRoot", typeof(Animator));
		make("progress", typeof(UIProgressBar));
		make("MirrorTag", typeof(UILabel));
		GameObject hand = make("HandAnim", typeof(gifAnim));
		make("handanim", typeof(UISprite));
		GameObject rewindButton = make("rewindButton", typeof(UISprite));
		GameObject rewindCover = make("rewindCover", typeof(UISprite));
		// Inactive, it is hidden from GameObject.Find, but sceneValue's lookup ignores the active
		// flag and still matches it.
		make("LoginAlertPanel").SetActive(false);
		makeEach(typeof(UILabel), "myreward", "mhlabel", "mmlabel", "nhlabel", "nmlabel", "music");
		makeEach(typeof(UIInput), "MHour2", "MMinute2", "NHour2", "NMinute2");
		makeEach(typeof(UIPopupList), "BGMselect", "toggleSpeed", "toggleSpeedE", "toggleDirection", "toggleDirectionE");
		makeEach(typeof(UIToggle), "toggleNotify", "toggleVoice", "toggleBGM", "toggleFloss", "toggleWash");
		make("MenuPivot");
		make("SettingPage");
		make("PassWordPanePivot");
		make("RewardSetView");
		make("NG", typeof(UIWidget));
		GameObject password = make("Password2", typeof(UIInput));
		makeEach(typeof(UIInput), "RewardInputPane", "PasswordInputPane");
		make("compeview", typeof(CompetitionSetting));
		foreach (Type t in new Type[] { typeof(LookSetting), typeof(ModelVisibility), typeof(ShutOnce), typeof(NiftyScript),
			typeof(PasswordHandler), typeof(RewardHandler), typeof(OpenURL), typeof(RewindAnim), typeof(PanelDissmissing),
			typeof(PlayerPrefsInit), typeof(SlotPageToggle), typeof(ImageReplacement), typeof(InputColorize), typeof(MyMasterAudioController) })
			make(t.Name, t);

		// These joins run before fillInspectorFields, so these fields are no longer null and keep
		// these objects instead of one named like the field, such as anim1.
		GameObject.Find("StartUp").GetComponent<StartUp>().anim1 = teeth.GetComponent<Animator>();
		GameObject.Find("LookSetting").GetComponent<LookSetting>().cont01 = master;
		GameObject.Find("RewardHandler").GetComponent<RewardHandler>().Passcolumn = password.GetComponent<UIInput>();
		GameObject.Find("RewindAnim").GetComponent<RewindAnim>().rewindButtonSP = rewindButton.GetComponent<UISprite>();
		GameObject.Find("RewindAnim").GetComponent<RewindAnim>().rewindCoverSP = rewindCover.GetComponent<UISprite>();
		// With the label set, each later write to the popup's value also shows in the music label.
		GameObject.Find("BGMselect").GetComponent<UIPopupList>().label = GameObject.Find("music").GetComponent<UILabel>();
		// Four frames named ha0 to ha3; a null array field would otherwise get an empty array from
		// sceneValue.
		Texture[] frames = new Texture[4];
		for (int i = 0; i < frames.Length; i++)
			frames[i] = new Texture { name = "ha" + i };
		hand.GetComponent<gifAnim>().PlayerTexture = frames;
	}

	/// <summary>
	/// No joins are made here, so every null public field of these scripts is left to
	/// fillInspectorFields.
	/// </summary>
	static void sandbox()
	{
		foreach (Type t in new Type[] { typeof(CountDownTimer), typeof(FindDateTime), typeof(Localnotify), typeof(iTweening01),
			typeof(iTweentest), typeof(MyNGUItweak), typeof(SpriteResizeTest), typeof(PrefInit), typeof(PrefFunc) })
			make(t.Name, t);
		make("Dots", typeof(UIProgressBar));
		make("Popup", typeof(UIPopupList));
		make("TextInput", typeof(UIInput));
		makeEach(typeof(UILabel), "total", "cterm", "myreward");
	}

	// a script's public field still empty gets the scene's object named like it, made on first use
	static void fillInspectorFields()
	{
		Assembly scripts = typeof(StartUp).Assembly;
		// ToArray snapshots both lists, because sceneValue can add objects and components while
		// the loops run; objects made during the loops are not visited.
		foreach (GameObject go in GameObject.sceneObjects.ToArray())
		{
			foreach (Component c in go.components.ToArray())
			{
				// Only components whose type lives in StartUp's assembly are filled.
				if (c.GetType().Assembly != scripts)
					continue;
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					// Value-type fields box to a non-null value and are always skipped. A null
					// string field reaches sceneValue and stays null.
					if (f.GetValue(c) != null)
						continue;
					object v = sceneValue(f.Name, f.FieldType);
					if (v != null)
						f.SetValue(c, v);
				}
			}
		}
	}

	static object sceneValue(string name, Type type)
	{
		// Any array type gets a new zero-length array, whatever the name.
		if (type.IsArray)
			return Array.CreateInstance(type.GetElementType(), 0);
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			// With no object of that name, a new one is made with a Renderer and registered by its
			// constructor, so a later field with the same name reuses it.
			GameObject go = GameObject.sceneObjects.Find(g => g.name == name);
			if (go == null)
			{
				go = new GameObject(name);
				go.AddComponent<Renderer>();
			}
			if (type == typeof(GameObject))
				return go;
			// The first component fitting the type is returned, or else one is added. For example,
			// a UILabel field named foo on a bare object foo gets a new UILabel.
			return go.GetComponent(type) ?? go.AddComponent(type);
		}
		if (type == typeof(Material) || type == typeof(Texture) || type == typeof(RuntimeAnimatorController))
		{
			UnityEngine.Object asset;
			// The cache is keyed by name only and cleared by Build, so each name yields one asset
			// per built scene.
			if (!assets.TryGetValue(name, out asset))
			{
				asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = name;
				// A new material gets a texture of the same name, so its mainTexture is not null.
				if (asset is Material)
					((Material)asset).mainTexture = new Texture { name = name };
				assets[name] = asset;
			}
			return asset;
		}
		// Any other type, string included, yields null and the field is left as it is.
		return null;
	}
}

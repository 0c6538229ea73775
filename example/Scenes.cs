// The game's scene layouts, built in code in build order, in place of the engine's
// scene files: only the objects, names, components and links that the scripts find or use. Art is
// a blank placeholder: a sprite is only its name, and texts start empty.
using Soomla.Store.Example;
using UnityEngine;

/// <summary>
/// Builds each game scene from code, with Register pairing every scene name with the method that
/// builds it. The helpers at the top do the shared work. New makes a named object, optionally
/// parented at the parent's origin, and Prefab makes one taken out of Engine.roots so it can be
/// cloned. Button adds an AudioSource, and Add and Text return a new object's component or text
/// object. Each builder then wires components together through public fields, so one object can
/// serve several components, such as the Block prefab or the need-coins Animator. The tests find
/// objects by name and by parent/child path.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The targets passed to SceneButton below, and the scene names the tests expect, are these
	/// same strings, such as Free_Coins_Scene.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Splash", Splash);
		Engine.AddScene("Home_Scene", Home);
		Engine.AddScene("Pack_Selection", PackSelection);
		Engine.AddScene("Levels_Selection", LevelsSelection);
		Engine.AddScene("Game_Play", GamePlay);
		Engine.AddScene("All_Levels_Completed", AllLevelsCompleted);
		Engine.AddScene("Free_Coins_Scene", FreeCoins);
		Engine.AddScene("Share_And_Earn_Scene", ShareAndEarn);
		Engine.AddScene("Were_You_Referred_Scene", WereYouReferred);
	}

	static GameObject New(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		// Without a parent the object is left where it was made. With one, it is reparented and
		// its local position is zeroed, so it sits at the parent's origin. For example, the hint
		// buttons land at x = 30 with Hint_Panel.
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3();
		}
		return go;
	}

	/// <summary>An asset to clone: not in the scene, so it is neither found nor run.</summary>
	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		// The only difference from New is this removal from Engine.roots.
		Engine.roots.Remove(go);
		return go;
	}

	/// <summary>A tappable object that plays its tap sound.</summary>
	static GameObject Button(string name, GameObject parent = null)
	{
		GameObject go = New(name, parent);
		go.AddComponent<AudioSource>();
		return go;
	}

	/// <summary>
	/// Returns the component rather than the object; callers reach the object through gameObject,
	/// as Home does with the strip Animator.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return New(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Returns the object rather than the TextMesh so callers can add more components to it; the
	/// text defaults to empty.
	/// </summary>
	static GameObject Text(string name, string text = "", GameObject parent = null)
	{
		TextMesh mesh = Add<TextMesh>(name, parent);
		mesh.text = text;
		return mesh.gameObject;
	}

	static void SceneButton(string name, string scene)
	{
		// The same Goto_Home_Scene component serves every target, with str holding the scene name.
		// For example, Free_Coins_Btn gets Free_Coins_Scene.
		Button(name).AddComponent<Goto_Home_Scene>().str = scene;
	}

	static void CoinCountAndBack()
	{
		// PackSelection and FreeCoins share this pair, while Home adds its own CoinCount and has
		// no Back object.
		Text("CoinCount").AddComponent<Total_Coin_Display>();
		Add<back_btn_pressed>("Back");
	}

	static void Splash()
	{
		Add<splash>("Splash");
		Add<UnityAdTimeHandler>("Ad_Timer");
		GameObject user = New("Parse_User");
		// Device_Txt is a child of Parse_User, giving the Parse_User/Device_Txt path the tests
		// read.
		user.AddComponent<Parse_User_Creation>().textGameObj = Text("Device_Txt", "", user);
	}

	static void Home()
	{
		GameObject play = Button("Play_Button");
		play.AddComponent<Play_Button>();
		// The pressed image is a child of the play button, so the tests see
		// Play_Button/Play_Button_Pressed while the button is held and not after release.
		play.AddComponent<Button_Sound>().SoundObject = New("Play_Button_Pressed", play);
		Add<Daily_Free_Coins>("Daily_Free_Coins");
		Animator strip = Add<Animator>("Daily_Coin_Strip");
		// The Animator and Daily_Coin_Strip share one object, and the component is handed that
		// same Animator.
		strip.gameObject.AddComponent<Daily_Coin_Strip>().Daily_Free_Coin_Strip = strip;
		GameObject sound = Button("Sound_Btn");
		sound.AddComponent<SpriteRenderer>();
		SoundOn1 soundOn = sound.AddComponent<SoundOn1>();
		// Only the sprite names exist, and the tests tell the two states apart by sprite=Mute or
		// sprite=UnMute.
		soundOn.Mute = new Sprite { name = "Mute" };
		soundOn.UnMute = new Sprite { name = "UnMute" };
		Add<Exit>("Exit");
		SceneButton("Free_Coins_Btn", "Free_Coins_Scene");
		Add<Reset_All_Prefabs>("Reset_All_Prefabs");
		Add<Reset_Game>("Reset_Game");
		Text("CoinCount").AddComponent<Total_Coin_Display>();
	}

	static void PackSelection()
	{
		GameObject loading = Text("Loading_Txt"), locked = Text("Pack_Locked_Txt");
		// All five packs share one loading text and one locked text. For example, n = 1 makes
		// Pack_1 and Solve_Level_Count_1 only, while n = 2 also makes Lock_Img_2 and Color_Img_2,
		// so pack 1 has no lock or color image.
		for (int n = 1; n <= 5; n++)
		{
			Pack_Selection pack = Button("Pack_" + n).AddComponent<Pack_Selection>();
			pack.load_Txt = loading;
			pack.Pack_Is_Lock_Txt = locked;
			Text("Solve_Level_Count_" + n);
			if (n > 1)
			{
				Add<SpriteRenderer>("Lock_Img_" + n);
				Add<SpriteRenderer>("Color_Img_" + n);
			}
		}
		Add<Packwise_Solve_Level_Count>("Solve_Level_Counts");
		CoinCountAndBack();
	}

	static void LevelsSelection()
	{
		// Each of the twenty thumbs has its own Animator, info and loader. Tick_Mark_n is a
		// separate root, not a child of its thumb.
		for (int n = 1; n <= 20; n++)
		{
			GameObject thumb = Button("Level_Thumb_" + n);
			thumb.AddComponent<Animator>();
			thumb.AddComponent<Level_Thumb_Info>();
			thumb.AddComponent<Load_Level>();
			Add<SpriteRenderer>("Tick_Mark_" + n);
		}
		Text("Pack_Number_Display");
		Add<Load_Level_Thumb>("Level_Thumbs");
		Add<back_btn_pressed>("Back");
	}

	static void GamePlay()
	{
		// The bottom grid and the remove-letter hint share this prefab. Its child Text starts at
		// 0, and the tests count /Text lines to count blocks.
		GameObject block = Prefab("Block");
		block.AddComponent<Cell_Info>();
		block.AddComponent<On_Cell_Touch>();
		block.AddComponent<AudioSource>();
		block.AddComponent<Collider2D>();
		Text("Text", "0", block);
		GameObject holder = New("Grid_Holder");
		GameObject grids = New("Grids");
		// Both grid generators live on the one Grids object, and the bottom one also gets the
		// Level_Image Animator.
		Bottom_Grid_Generation bottom = grids.AddComponent<Bottom_Grid_Generation>();
		bottom.Block = block;
		bottom.Grid_Holder = holder;
		bottom.Level_Anim = Add<Animator>("Level_Image");
		Top_Grid_Generation top = grids.AddComponent<Top_Grid_Generation>();
		top.cell = Prefab("Answer_Cell");
		top.cell.AddComponent<SpriteRenderer>();
		top.Grid_Holder_Top = New("Grid_Holder_Top");
		top.Grid_Holder_Top_2 = New("Grid_Holder_Top_2");
		GameObject label = Text("Level_Number");
		// The label's Level_Selection is handed the label object itself.
		label.AddComponent<Level_Selection>().textLevelNumberDisplay = label;

		GameObject hintPanel = New("Hint_Panel");
		// The panel starts at x = 30, and the tests read it at x = 0 after Hint_Button is tapped
		// and at 30 again after a hint is used. Its position is set before the hint buttons are
		// parented, so they start at x = 30 with it.
		hintPanel.transform.position = new Vector3(30f, 0f, 0f);
		Hint_Button_MouseDown hint = Button("Hint_Button").AddComponent<Hint_Button_MouseDown>();
		hint.Hint_Panel = hintPanel;
		hint.StripAnim = Add<Animator>("Hint_Strip");
		GameObject answer = Text("Answer_Panel");
		// One Animator serves the need-more-coins message of all three hints.
		Animator needCoins = Add<Animator>("Need_Coin_Msg");
		Hint_Button_FillAnyLetter fill = Add<Hint_Button_FillAnyLetter>("Fill_Any_Letter", hintPanel);
		fill.Hint_Panel = hintPanel;
		fill.Answer_Panel = answer;
		fill.NeedMoreCoinMsg1_Anim = needCoins;
		Hint_Button_RemoveUnwantedLetter remove = Add<Hint_Button_RemoveUnwantedLetter>("Remove_Unwanted_Letter", hintPanel);
		remove.Hint_Panel = hintPanel;
		remove.Block = block;
		remove.Grid_Holder = holder;
		remove.NeedMoreCoinMsg2_Anim = needCoins;
		Hint_Button_RevealAnswer reveal = Add<Hint_Button_RevealAnswer>("Reveal_Answer", hintPanel);
		reveal.Hint_Panel = hintPanel;
		reveal.Answer_Panel = answer;
		reveal.NeedMoreCoinMsg3_Anim = needCoins;

		GameObject coinsPanel = New("Coins_Panel");
		Coins_Button_MouseDown coins = Add<Coins_Button_MouseDown>("Coins_Button");
		coins.Coins_Panel = coinsPanel;
		coins.Hint_Panel = hintPanel;
		coins.FreeCoin_Panel = New("FreeCoin_Panel");
		// CoinPack1 to CoinPack4 and the store example are children of Coins_Panel.
		for (int n = 1; n <= 4; n++)
		{
			GameObject pack = New("CoinPack" + n, coinsPanel);
			pack.AddComponent<CoinBuy>();
			pack.AddComponent<SpriteRenderer>();
		}
		Add<Example>("Store_Example", coinsPanel);

		// Show_Coin gets both the panel object and its Animator, which are one object. Next_Level
		// is a child of that panel.
		Animator success = Add<Animator>("Level_Success_Panel");
		Button("Next_Level", success.gameObject).AddComponent<Load_Next_Level>();
		Show_Coin showCoin = Add<Show_Coin>("Show_Coin");
		showCoin.CoinDisplay = Text("CoinDisplay");
		showCoin.Level_Success_Panel = success.gameObject;
		showCoin.Level_Success_Anim = success;
		GameObject wrong = Text("Wrong_Answer_Txt");
		// The wrong-answer text starts inactive, and WrongAnsMsgShow holds the reference.
		wrong.SetActive(false);
		Add<WrongAnsMsgShow>("Wrong_Answer_Msg").Wrongmsg = wrong;

		Animator rate = Add<Animator>("Rate_Panel");
		// The rate and cancel buttons are children of Rate_Panel, while Rate_Strip is a separate
		// root.
		Button("Rate-Us-&-Get-50-Coins", rate.gameObject).AddComponent<Rateus>().Rateus_Anim = Add<Animator>("Rate_Strip");
		Button("Rate_Cancel", rate.gameObject).AddComponent<Rate_Like_Cancel>();
		Show_Rate_Like_us_Panel rateBar = Add<Show_Rate_Like_us_Panel>("Rate_Bar");
		rateBar.Rateus_Panel = rate.gameObject;
		rateBar.Rateus_Panel1_Anim = rate;

		// Two buttons share the Share component.
		Button("Share_Img").AddComponent<Share>();
		Button("Ask_Button").AddComponent<Share>();
		// The Coin prefab stays out of the scene, and the tests count Coin(Clone) objects after a
		// level is solved.
		Button("Coin_Anim").AddComponent<soldavik_demo>().coins = Prefab("Coin");
		Add<soldavik_col>("Coin_Catcher");
		Add<back_btn_pressed>("Back");
	}

	static void AllLevelsCompleted()
	{
		SceneButton("Home_Btn", "Home_Scene");
		Add<back_btn_pressed>("Back");
	}

	static void FreeCoins()
	{
		// Made without Button, so this object has no AudioSource.
		GameObject video = New("Watch-Video-&-Get-50-Coins");
		video.AddComponent<SpriteRenderer>();
		video.AddComponent<Collider2D>();
		video.AddComponent<ShowVideoAd>().Unity_ad_Strip_Anim = Add<Animator>("No_Internet_Strip");
		// The tests read a countdown from this text after an ad is watched.
		Text("Ad_CountDown_Timer").AddComponent<Renderer>();
		GameObject likePanel = New("Likeus_Panel");
		// The like button is a child of Likeus_Panel and also holds a reference to that panel.
		Likeus like = Button("Like-Us-&-Get-50-Coins", likePanel).AddComponent<Likeus>();
		like.Likeus_Panel = likePanel;
		like.Likeus_Anim = Add<Animator>("Likeus_Strip");
		// This scene builds its own Rate-Us button and Rate_Strip, separate from the ones in
		// GamePlay.
		Button("Rate-Us-&-Get-50-Coins").AddComponent<Rateus>().Rateus_Anim = Add<Animator>("Rate_Strip");
		SceneButton("Share_And_Earn_Btn", "Share_And_Earn_Scene");
		GameObject referred = Button("Were_You_Referred_Btn");
		referred.AddComponent<SpriteRenderer>();
		referred.AddComponent<Were_You_Referred_Btn_Click>();
		Add<SpriteRenderer>("Were-You-Referred");
		CoinCountAndBack();
	}

	static void ShareAndEarn()
	{
		Text("Share_And_Earn_Txt");
		Button("Share_Code_Btn").AddComponent<Share_And_Earn>();
		Add<back_btn_pressed>("Back");
	}

	static void WereYouReferred()
	{
		Text("Were You Referred_Txt");
		GameObject field = Text("User_Entered_Text_Field");
		// Makes eleven keys, one per character: ten digits and b. Each is named Key_ plus its
		// character, shows that character and writes into the same field.
		foreach (char key in "0123456789b")
			Text("Key_" + key, key.ToString()).AddComponent<EditText>().editTextField = field;
		GameObject loader = New("Transparent_Loader_Panel");
		// The panel starts at y = 30 and holds the Loader as a child, read by the tests as
		// Transparent_Loader_Panel/Loader.
		loader.transform.position = new Vector3(0f, 30f, 0f);
		Add<Loader_Rotate>("Loader", loader);
		Animator noConnection = Add<Animator>("No_Connection_Strip"), invalid = Add<Animator>("Invalid_Code_Strip");
		// Ok_Btn and Cancel_Btn get the same component type and share both message Animators.
		foreach (string name in new[] { "Ok_Btn", "Cancel_Btn" })
		{
			Parse_Referral_System button = Button(name).AddComponent<Parse_Referral_System>();
			button.No_Connection = noConnection;
			button.Invalid_Code = invalid;
		}
		Add<back_btn_pressed>("Back");
	}
}

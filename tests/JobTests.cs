// One short test for each thing the game does, through the player's scenes, taps, back key and frames.
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Xunit;

/// <summary>
/// Each test opens a Game in a using block, so it is disposed at the end, and drives it with the
/// text commands passed to Do. Most start on the home screen the Game is already on, and some start
/// player A again or switch to B to check what was saved.
/// </summary>
public class JobTests
{
	[Fact]
	public void Splash_loads_home_after_three_seconds_and_keeps_the_screen_awake()
	{
		using Game g = new Game();
		// The Game begins already past the splash, so the test quits and starts player A again to
		// watch the splash from its start.
		g.Do("quit");
		g.Start("A");
		// The splash is still showing at 2.9 seconds, and 0.2 more (3.1 in all) must have loaded
		// Home_Scene. By then the Screen field read by reflection must be -1.
		g.Do("wait 2.9");
		Assert.Equal("scene Splash", g.Scene);
		Assert.Equal(-1, g.Program.GetType("UnityEngine.Screen").GetField("sleepTimeout").GetValue(null));
		g.Do("wait 0.2");
		Assert.Equal("scene Home_Scene", g.Scene);
	}

	[Fact]
	public void Buttons_load_their_scenes_and_show_the_pressed_image_while_held()
	{
		using Game g = new Game();
		g.Do("down Play_Button");
		Assert.NotNull(g.Line("Play_Button/Play_Button_Pressed"));
		g.Do("up Play_Button");
		Assert.Equal("scene Pack_Selection", g.Scene);
		Assert.Null(g.Line("Play_Button/Play_Button_Pressed"));
		g.Do("back", "tap Free_Coins_Btn");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
	}

	[Fact]
	public void Back_key_closes_the_hint_strip_then_the_rate_bar_then_walks_back_and_quits_on_home()
	{
		using Game g = new Game();
		// At level 4 the rate bar is also open. The first back closes only the hint strip and the
		// second closes the bar. After that, back walks Levels_Selection, Pack_Selection and
		// Home_Scene, then stops the game.
		g.Level(4);
		g.Do("tap Hint_Button", "back");
		Assert.Contains("PlayStripAnim:False", g.Line("Hint_Strip"));
		Assert.Contains("Rateus_Bar:True", g.Line("Rate_Panel"));
		g.Do("back");
		Assert.Contains("Rateus_Bar:False", g.Line("Rate_Panel"));
		g.Do("back");
		Assert.Equal("scene Levels_Selection", g.Scene);
		g.Do("back");
		Assert.Equal("scene Pack_Selection", g.Scene);
		g.Do("back");
		Assert.Equal("scene Home_Scene", g.Scene);
		g.Do("back");
		Assert.False(g.Running);
	}

	[Fact]
	public void Daily_free_coins_give_ten_coins_and_the_strip()
	{
		using Game g = new Game();
		// A fresh start credits 10 daily coins and shows the strip, which is gone after 2.5
		// seconds.
		Assert.Equal(10, g.Pref("coin_count"));
		Assert.Contains("Strip_Anim:True", g.Line("Daily_Coin_Strip"));
		g.Do("wait 2.5");
		Assert.Contains("Strip_Anim:False", g.Line("Daily_Coin_Strip"));
	}

	[Fact]
	public void Sound_off_is_remembered_across_starts()
	{
		using Game g = new Game();
		Assert.Contains("sprite=UnMute", g.Line("Sound_Btn"));
		g.Do("tap Sound_Btn");
		Assert.Contains("sprite=Mute", g.Line("Sound_Btn"));
		// Restart keeps the saved preferences, so the muted sprite returns and the listener volume
		// is 0.
		g.Restart();
		Assert.Contains("sprite=Mute", g.Line("Sound_Btn"));
		Assert.Equal(0f, g.Program.GetType("UnityEngine.AudioListener").GetField("volume").GetValue(null));
	}

	[Fact]
	public void Coin_balance_is_shown_as_dollar_and_count()
	{
		using Game g = new Game();
		// A saved 42 shows as $ 42 on the pack selection screen.
		g.SetPref("coin_count", 42);
		g.Do("tap Play_Button");
		Assert.Equal("$ 42", g.Text("CoinCount"));
	}

	[Fact]
	public void Pack_selection_locks_packs_and_counts_solved_levels()
	{
		using Game g = new Game();
		// Three solved levels in pack 1 show as 3/20. Pack 2 stays locked, with its lock image on
		// and its color image off, and its locked message is gone within one second.
		g.SetPref("Total_Successful_Level_Count_Pack_1", 3);
		g.Do("tap Play_Button");
		Assert.Equal("3/20", g.Text("Solve_Level_Count_1"));
		Assert.Contains("renderer=on", g.Line("Lock_Img_2"));
		Assert.Contains("renderer=off", g.Line("Color_Img_2"));
		g.Do("tap Pack_2");
		Assert.NotNull(g.Line("Pack_Locked_Txt"));
		g.Do("wait 1");
		Assert.Null(g.Line("Pack_Locked_Txt"));
		g.Do("tap Pack_1");
		Assert.Equal("scene Levels_Selection", g.Scene);
	}

	[Fact]
	public void Level_selection_ticks_solved_levels_and_opens_a_level()
	{
		using Game g = new Game();
		// Level_Lock_2 marks level 2 solved, so only tick mark 2 shows. Thumb 3, and the level
		// image after opening level 3, both show Level:2, one below the level number.
		g.SetPref("Level_Lock_2", 1);
		g.Do("tap Play_Button", "tap Pack_1");
		Assert.Equal("PACK-1", g.Text("Pack_Number_Display"));
		Assert.Contains("renderer=off", g.Line("Tick_Mark_1"));
		Assert.Contains("renderer=on", g.Line("Tick_Mark_2"));
		Assert.Contains("anim=Level:2", g.Line("Level_Thumb_3"));
		g.Do("tap Level_Thumb_3");
		Assert.Equal("LEVEL-3", g.Text("Level_Number"));
		Assert.Contains("anim=Level:2", g.Line("Level_Image"));
	}

	[Fact]
	public void Spelling_the_word_solves_the_level()
	{
		using Game g = new Game();
		g.Level(1);
		// Level 1 has 16 letter blocks and 4 answer cells, one per letter of FIAT. Solving it
		// raises the coins from 10 to 15 and sets the three counters to 1, and one second later
		// five Coin clones exist.
		Assert.Equal(16, g.Do("show").Split('\n').Count(line => line.Contains("/Text text=")));
		Assert.Equal(4, g.Do("show").Split('\n').Count(line => line.StartsWith("Grid_Holder_Top/Answer_Cell_No_")));
		g.Spell("FIAT");
		Assert.Contains("Level_Success:True", g.Line("Level_Success_Panel"));
		Assert.Equal("$ 15", g.Text("CoinDisplay"));
		Assert.Equal(1, g.Pref("Level_Lock_1"));
		Assert.Equal(1, g.Pref("Total_Successful_Level_Count"));
		Assert.Equal(1, g.Pref("Total_Successful_Level_Count_Pack_1"));
		g.Do("wait 1");
		Assert.Equal(5, g.Do("show").Split('\n').Count(line => line.StartsWith("Coin(Clone)")));
	}

	[Fact]
	public void Achievements_are_reported_at_ten_solved_levels_and_a_finished_pack()
	{
		using Game g = new Game();
		// Starting from 9 solved levels and 19 in pack 1, one more solve reaches 10 and 20, and
		// both achievements must be printed at 100.
		g.SetPref("Total_Successful_Level_Count", 9);
		g.SetPref("Total_Successful_Level_Count_Pack_1", 19);
		g.Level(1);
		g.Spell("FIAT");
		Assert.Contains("achievement ACHIEVEMENT_ID_GUESS_10_CARS 100", g.Printed);
		Assert.Contains("achievement ACHIEVEMENT_ID_SOLVE_PACK_1 100", g.Printed);
	}

	[Fact]
	public void A_solved_level_is_saved_to_the_cloud_user()
	{
		using Game g = new Game();
		g.Level(1);
		g.Spell("FIAT");
		// The solve is written to the cloud user's row as one level and 15 coins.
		Assert.Equal(1, (int)g.Row()["total_successful_level_count"]);
		Assert.Equal(15, (int)g.Row()["coin_count"]);
	}

	[Fact]
	public void Next_button_opens_the_next_level()
	{
		using Game g = new Game();
		g.Level(1);
		g.Spell("FIAT");
		g.Do("tap Next_Level");
		Assert.Equal("LEVEL-2", g.Text("Level_Number"));
		// Spelling ABARTH right after Next_Level shows that level 2 is playable, not only
		// labelled.
		g.Spell("ABARTH");
		Assert.Contains("Level_Success:True", g.Line("Level_Success_Panel"));
	}

	[Fact]
	public void Level_label_skips_to_the_next_level()
	{
		using Game g = new Game();
		g.Level(1);
		// Tapping the label skips to level 2 without solving, and the image then shows Level:1.
		g.Do("tap Level_Number");
		Assert.Equal("LEVEL-2", g.Text("Level_Number"));
		Assert.Contains("anim=Level:1", g.Line("Level_Image"));
	}

	[Fact]
	public void Hints_show_a_letter_remove_decoys_and_reveal_the_answer_for_coins()
	{
		using Game g = new Game();
		// Level 9's answer ASTON MARTIN has 11 letters. Filling a letter shows A and ten stars and
		// returns the panel to x = 30, removing decoys leaves 11 blocks, and revealing shows the
		// answer. The three hints cost 80 coins in all, so 100 becomes 20.
		g.SetPref("coin_count", 100);
		g.Level(9);
		g.Do("tap Hint_Button");
		Assert.StartsWith("Hint_Panel pos=(0,", g.Line("Hint_Panel"));
		Assert.Contains("PlayStripAnim:True", g.Line("Hint_Strip"));
		g.Do("tap Fill_Any_Letter");
		Assert.Equal("A**********", g.Text("Answer_Panel"));
		Assert.StartsWith("Hint_Panel pos=(30,", g.Line("Hint_Panel"));
		g.Do("tap Remove_Unwanted_Letter");
		Assert.Equal(11, g.Do("show").Split('\n').Count(line => line.Contains("/Text text=")));
		g.Do("tap Reveal_Answer");
		Assert.Equal("ASTON MARTIN", g.Text("Answer_Panel"));
		Assert.Equal(20, g.Pref("coin_count"));
		Assert.Equal(3, g.Pref("total_hint_used_count"));
	}

	[Fact]
	public void Coins_panel_opens_and_a_coin_pack_is_not_paid_by_the_store()
	{
		using Game g = new Game();
		g.Level(1);
		// The expected store text holds a literal backslash and n between items, not line breaks.
		// Tapping CoinPack1 ends with the pack not bought, so the balance stays at 10, and the
		// free coin panel sits at y = 30 while the coins panel is open.
		Assert.Equal("coin_packA 0.99\\ncoin_packB 1.99\\ncoin_packC 2.99\\ncoin_packD 3.99", g.Text("ExampleWindow"));
		g.Do("tap Coins_Button");
		Assert.StartsWith("Coins_Panel pos=(0,", g.Line("Coins_Panel"));
		Assert.StartsWith("FreeCoin_Panel pos=(0,30,", g.Line("FreeCoin_Panel"));
		Assert.Contains("coin_packA not bought", g.Do("tap CoinPack1"));
		Assert.Equal(10, g.Pref("coin_count"));
	}

	[Fact]
	public void Rate_us_opens_the_store_link_and_the_bar_stays_away_once_rated()
	{
		using Game g = new Game();
		// Level 4 shows the rate bar. Rating sets Rate to 1 and hides the bar, and it stays hidden
		// on level 10 after going back.
		g.Level(4);
		Assert.Contains("Rateus_Bar:True", g.Line("Rate_Panel"));
		Assert.Contains("open market://details?id=com.selratec.car_logos&hl=en", g.Do("tap Rate-Us-&-Get-50-Coins"));
		Assert.Contains("Rateus_Bar:False", g.Line("Rate_Panel"));
		Assert.Equal(1, g.Pref("Rate"));
		g.Do("back", "tap Level_Thumb_10");
		Assert.Contains("Rateus_Bar:False", g.Line("Rate_Panel"));
	}

	[Fact]
	public void Like_us_opens_the_page_and_adds_fifty_coins()
	{
		using Game g = new Game();
		g.Do("tap Free_Coins_Btn");
		// Liking adds 50 coins (10 to 60) and moves the like panel to y = -30.
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Sample+Puzzle+Studio", g.Do("tap Like-Us-&-Get-50-Coins"));
		Assert.Equal("$ 60", g.Text("CoinCount"));
		Assert.StartsWith("Likeus_Panel pos=(0,-30,", g.Line("Likeus_Panel"));
	}

	[Fact]
	public void Watching_a_video_adds_coins_and_disables_the_button_with_a_countdown()
	{
		using Game g = new Game();
		g.Do("tap Free_Coins_Btn");
		// With ADS_NO_FILL set, the tap shows no ad, pays nothing and leaves the button undimmed.
		// The variable is process-wide, so it is cleared before the next tap. That tap shows an
		// ad, pays 5 (10 to 15), dims the button and starts a 4:59 countdown, and a tap during the
		// countdown pays nothing.
		Environment.SetEnvironmentVariable("ADS_NO_FILL", "1");
		Assert.DoesNotContain("ad shown", g.Do("tap Watch-Video-&-Get-50-Coins"));
		Assert.Equal(10, g.Pref("coin_count"));
		Assert.DoesNotContain("color=", g.Line("Watch-Video-&-Get-50-Coins"));
		Environment.SetEnvironmentVariable("ADS_NO_FILL", null);
		Assert.Contains("ad shown", g.Do("tap Watch-Video-&-Get-50-Coins"));
		Assert.Equal(15, g.Pref("coin_count"));
		Assert.Contains("color=(0.5,0.5,0.5,0.25)", g.Line("Watch-Video-&-Get-50-Coins"));
		Assert.Equal("4:59", g.Text("Ad_CountDown_Timer"));
		Assert.DoesNotContain("ad shown", g.Do("tap Watch-Video-&-Get-50-Coins"));
		Assert.Equal(15, g.Pref("coin_count"));
	}

	[Fact]
	public void Share_writes_a_screenshot_and_sends_it()
	{
		using Game g = new Game();
		g.Level(1);
		// The share sends an image through a SEND intent. The path after the STREAM extra must lie
		// in player A's folder, and the file's first four bytes must equal the array.
		string said = g.Do("tap Share_Img");
		Assert.Contains("startActivity android.intent.action.SEND image/png", said);
		string png = said.Split("android.intent.extra.STREAM: file://")[1].Trim();
		Assert.Equal(Path.Combine(g.Folder, "A"), Path.GetDirectoryName(png));
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(png).Take(4));
	}

	[Fact]
	public void Share_and_earn_shows_the_referral_code_and_sends_the_share_text()
	{
		using Game g = new Game();
		// The code is read from player A's saved preferences first, then expected in both the
		// shown text and the sent message. The expected text holds literal backslash and n
		// characters.
		string code = (string)g.Call("UnityEngine.PlayerPrefs", "GetString", "my_referral_code");
		g.Do("tap Free_Coins_Btn", "tap Share_And_Earn_Btn");
		Assert.Contains("Referral Code - " + code + "\\n\\n\\n\\nReferral code used - 0\\nCoins earned through referral code - 0", g.Text("Share_And_Earn_Txt"));
		string said = g.Do("tap Share_Code_Btn");
		Assert.Contains("startActivity android.intent.action.SEND text/plain", said);
		Assert.Contains("android.intent.extra.TEXT: ", said);
		Assert.Contains("This is my referral code - " + code, said);
	}

	[Fact]
	public void First_start_creates_the_cloud_user_and_later_starts_pay_for_new_uses_of_its_code()
	{
		using Game g = new Game();
		JsonNode row = g.Row();
		Assert.Equal((string)g.Call("UnityEngine.PlayerPrefs", "GetString", "my_referral_code"), (string)row["my_referral_code"]);
		Assert.Equal(0, (int)row["referral_used_count"]);
		string backend = Path.Combine(g.Folder, "backend.json");
		// This text edit only matches the key with this exact spacing. Raising the used count from
		// 0 to 2 pays 100 coins per use on the next start (10 + 2 × 100 = 210), and a second
		// restart pays nothing more.
		File.WriteAllText(backend, File.ReadAllText(backend).Replace("\"referral_used_count\": 0", "\"referral_used_count\": 2"));
		g.Restart();
		Assert.Equal(210, g.Pref("coin_count"));
		g.Restart();
		Assert.Equal(210, g.Pref("coin_count"));
		// After player A's folder is deleted and the game started again, waiting 3.2 seconds past
		// the splash must bring the same code back from the cloud row and set the user name and
		// device text.
		g.Do("quit");
		Directory.Delete(Path.Combine(g.Folder, "A"), true);
		g.Start("A");
		g.Do("wait 3.2");
		Assert.Equal((string)row["my_referral_code"], (string)g.Call("UnityEngine.PlayerPrefs", "GetString", "my_referral_code"));
		Assert.Equal("imei-A", (string)g.Call("UnityEngine.PlayerPrefs", "GetString", "user_name"));
		Assert.EndsWith("updating : " + row["my_referral_code"], g.Text("Parse_User/Device_Txt"));
	}

	[Fact]
	public void A_friends_referral_code_gives_a_hundred_coins_once()
	{
		using Game g = new Game();
		// Player B types A's code plus an extra 9, which the field does not keep, then taps b and
		// the code's eighth character before Ok. That pays B 100 coins (10 to 110), hides both
		// referral images and leaves the button inert. A's row counts one use, and A's next start
		// pays A 100 as well.
		string codeA = (string)g.Row("A")["my_referral_code"];
		g.Restart("B");
		g.Do("tap Free_Coins_Btn", "tap Were_You_Referred_Btn");
		foreach (char digit in codeA + "9")
			g.Do("tap Key_" + digit);
		Assert.Equal(codeA, g.Text("User_Entered_Text_Field"));
		g.Do("tap Key_b", "tap Key_" + codeA[7], "tap Ok_Btn");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
		Assert.Equal("$ 110", g.Text("CoinCount"));
		Assert.Contains("renderer=off", g.Line("Were_You_Referred_Btn"));
		Assert.Contains("renderer=off", g.Line("Were-You-Referred"));
		g.Do("tap Were_You_Referred_Btn");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
		Assert.Equal(1, (int)g.Row("A")["referral_used_count"]);
		g.Restart("A");
		Assert.Equal(110, g.Pref("coin_count"));
	}

	[Fact]
	public void Reset_deletes_all_saved_data()
	{
		using Game g = new Game();
		// Reset_All_Prefabs wipes the saved prefs, leaving a $ 0 balance and an empty referral
		// code. Reset_Game then returns to Home_Scene with Max_Level_Reached at 0 and a balance of
		// 10 again.
		g.Do("tap Reset_All_Prefabs");
		Assert.Equal("$ 0", g.Text("CoinCount"));
		Assert.Equal("", (string)g.Call("UnityEngine.PlayerPrefs", "GetString", "my_referral_code"));
		g.Do("tap Reset_Game");
		Assert.Equal("scene Home_Scene", g.Scene);
		Assert.Equal(0, g.Pref("Max_Level_Reached"));
		Assert.Equal("$ 10", g.Text("CoinCount"));
	}

	[Fact]
	public void Loader_spins()
	{
		using Game g = new Game();
		// Half a second after the referral scene opens, the loader's z rotation must start with a
		// non-zero digit.
		g.Do("tap Free_Coins_Btn", "tap Were_You_Referred_Btn", "wait 0.5");
		Assert.Matches("rot=\\(0,0,[1-9]", g.Line("Transparent_Loader_Panel/Loader"));
	}

	[Fact]
	public void Coin_catcher_destroys_what_touches_it()
	{
		using Game g = new Game();
		g.Level(1);
		Type gameObject = g.Program.GetType("UnityEngine.GameObject");
		// One object arrives in a Collision's gameObject field and another as a Collider
		// component, covering both entry messages. The 0.1 second wait lets destruction take
		// effect before both are checked gone.
		object catcher = g.Component(g.Call("UnityEngine.GameObject", "Find", "Coin_Catcher"), "soldavik_col");
		object collision = Activator.CreateInstance(g.Program.GetType("UnityEngine.Collision"));
		collision.GetType().GetField("gameObject").SetValue(collision, Activator.CreateInstance(gameObject, "Falling_Coin"));
		object trigger = g.Component(Activator.CreateInstance(gameObject, "Falling_Coin_2"), "UnityEngine.Collider", true);
		Assert.NotNull(g.Line("Falling_Coin"));
		g.Call("UnityEngine.Engine", "Send", catcher, "OnCollisionEnter", new object[] { collision });
		g.Call("UnityEngine.Engine", "Send", catcher, "OnTriggerEnter", new object[] { trigger });
		g.Do("wait 0.1");
		Assert.Null(g.Line("Falling_Coin"));
		Assert.Null(g.Line("Falling_Coin_2"));
	}
}

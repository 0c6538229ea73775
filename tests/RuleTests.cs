// Tests of the rules, branches and error paths that the jobs rest on, grouped by script.
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Each pack from 2 to 5 is checked at one solved level below its threshold and at the threshold
/// itself. This covers both sides of every unlock rule.
/// </summary>
public class PackSelectionTests
{
	[Fact]
	public void Each_pack_opens_at_its_threshold_and_not_one_level_below()
	{
		using Game g = new Game();
		// thresholds[n] belongs to pack n+2. For example, with n=0, 14 solved levels must leave
		// Pack_2 locked, and 15 must open it.
		int[] thresholds = { 15, 30, 45, 60 };
		for (int n = 0; n < 4; n++)
			foreach (int solved in new[] { thresholds[n] - 1, thresholds[n] })
			{
				g.SetPref("Total_Successful_Level_Count", solved);
				g.Do("tap Play_Button");
				// A pack counts as open only when the count equals its threshold exactly. The
				// count one below must keep the lock image on and the colour image off.
				bool open = solved == thresholds[n];
				Assert.Contains(open ? "renderer=off" : "renderer=on", g.Line("Lock_Img_" + (n + 2)));
				Assert.Contains(open ? "renderer=on" : "renderer=off", g.Line("Color_Img_" + (n + 2)));
				// A tap on a locked pack must leave the scene on Pack_Selection. A tap on an open
				// pack must move to Levels_Selection and label it with that pack's number.
				g.Do("tap Pack_" + (n + 2));
				Assert.Equal(open ? "scene Levels_Selection" : "scene Pack_Selection", g.Scene);
				if (open)
					Assert.Equal("PACK-" + (n + 2), g.Text("Pack_Number_Display"));
				// When the pack opened, the first back returns to Pack_Selection. When it stayed
				// locked, a short wait takes its place. Either way, one final back leaves
				// Pack_Selection, so every iteration's tap on Play_Button starts from the same
				// scene.
				g.Do(open ? "back" : "wait 0.1", "back");
			}
	}
}

public class GridTests
{
	[Fact]
	public void A_split_word_gets_two_answer_rows()
	{
		using Game g = new Game();
		g.Level(5);
		string[] show = g.Do("show").Split('\n');
		// MERCEDESBENZ has 12 letters, and they are split into 8 cells on the top row and 4 on the
		// second row.
		Assert.Equal(8, show.Count(line => line.StartsWith("Grid_Holder_Top/Answer_Cell_No_")));
		Assert.Equal(4, show.Count(line => line.StartsWith("Grid_Holder_Top_2/Answer_Cell_No_")));
		g.Spell("MERCEDESBENZ");
		Assert.Contains("Level_Success:True", g.Line("Level_Success_Panel"));
	}

	[Fact]
	public void A_tile_sent_back_frees_its_slot_for_the_next_tile()
	{
		using Game g = new Game();
		g.Level(1);
		string home = g.Line("Grid_Holder/Given_Cell_0");
		g.Do("tap Given_Cell_0");
		// A tapped tile moves to the first answer slot at x=-2.45, y=-1. When tapped again it goes
		// back to its starting line, and the next tile takes that same slot.
		Assert.StartsWith("Grid_Holder/Given_Cell_0 pos=(-2.45,-1,", g.Line("Grid_Holder/Given_Cell_0"));
		g.Do("tap Given_Cell_0");
		Assert.Equal(home, g.Line("Grid_Holder/Given_Cell_0"));
		g.Do("tap Given_Cell_1");
		Assert.StartsWith("Grid_Holder/Given_Cell_1 pos=(-2.45,-1,", g.Line("Grid_Holder/Given_Cell_1"));
	}

	[Fact]
	public void A_wrong_word_shows_the_message_and_counts_nothing()
	{
		using Game g = new Game();
		g.Level(1);
		g.Spell("FITA");
		Assert.NotNull(g.Line("Wrong_Answer_Txt"));
		Assert.Contains("Level_Success:False", g.Line("Level_Success_Panel"));
		// A wrong spelling must leave the solved count at zero. The message must be gone once 1.2
		// seconds have passed.
		Assert.Equal(0, g.Pref("Total_Successful_Level_Count"));
		g.Do("wait 1.2");
		Assert.Null(g.Line("Wrong_Answer_Txt"));
	}

	[Fact]
	public void A_level_solved_again_adds_no_coins_and_counts_once()
	{
		using Game g = new Game();
		g.Level(1);
		g.Spell("FIAT");
		// Going back and tapping the thumbnail of level 1 replays a level that is already solved.
		g.Do("back", "tap Level_Thumb_1");
		g.Spell("FIAT");
		Assert.Contains("Level_Success:True", g.Line("Level_Success_Panel"));
		// The count starts at 10, so 15 means only the first solve paid 5 coins. The solved count
		// also stays at 1.
		Assert.Equal(15, g.Pref("coin_count"));
		Assert.Equal(1, g.Pref("Total_Successful_Level_Count"));
	}
}

public class LevelNavigationTests
{
	[Fact]
	public void Next_at_the_end_of_a_pack_opens_the_next_pack_only_when_it_is_unlocked()
	{
		using Game g = new Game();
		// With 14 solved, pack 2 is still locked. Next on level 20, the last of pack 1, must
		// therefore return to pack 1's level list instead of opening level 21.
		g.SetPref("Total_Successful_Level_Count", 14);
		g.Level(20);
		g.Do("tap Next_Level");
		Assert.Equal("scene Levels_Selection", g.Scene);
		Assert.Equal("PACK-1", g.Text("Pack_Number_Display"));
		// Raising the count to 15 unlocks pack 2. Next then opens LEVEL-21, and back shows PACK-2.
		g.SetPref("Total_Successful_Level_Count", 15);
		g.Do("tap Level_Thumb_20", "tap Next_Level");
		Assert.Equal("LEVEL-21", g.Text("Level_Number"));
		g.Do("back");
		Assert.Equal("PACK-2", g.Text("Pack_Number_Display"));
	}

	[Fact]
	public void After_the_last_level_next_shows_all_levels_completed_and_the_label_wraps()
	{
		using Game g = new Game();
		g.SetPref("Total_Successful_Level_Count", 60);
		// 60 solved opens pack 5. LEVEL-100 is asserted as the twentieth level of that pack, and
		// tapping the label must wrap it to LEVEL-1.
		g.Level(20, 5);
		Assert.Equal("LEVEL-100", g.Text("Level_Number"));
		g.Do("tap Level_Number");
		Assert.Equal("LEVEL-1", g.Text("Level_Number"));
		g.Do("back", "tap Level_Thumb_20", "tap Next_Level");
		Assert.Equal("scene All_Levels_Completed", g.Scene);
		g.Do("tap Home_Btn");
		Assert.Equal("scene Home_Scene", g.Scene);
	}

	[Fact]
	public void Back_key_in_the_coin_scenes_leads_to_free_coins_then_home()
	{
		using Game g = new Game();
		// Back from Share_And_Earn and from Were_You_Referred must both land on Free_Coins_Scene.
		// Only a further back reaches Home_Scene.
		g.Do("tap Free_Coins_Btn", "tap Share_And_Earn_Btn", "back");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
		g.Do("tap Were_You_Referred_Btn", "back");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
		g.Do("back");
		Assert.Equal("scene Home_Scene", g.Scene);
	}
}

public class HintTests
{
	[Fact]
	public void A_hint_with_too_few_coins_shows_the_message_and_charges_nothing()
	{
		using Game g = new Game();
		// The player holds 49 coins, and the hint must neither open Answer_Panel nor change that
		// count.
		g.SetPref("coin_count", 49);
		g.Level(1);
		g.Do("tap Reveal_Answer");
		Assert.Contains("Need_Coin_Msg3:True", g.Line("Need_Coin_Msg"));
		Assert.Null(g.Line("Answer_Panel"));
		Assert.Equal(49, g.Pref("coin_count"));
		// The need-coins message must hide itself once 1.7 seconds have passed.
		g.Do("wait 1.7");
		Assert.Contains("Need_Coin_Msg3:False", g.Line("Need_Coin_Msg"));
	}
}

public class CoinStoreTests
{
	[Fact]
	public void A_paid_coin_pack_gives_a_hundred_coins_per_pack_number()
	{
		using Game g = new Game();
		g.Level(1);
		// Packs are bought in order, so the coin count is cumulative. After pack n it is 10 plus
		// 100·(1+…+n), which gives 110, 310, 610 and 1010.
		for (int n = 1; n <= 4; n++)
		{
			g.Do("tap CoinPack" + n);
			// The purchase event is fetched by reflection as the static delegate field
			// OnItemPurchased. It is then fired by hand with a null item and a string argument.
			Delegate purchased = (Delegate)g.Program.GetType("Soomla.Store.StoreEvents").GetField("OnItemPurchased").GetValue(null);
			purchased.DynamicInvoke(null, "okokokok");
			Assert.Equal(10 + 100 * n * (n + 1) / 2, g.Pref("coin_count"));
		}
	}
}

public class DailyCoinTests
{
	[Fact]
	public void Daily_coins_come_once_a_calendar_day()
	{
		using Game g = new Game();
		// A restart on the same calendar day keeps the starting 10 coins.
		g.Restart();
		Assert.Equal(10, g.Pref("coin_count"));
		// Setting the last-played day to yesterday makes the next restart pay the daily bonus,
		// taking the count from 10 to 20.
		g.SetPref("Last_Time_Game_Played_Day_String", DateTime.Today.AddDays(-1).ToString());
		g.Restart();
		Assert.Equal(20, g.Pref("coin_count"));
	}
}

public class NoNetworkTests
{
	[Fact]
	public void Like_rate_and_video_show_the_strip_and_give_nothing_without_network()
	{
		using Game g = new Game();
		g.Do("tap Free_Coins_Btn");
		// DEVICE_OFFLINE is set as a process environment variable before the three taps.
		Environment.SetEnvironmentVariable("DEVICE_OFFLINE", "1");
		string said = g.Do("tap Like-Us-&-Get-50-Coins", "tap Rate-Us-&-Get-50-Coins", "tap Watch-Video-&-Get-50-Coins");
		// Without network none of the three buttons may produce output. Each must instead show its
		// strip, and neither the coins nor Rate may change.
		Assert.Equal("", said);
		Assert.Contains("Likeus_Anim_Play:True", g.Line("Likeus_Strip"));
		Assert.Contains("Rate_Strip_Anim:True", g.Line("Rate_Strip"));
		Assert.Contains("Unity_ad_Strip:True", g.Line("No_Internet_Strip"));
		Assert.Equal(10, g.Pref("coin_count"));
		Assert.Equal(0, g.Pref("Rate"));
	}
}

public class RateBarTests
{
	[Fact]
	public void Rate_bar_cancel_closes_it()
	{
		using Game g = new Game();
		g.Level(10);
		// Reaching level 10 shows the rate bar. Cancel must hide it without setting Rate.
		Assert.Contains("Rateus_Bar:True", g.Line("Rate_Panel"));
		g.Do("tap Rate_Cancel");
		Assert.Contains("Rateus_Bar:False", g.Line("Rate_Panel"));
		Assert.Equal(0, g.Pref("Rate"));
	}
}

public class VideoTests
{
	[Fact]
	public void The_countdown_runs_five_minutes_then_the_button_works_again()
	{
		using Game g = new Game();
		g.Do("tap Free_Coins_Btn", "tap Watch-Video-&-Get-50-Coins", "wait 65");
		// The timer must still read 3:54 after leaving the scene and coming back, so the countdown
		// outlives Free_Coins_Scene.
		Assert.Equal("3:54", g.Text("Ad_CountDown_Timer"));
		Assert.Contains("renderer=on", g.Line("Ad_CountDown_Timer"));
		g.Do("back", "tap Free_Coins_Btn");
		Assert.Equal("3:54", g.Text("Ad_CountDown_Timer"));
		// 65 plus 236 seconds passes the five minutes. The timer must then be hidden, the button
		// must lose its dimming colour, and a new ad must show.
		g.Do("wait 236");
		Assert.Contains("renderer=off", g.Line("Ad_CountDown_Timer"));
		Assert.DoesNotContain("color=", g.Line("Watch-Video-&-Get-50-Coins"));
		Assert.Contains("ad shown", g.Do("tap Watch-Video-&-Get-50-Coins"));
		Assert.Equal(20, g.Pref("coin_count"));
	}
}

public class ReferralTests
{
	/// <summary>
	/// The keypad Game is returned undisposed, and the calling test's using statement disposes it.
	/// </summary>
	static Game AtKeypad()
	{
		Game g = new Game();
		g.Do("tap Free_Coins_Btn", "tap Were_You_Referred_Btn");
		return g;
	}

	static void Enter(Game g, string code)
	{
		// Each digit is tapped as its own key, and Ok submits the code. An empty code taps only
		// Ok.
		foreach (char digit in code)
			g.Do("tap Key_" + digit);
		g.Do("tap Ok_Btn");
	}

	[Fact]
	public void The_players_own_code_is_invalid()
	{
		using Game g = AtKeypad();
		// The code is read from the player's own row, and entering it must leave
		// referral_used_count at 0 and pay nothing.
		Enter(g, (string)g.Row()["my_referral_code"]);
		Assert.Contains("Unity_ad_Strip:True", g.Line("Invalid_Code_Strip"));
		Assert.Equal(0, (int)g.Row()["referral_used_count"]);
		Assert.Equal(10, g.Pref("coin_count"));
	}

	[Fact]
	public void An_unknown_code_is_invalid()
	{
		using Game g = AtKeypad();
		Enter(g, "12345");
		Assert.Equal("scene Were_You_Referred_Scene", g.Scene);
		Assert.Contains("Unity_ad_Strip:True", g.Line("Invalid_Code_Strip"));
		// After the lookup of an unknown code, the loader must be back at (0,30) while the scene
		// stays on the keypad.
		Assert.StartsWith("Transparent_Loader_Panel pos=(0,30,", g.Line("Transparent_Loader_Panel"));
		Assert.Equal(10, g.Pref("coin_count"));
	}

	[Fact]
	public void An_empty_field_does_nothing_and_cancel_returns()
	{
		using Game g = AtKeypad();
		Enter(g, "");
		Assert.Contains("Unity_ad_Strip:False", g.Line("Invalid_Code_Strip"));
		Assert.Equal("scene Were_You_Referred_Scene", g.Scene);
		g.Do("tap Cancel_Btn");
		Assert.Equal("scene Free_Coins_Scene", g.Scene);
	}

	[Fact]
	public void A_failed_cloud_call_hides_the_loader_and_shows_the_no_connection_strip()
	{
		using Game g = AtKeypad();
		// Writing a lone "{" to backend.json makes the cloud call fail. The loader must then
		// return to (0,30) and the no-connection strip must show.
		File.WriteAllText(Path.Combine(g.Folder, "backend.json"), "{");
		Enter(g, "12345");
		Assert.StartsWith("Transparent_Loader_Panel pos=(0,30,", g.Line("Transparent_Loader_Panel"));
		Assert.Contains("Unity_ad_Strip:True", g.Line("No_Connection_Strip"));
		Assert.Equal(10, g.Pref("coin_count"));
	}

	[Fact]
	public void Without_network_ok_shows_the_no_connection_strip()
	{
		using Game g = AtKeypad();
		// Offline, Ok must show only the no-connection strip and never the invalid-code strip.
		Environment.SetEnvironmentVariable("DEVICE_OFFLINE", "1");
		Enter(g, "12345");
		Assert.Contains("Unity_ad_Strip:True", g.Line("No_Connection_Strip"));
		Assert.Contains("Unity_ad_Strip:False", g.Line("Invalid_Code_Strip"));
	}
}

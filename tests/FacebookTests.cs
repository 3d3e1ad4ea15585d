/*
 * Signs test users in through the Facebook buttons in Extras and the store. It then checks what
 * the game saved in PlayerPrefs, what it printed, which Graph calls Prime31.Facebook recorded, and
 * what the scores server answers over HTTP. Every session passes its own --user id, from 7001 up,
 * because all tests share one ServersFixture and so one server whose stored users outlive a
 * session. Runs are ended early with the debug key d so that posting a highscore can be checked,
 * and a start without --web shows the score staying unposted.
 */
using System;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

/// <summary>Facebook sign-in (the local test user of the sign-in stand-in) and the scores server stand-in.</summary>
public class FacebookTests : IClassFixture<ServersFixture>
{
	/// <summary>
	/// Shared by every test in the class through the fixture; its Url is both where --web points
	/// the game and the base of Get.
	/// </summary>
	readonly WebServers servers;

	public FacebookTests(ServersFixture fixture) { servers = fixture.Servers; }

	/// <summary>
	/// Blocks on Result so a test can assert on the server's answer at once; the path is appended
	/// to Url as it stands.
	/// </summary>
	string Get(string path) { return new HttpClient().GetStringAsync(servers.Url + path).Result; }

	static void Tap(Session s, params string[] paths)
	{
		// One second after each tap gives the opened panel or scene time to appear before the next
		// path is looked up.
		foreach (string p in paths) s.Type("tap " + p, "wait 1");
	}

	[Fact]
	public void SignInFromExtrasOrTheStoreSavesTheUserWithPublishPermissions()
	{
		using Session extras = new Session().Start("--web", servers.Url, "--user", "7001");
		extras.Type("wait 6");
		Tap(extras, "Menu/Home/Buttons/Extras/ExtrasButton", "Extras/Facebook/Button");
		extras.Type("wait 1");
		// A successful sign-in stores the --user id as FacebookUserId and grants both publish
		// flags.
		Assert.Equal("7001", PlayerPrefs.GetString("FacebookUserId"));
		Assert.True(GameControl.HasFacebookPublishPermission && GameControl.HasFacebookPublishActions);

		using Session store = new Session().Seed("TotalCoins", 100).Start("--web", servers.Url, "--user", "7002");
		store.Type("wait 6", "tap Menu/Home/Buttons/Store/StoreButton", "wait 5");
		Tap(store, "Store/AndroidCloset/FreeCoins/Facebook/Button");
		store.Type("wait 1");
		Assert.Equal("7002", PlayerPrefs.GetString("FacebookUserId"));
		Assert.Equal(100 + 1500, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void AFailedSignInLeavesTheButtonUnpressed()
	{
		using Session s = new Session().Start("--web", servers.Url, "--no-user");
		s.Type("wait 6");
		Tap(s, "Menu/Home/Buttons/Extras/ExtrasButton", "Extras/Facebook/Button");
		// With --no-user no id is saved, no publish actions are granted, and the button's sprites
		// are left in their unpressed state.
		Assert.Equal("", PlayerPrefs.GetString("FacebookUserId"));
		Assert.False(GameControl.HasFacebookPublishActions);
		Assert.False(Engine.FindByPath("Extras/Facebook/Button").renderer.enabled);
		Assert.True(Engine.FindByPath("Extras/Facebook/Glossy").renderer.enabled);
	}

	[Fact]
	public void ANewPlayerIsAddedToTheScoresServerOnce()
	{
		using Session first = new Session().Seed("RoyalHighScore", 900).Seed("ChinaHighScore", 300).Start("--web", servers.Url, "--user", "7003");
		first.Type("wait 6");
		Assert.Equal("newUser", Get("score/validateUser.php?facebook_id=7003"));
		// Type returns what the session printed during these commands.
		string printed = first.Type("tap Menu/Home/Buttons/Extras/ExtrasButton", "wait 1", "tap Extras/Facebook/Button", "wait 2");
		Assert.Contains("Facebook New User", printed);
		// The update carries the seeded RoyalHighScore, 900, under stage royal, with the token
		// masked in the printed URL.
		Assert.Contains("https://www.scores-server.example/score/updateScores.php?facebook_id=7003&stage=royal&score=900&token=***", printed);
		Assert.Equal("activeUser", Get("score/validateUser.php?facebook_id=7003"));
		Assert.Equal("900", Get("score/getScores.php?facebook_id=7003&stage=royal"));
		Assert.Equal("300", Get("score/getScores.php?facebook_id=7003&stage=dragons"));

		using Session again = new Session().Seed("RoyalHighScore", 100).Start("--web", servers.Url, "--user", "7003");
		again.Type("wait 6");
		printed = again.Type("tap Menu/Home/Buttons/Extras/ExtrasButton", "wait 1", "tap Extras/Facebook/Button", "wait 2");
		Assert.Contains("Facebook Active User", printed);
		Assert.DoesNotContain("Insert User In Database", printed);
		Assert.Equal("900", Get("score/getScores.php?facebook_id=7003&stage=royal"));
	}

	/// <summary>Signs the test user in from Extras, then plays a Royal Castle run (with these stored values) to its end.</summary>
	static void SignInAndPlay(Session s, params (string key, int value)[] stored)
	{
		s.Type("wait 6");
		// The third tap on the Extras button closes Extras again so that Play can be tapped.
		Tap(s, "Menu/Home/Buttons/Extras/ExtrasButton", "Extras/Facebook/Button", "Menu/Home/Buttons/Extras/ExtrasButton");
		Assert.True(GameControl.HasFacebookPublishActions && GameControl.HasFacebookPublishPermission);
		foreach ((string key, int value) in stored) PlayerPrefs.SetInt(key, value);
		// Five seconds pass through the Loader into the run, eight more let it cover ground, d
		// ends it, and three more let the game-over work post the score.
		s.Type("tap Menu/Home/Buttons/Play/PlayButton", "wait 1", "tap Menu/SelectStage/RoyalCastlePostal/ButtonPlay", "wait 5", "wait 8", "key d", "wait 3");
		Assert.True(GameControl.gameFinished);
	}

	[Fact]
	public void AfterARunANewHighscoreIsPostedToFacebookAndTheScoresServer()
	{
		using Session s = new Session().Seed("StoryRoyal", 1).Start("--web", servers.Url, "--user", "7004", "--seed", "1");
		SignInAndPlay(s);
		int best = PlayerPrefs.GetInt("RoyalHighScore");
		Assert.True(best > 0);
		// The Graph call carries the same best score that PlayerPrefs now holds.
		Assert.Contains("POST /7004/scores access_token=local-app-token&score=" + best, Prime31.Facebook.GraphCalls);
		Assert.Equal(best.ToString(), Get("score/getScores.php?facebook_id=7004&stage=royal"));
		Assert.Equal(0, PlayerPrefs.GetInt("UpdateFacebookScore"));

		using Session offline = new Session().Seed("StoryRoyal", 1).Start("--user", "7005", "--seed", "1");
		SignInAndPlay(offline);
		Assert.DoesNotContain(Prime31.Facebook.GraphCalls, c => c.Contains("/scores"));
		// Without --web no /scores call is made, and UpdateFacebookScore is left at 1 rather than
		// cleared to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("UpdateFacebookScore"));
	}

	[Fact]
	public void OpenGraphActionsOfCostumesAndMultipliersReachFacebook()
	{
		using Session s = new Session().Seed("StoryRoyal", 1).Seed("TotalCoins", 10000).Start("--web", servers.Url, "--user", "7006", "--seed", "1");
		s.Type("wait 6");
		Tap(s, "Menu/Home/Buttons/Extras/ExtrasButton", "Extras/Facebook/Button", "Menu/Home/Buttons/Extras/ExtrasButton", "Menu/Home/Buttons/Store/StoreButton");
		s.Type("wait 5");
		Tap(s, "Store/AndroidCloset/Customs/1Squirrel/Button");
		Assert.Contains("POST /me/skyhero:wear costume=http://www.arcade.example/costume/squirrel.html", Prime31.Facebook.GraphCalls);

		s.Type("tap Store/ButtonBack", "wait 6");
		// Missions 1 and 2 stored as done let this run finish the first set, which raises the
		// multiplier and posts the reach action.
		SignInAndPlay(s, ("MissionRoyal01", 2), ("MissionRoyal02", 2), ("TotalPlays", 2));
		// The multiplier rises on the game-over screen some time after the run ends, so this polls
		// for up to ten seconds in tenths.
		for (int i = 0; i < 100 && PlayerPrefs.GetInt("Multiplier") < 2; i++) s.Type("wait 0.1");
		Assert.Contains("POST /me/skyhero:reach multiplier=http://www.arcade.example/multiplier/multiplier.html", Prime31.Facebook.GraphCalls);
	}
}

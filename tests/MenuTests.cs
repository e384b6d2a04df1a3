/*
 * Checks the menu flow: Play Games sign-in, rewarded-video setup, Escape quitting, the stats board
 * and title in both languages, and fade-then-load scene changes. It also checks the link buttons
 * and leaderboard posting. Stubbed static state on PlayGamesPlatform and Appodeal is read and
 * reset directly between steps.
 */
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Start {
	[Fact]
	public void MenuStartSignsInLoadsAdsAndEscapeQuits() {
		bool quit = false;
		// The flag records whether the application's quitting event fired.
		Application.quitting += () => quit = true;
		Play("Menu");
		// Loading the menu makes PlayGamesPlatform the active social platform, signs in, loads a
		// rewarded video, disables one ad network and turns off the location permission check.
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.True(Social.localUser.authenticated);
		Assert.True(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO));
		Assert.Contains("yandex", Appodeal.disabledNetworks);
		Assert.False(Appodeal.locationPermissionCheck);
		Play(null, "key Escape");
		Assert.True(quit);
		quit = false;
		// Escape also quits from the game scene.
		Play("MainScene", "key Escape");
		Assert.True(quit);
	}

	[Fact]
	public void BoardShowsTheStatsInEnglishOrRussian() {
		PlayerPrefs.SetInt("JumpsCount", 7);
		PlayerPrefs.SetInt("DeathsCount", 2);
		PlayerPrefs.SetFloat("HighestClimb", 12.34f);
		PlayerPrefs.SetFloat("TotalClimb", 20);
		Play("Menu");
		// Heights are shown with one decimal: 12.34 becomes "12.3m" and 20 becomes "20.0m".
		Assert.Equal(new[] { "Jumps: 7", "Deaths: 2", "Highest Climb: 12.3m", "Total Climb: 20.0m" },
			new[] { Text("Jumps"), Text("Deaths"), Text("HighestClimb"), Text("TotalClimb") });
		Application.systemLanguage = SystemLanguage.Russian;
		Play("Menu");
		Assert.Equal(new[] { "Прьжки: 7", "Смерти: 2", "Лучшая вьсота: 12.3м", "Всего пройдено: 20.0м" },
			new[] { Text("Jumps"), Text("Deaths"), Text("HighestClimb"), Text("TotalClimb") });
	}

	[Fact]
	public void TitleIsEnglishOrRussian() {
		Play("Menu");
		var title = Find("Title").GetComponent<StringTranslation>();
		Assert.Equal(title.stringEN, Text("Title"));
		Application.systemLanguage = SystemLanguage.Russian;
		Play("Menu");
		Assert.Equal(title.stringRU, Text("Title"));
	}

	[Fact]
	public void PlayFadesThenShowsTheTutorialOnceAndHomeGoesBack() {
		// The fade starts at once, but the scene change happens only between 0.1 and 0.2 s after
		// the click.
		Play("Menu", "click PlayButton PreLoad", "wait 0.1");
		Assert.Contains("Fade animator: FadeIn", Printed);
		Assert.Equal("Menu", Scene);
		Play(null, "wait 0.1");
		Assert.Equal("Tutorial", Scene);
		// The first Play leads to the tutorial and stores Tutorial 1; the later PlayButton click
		// goes straight to MainScene.
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		Play(null, "click ContinueButton PreLoad", "wait 0.2");
		Assert.Equal("MainScene", Scene);
		Play(null, "click HomeButton PreLoad2", "wait 0.2");
		Assert.Equal("Menu", Scene);
		Play(null, "click PlayButton PreLoad", "wait 0.2");
		Assert.Equal("MainScene", Scene);
	}

	[Fact]
	public void RateAndDiscordOpenTheirPages() {
		Play("Menu", "click RateButton RateUs", "click DiscordButton Show");
		Assert.Contains("Opens URL market://details?id=com.melrivia.cc", Printed);
		Assert.Contains("Opens URL https://discord.gg/exampleinvite", Printed);
	}

	[Fact]
	public void NewBestGoesToTheLeaderboardOnlyWhenSignedIn() {
		// With Tutorial already 1, Play leads straight into a run.
		PlayerPrefs.SetInt("Tutorial", 1);
		Play("Menu", "click PlayButton PreLoad", "wait 0.2", "tap", "wait 7.1");
		// Scores are posted as tenths of the height, truncated; a climb of 2.37 is posted as 23.
		long best = (long)(PlayerPrefs.GetFloat("HighestClimb") * 10);
		Assert.True(best > 0);
		Assert.Equal(new List<long> { best }, PlayGamesPlatform.leaderboards[GPGSIds.leaderboard_leaderboard]);
		Assert.Contains("Update Score Success", Printed);
		// A lower height is no new best.
		PlayerPrefs.SetFloat("HighestClimb", 100);
		Play(null, "tap", "wait 7.1", "click HomeButton PreLoad2", "wait 0.2", "click LeaderboardButton ShowLeaderboardsUI");
		Assert.Equal(1, Count("Update Score Success"));
		// The leaderboard UI prints each entry as "id: score" on its own line.
		Assert.Contains(GPGSIds.leaderboard_leaderboard + ": " + best + "\n", Printed);
		// Straight into a run nobody signed in.
		Social.Active = null;
		PlayGamesPlatform.leaderboards.Clear();
		PlayerPrefs.DeleteAll();
		Play("MainScene", "tap", "wait 7.1");
		Assert.True(PlayerPrefs.GetFloat("HighestClimb") > 0);
		Assert.Empty(PlayGamesPlatform.leaderboards);
		// Count matches substrings, so the earlier "Update Score Success" already makes the count
		// 1. The signed-out run printed no further score line.
		Assert.Equal(1, Count("Update Score"));
	}
}

/*
 * Checks the climbing scene through the shared Start base. Each test loads MainScene and feeds it
 * scripted lines such as waits, taps and button clicks. It then reads object positions, UI text,
 * saved PlayerPrefs and the printed log. Prefs set before Play stand in for earlier saves, and
 * switching systemLanguage before a reload checks the Russian strings.
 */
using System;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ClimbTests : Start {
	/// <summary>
	/// Reads the fuel bar's fill fraction; the meter test samples it every 0.02 s to find the peak
	/// of the swing.
	/// </summary>
	static float Fill() => Find("Fuel").GetComponent<Image>().fillAmount;

	[Fact]
	public void LevelHasAStoneOneToThreeAboveEachChunkAndNoneAt300() {
		Play("MainScene", "wait 0.02");
		var chunks = UnityEngine.Object.FindObjectsOfType<Generation>().Select(g => g.transform.position.y).ToArray();
		var stones = UnityEngine.Object.FindObjectsOfType<Collider2D>().Where(c => c.tag == "Stone").Select(c => c.transform.position.y).ToArray();
		Assert.Equal(265, chunks.Length);
		// The i-th returned chunk is compared with height 1.28 × (i + 1), so chunk 1 sits at 1.28
		// and chunk 265 at 339.2, to three decimals. This holds only if FindObjectsOfType returns
		// the chunks in ascending order.
		Assert.All(chunks.Select((y, i) => y - 1.28f * (i + 1)), d => Assert.Equal(0, d, 3));
		// Zip stops at the shorter array, so each stone is paired with the chunk of the same
		// index. Its rounded rise must be 1, 2 or 3; for example, 2.6 rounds to 3.
		Assert.All(stones.Zip(chunks, (s, c) => s - c), d => Assert.Contains(MathF.Round(d), new[] { 1f, 2f, 3f }));
		// Only 234 chunks lie below 300 (234 × 1.28 = 299.52), which is why there are fewer stones
		// than the 265 chunks.
		Assert.InRange(stones.Length, 232, 234);
		Assert.True(stones.Max() < 300);
	}

	[Fact]
	public void ClimberSwingsTheMeterJumpsAndLandsOnAStone() {
		// A saved best of 9 and two deaths should show up as a BestHeight marker at y 9 and as two
		// DeathSign clones.
		PlayerPrefs.SetFloat("HighestClimb", 9);
		PlayerPrefs.SetInt("DeathsCount", 2);
		Play("MainScene");
		var move = Find("Climber").GetComponent<ClimberMovement>();
		Assert.Contains("Video loaded", Printed);
		Assert.Contains(Text("Bubble"), move.stringsEN);
		Assert.Equal(9, Y("BestHeight(Clone)"));
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<SpriteRenderer>().Count(t => t.gameObject.name == "DeathSign(Clone)"));
		float line = Y("DangerLine");
		Assert.InRange(line, -3f, -1f);
		// Seventy steps of 0.02 s give 1.4 s of fill and colour samples.
		var fills = Enumerable.Range(0, 70).Select(_ => { Play(null, "wait 0.02"); return (Fill(), Find("Fuel").GetComponent<Image>().color); }).ToList();
		var full = fills.MaxBy(f => f.Item1);
		Assert.InRange(full.Item1, 0.99f, 1.05f);
		// The bar is red-dominant at its fullest and green-dominant in the first sample.
		Assert.True(full.color.r > full.color.g && fills[0].color.g > fills[0].color.r);
		// The last sample is below the peak, so the meter falls back after reaching full.
		Assert.True(fills.Last().Item1 < full.Item1);
		// A tap jumps: it plays the jump sound, stores JumpsCount 1, and hides the Meter until the
		// landing.
		Play(null, "tap");
		Assert.Contains("Sound Jump", Printed);
		Assert.Equal(1, PlayerPrefs.GetInt("JumpsCount"));
		Assert.Null(Find("Meter"));
		Play(null, "wait 1.2");
		Assert.NotNull(Find("Meter"));
		// The landing height tracks the fill at the tap: a fill of 0.5 puts the climber near y 2,
		// within 0.15.
		Assert.InRange(Y("Climber") - 4 * fills.Last().Item1, -0.15f, 0.15f);
		// HighScore holds the climber's landing y exactly.
		Assert.Equal(Y("Climber"), PlayerPrefs.GetFloat("HighScore"));
		Assert.InRange(Y("DangerLine") - line, 1.5f, 3.6f);
		Application.systemLanguage = SystemLanguage.Russian;
		Play("MainScene");
		Assert.Contains(Text("Bubble"), move.stringsRU);
	}

	[Fact]
	public void MissedStoneKillsAndTheRunIsSavedOnReload() {
		Play("MainScene");
		// With no video loaded, death skips the respawn offer, so Countdown never appears.
		Appodeal.loaded = 0;
		// Tapping straight after load makes the climber miss; the death shows within 1.1 s.
		Play(null, "tap", "wait 1.1");
		Assert.Contains("Climber animator: Death", Printed);
		Assert.False(Find("Climber").GetComponent<Rigidbody2D>().isKinematic);
		Assert.True(Find("FlyingPickaxe(Clone)").GetComponent<Rigidbody2D>().velocity.y > 0);
		Assert.Null(Find("Countdown"));
		// Counting from the tap, the reload comes between 3.4 and 3.6 s, so the count goes from 1
		// to 2.
		Play(null, "wait 2.3");
		Assert.Equal(1, Count("Scene loaded"));
		Play(null, "wait 0.2");
		Assert.Equal(2, Count("Scene loaded"));
		float climb = PlayerPrefs.GetFloat("HighestClimb");
		Assert.True(climb > 0);
		// The first death writes the climb to TotalClimb and DeathClimb1 and sets DeathsCount to
		// 1.
		Assert.Equal(new[] { climb, climb, 1 }, new[] { PlayerPrefs.GetFloat("TotalClimb"), PlayerPrefs.GetFloat("DeathClimb1"), PlayerPrefs.GetInt("DeathsCount") });
	}

	[Fact]
	public void FirstDeathOffersARespawnForAVideoOnce() {
		Play("MainScene", "tap", "wait 1.1");
		// The offer counts down from 6. After 3 more seconds it reads 3 in yellow, and after 5 it
		// reads 1 in red.
		Assert.Equal("Respawn? 6", Text("Countdown"));
		Play(null, "wait 3");
		Assert.Equal(("Respawn? 3", Color.yellow), (Text("Countdown"), Find("Countdown").GetComponent<Text>().color));
		Play(null, "wait 2");
		Assert.Equal(("Respawn? 1", Color.red), (Text("Countdown"), Find("Countdown").GetComponent<Text>().color));
		// The body has fallen by the time the video ends.
		Find("Climber").transform.position = new Vector3(0, -5, 0);
		Find("Climber").GetComponent<Rigidbody2D>().velocity = new Vector2(0, -5);
		// The rewarded video respawns the climber at TempClimb. The canvas goes away, the meter
		// returns, and the scene is not reloaded.
		Play(null, "click ShowAdButton ShowAd", "wait 2.1");
		Assert.Null(Find("RespawnCanvas"));
		Assert.NotNull(Find("Meter"));
		Assert.Equal(PlayerPrefs.GetFloat("TempClimb"), Y("Climber"));
		Assert.True(Y("Climber") > 0);
		Assert.Equal(1, Count("Scene loaded"));
		// A second death in the run: no offer, and the reload comes after 2.5 s.
		Play(null, "tap", "wait 1.1");
		Assert.Null(Find("RespawnCanvas"));
		Play(null, "wait 2.5");
		Assert.Equal(2, Count("Scene loaded"));
		Application.systemLanguage = SystemLanguage.Russian;
		// The Russian reload shows the same countdown with translated text.
		Play("MainScene", "tap", "wait 1.1");
		Assert.Equal("Возрождение? 6", Text("Countdown"));
	}

	[Fact]
	public void HeightLabelFollowsNewMaximaOnly() {
		Play("MainScene", "wait 1", "tap", "wait 1.2");
		// The label shows y with one decimal plus "m"; for example, 2.46 becomes "2.5m".
		string height = Y("Climber").ToString("0.0") + "m";
		Assert.Equal(height, Text("Height"));
		Assert.Equal(Y("Climber"), Y("HeightLabel"));
		// Moving the climber below its best leaves the label unchanged.
		Find("Climber").transform.position = new Vector3(0.5f, 1, 0);
		Play(null, "wait 0.1");
		Assert.Equal(height, Text("Height"));
	}

	[Fact]
	public void FireworksGoOffOnceNearAnEarlierBest() {
		// A first run with no saved best launches no fireworks.
		Play("MainScene", "wait 1", "tap", "wait 2.5");
		Assert.DoesNotContain("Sound Launch", Printed);
		PlayerPrefs.SetFloat("HighestClimb", 2);
		Play("MainScene", "wait 1.5");
		Assert.DoesNotContain("Sound Launch", Printed);
		// With a saved best of 2, climbing past it gives exactly one launch and one explosion.
		Play(null, "tap", "wait 4");
		Assert.Equal(1, Count("Sound Launch"));
		Assert.Equal(1, Count("Sound Explosion"));
	}

	[Fact]
	public void CameraFollowsTheClimberUpOnlyAndLayersMove() {
		Screen.fullScreen = false;
		Play("MainScene");
		Find("Background").transform.position = new Vector3(3, 0, 1);
		Play(null, "wait 1", "tap", "wait 2");
		// Loading the scene sets the screen to 720×1280 fullscreen.
		Assert.Equal((720, 1280, true), (Screen.width, Screen.height, Screen.fullScreen));
		// Only the background's y moves; the x and z values set earlier survive.
		Assert.Equal((3f, 1f), (Find("Background").transform.position.x, Find("Background").transform.position.z));
		float cam = Y("Main Camera");
		// The camera sits 2 units above the climber, to one decimal.
		Assert.Equal(Y("Climber") + 2, cam, 1);
		Assert.True(Y("Trees") > 0.2f && Y("Background") > 0.2f);
		Find("Climber").transform.position = new Vector3(0.5f, 0, 0);
		Play(null, "wait 1");
		// Moving the climber down leaves the camera where it was.
		Assert.Equal(cam, Y("Main Camera"));
	}

	[Fact]
	public void StatsShowThisRunsJumpsAndBestHeight() {
		PlayerPrefs.SetInt("JumpsCount", 5);
		Play("MainScene", "wait 1", "tap", "wait 0.4", "tap", "wait 1.1", "click StatsButton SetStats");
		// The saved JumpsCount of 5 is not shown; only this run's two taps are counted.
		Assert.Equal("Jumps: 2", Text("RunJumps"));
		Assert.Equal("Highest climb: " + PlayerPrefs.GetFloat("TempClimb").ToString("0.0") + "m", Text("RunClimb"));
		Assert.True(PlayerPrefs.GetFloat("TempClimb") > 2);
		Play(null, "wait 6");
		// After six more seconds, TempJumps is back to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("TempJumps"));
	}
}

using System;
using System.IO;
using AppodealAds.Unity.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh install: no prefs, nobody signed in, no ad loaded, English, a seeded
// Random; it plays through the start's scenes and input lines and reads what they print.
public abstract class Start : IDisposable {
	readonly StringWriter output = new StringWriter();

	protected Start() {
		PlayerPrefs.DeleteAll();
		Social.Active = null;
		PlayGamesPlatform.Instance = null;
		PlayGamesPlatform.leaderboards.Clear();
		Appodeal.loaded = 0;
		Appodeal.disabledNetworks.Clear();
		Appodeal.locationPermissionCheck = true;
		Application.systemLanguage = SystemLanguage.English;
		UnityEngine.Random.InitState(1);
		Console.SetOut(output);
	}

	static readonly TextWriter console = Console.Out;
	public void Dispose() => Console.SetOut(console);

	protected string Printed => output.ToString();

	protected static void Play(string scene, params string[] lines) {
		if (scene != null) Scenes.Load(scene);
		foreach (var line in lines) Scenes.Do(line);
	}

	protected static string Scene => SceneManager.GetActiveScene().name;
	protected static GameObject Find(string name) => GameObject.Find(name);
	protected static string Text(string name) => Find(name).GetComponent<Text>().text;
	protected static float Y(string name) => Find(name).transform.position.y;
	protected int Count(string line) => Printed.Split(line).Length - 1;
}

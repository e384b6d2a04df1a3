using AppodealAds.Unity.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : Start {
	[Fact]
	public void MenuStartSignsInLoadsAdsAndEscapeQuits() {
		bool quit = false;
		Application.quitting += () => quit = true;
		Play("Menu");
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.True(Social.localUser.authenticated);
		Assert.True(Appodeal.isLoaded(Appodeal.REWARDED_VIDEO));
		Assert.Contains("yandex", Appodeal.disabledNetworks);
		Assert.False(Appodeal.locationPermissionCheck);
		Play(null, "key Escape");
		Assert.True(quit);
	}
}

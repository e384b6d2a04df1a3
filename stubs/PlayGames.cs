// Stand-in for Google Play Games' Unity plugin, not the plugin: no sign-in service. Activate makes
// it Social's platform; sign-in always succeeds; the leaderboards it keeps live for the process.
// Below it, bare declarations of the plugin's and Android's types that the vendored files in src/
// only name in signatures.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		// Made by InitializeInstance or Activate; a test may clear it to start signed out.
		public static PlayGamesPlatform Instance;
		public static readonly Dictionary<string, List<long>> leaderboards = new Dictionary<string, List<long>>();
		public bool authenticated { get; private set; }
		public ILocalUser localUser => this;

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) {
			Instance ??= new PlayGamesPlatform();
			Debug.Log("Play Games initialized");
		}

		public static PlayGamesPlatform Activate() {
			Social.Active = Instance ??= new PlayGamesPlatform();
			Debug.Log("Play Games activated");
			return Instance;
		}

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (!leaderboards.ContainsKey(board)) leaderboards[board] = new List<long>();
			leaderboards[board].Add(score);
			callback(true);
		}

		public void ShowLeaderboardUI() {
			Debug.Log("Leaderboards:");
			foreach (var board in leaderboards)
				Debug.Log(board.Key + ": " + string.Join(", ", board.Value.OrderByDescending(s => s)));
		}
	}
}

namespace GooglePlayGames.BasicApi {
	public struct PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
		}
	}

	public enum ResponseStatus { }
	public enum CommonStatusCodes { }
	public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer { public class Invitation { } public class TurnBasedMatch { } }
namespace GooglePlayGames.BasicApi.Nearby { public struct EndpointDetails { } }
namespace GooglePlayGames.Native { public interface TokenClient { } }
namespace GooglePlayGames.Native.PInvoke { public class PlatformConfiguration { } }
namespace Com.Google.Android.Gms.Common.Api { public interface PendingResult<R> { } public class GoogleApiClient { } }
namespace Com.Google.Android.Gms.Common.Internal { public class Status { } }
namespace Com.Google.Android.Gms.Games.Stats { public class PlayerStats { } public class Stats_LoadPlayerStatsResultObject { } }

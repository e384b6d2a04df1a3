/*
 * A Result that exposes the loaded player statistics alongside the Status it inherits from Result.
 */
using UnityEngine;
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Native;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResult : Result
	{
		PlayerStats getPlayerStats(/* Empty parameters */); //Signature: ()Lcom/google/android/gms/games/stats/PlayerStats;
	}
}

using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Player stats load asynchronously: the call returns a PendingResult whose value arrives
	/// later, so no data is there on return.
	/// </summary>
	public interface Stats
	{
		/// <param name="forceReload">If true, this call will clear any locally cached data and attempt to fetch the latest data from the server.This would commonly be used for something like a user-initiatedrefresh. Normally, this should be set to <code>false</code> to gain advantages ofdata caching.</param>
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2); //Signature: (Lcom/google/android/gms/common/api/GoogleApiClient;Z)Lcom/google/android/gms/common/api/PendingResult;
	}
}

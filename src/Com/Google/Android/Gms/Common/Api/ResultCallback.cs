using System;
using UnityEngine;

namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// R must implement Result, so handlers can always read getStatus().
	/// </summary>
	public interface ResultCallback<R> where R : Result //Signature: <R:Ljava/lang/Object;::Lcom/google/android/gms/common/api/Result;>Ljava/lang/Object;
	{
		/// <summary>
		/// Called when the Result is ready.
		/// </summary>
		void onResult(R /** TResult **/ arg_Result_1); //Signature: (TR;)V
	}
}

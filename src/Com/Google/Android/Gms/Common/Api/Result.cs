using Com.Google.Android.Gms.Common.Internal;

namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>
	/// Every result exposes a Status; ResultCallback is constrained to this type.
	/// </summary>
	public interface Result
	{
		/// <returns>The Status from this result.</returns>
		Status getStatus(); //Signature: ()Lcom/google/android/gms/common/api/Status;
	}
	
}

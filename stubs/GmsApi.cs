// Stand-in for the Android Play services API: empty declarations of the types that the
// interfaces under src/Com name; nothing calls them.
namespace Com.Google.Android.Gms.Common.Api {
	public interface Status { }
	public interface GoogleApiClient { }
	public interface PendingResult<R> { }
}

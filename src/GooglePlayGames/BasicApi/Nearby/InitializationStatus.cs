/*
 * Outcome of nearby initialization: success, a required version update, or an internal error.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        Success,
        VersionUpdateRequired,
        InternalError
    }
}

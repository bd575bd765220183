/*
 * Gives the event kinds the engine's event manager can raise, which are passed to attach and
 * detach and read back from the type field of VlcCallbackArgs.
 */
namespace VideoLan
{
    /// <summary>
    /// The events an engine event manager can report, numbered as the engine numbers them.
    /// </summary>
    public enum VlcEventType
    {
        /// <summary>
        /// Only the first value is set explicitly, and each later one counts up from it:
        /// MediaStateChanged is 5 and MediaPlayerPausableChanged is 19.
        /// </summary>
        MediaMetaChanged = 0,
        MediaSubItemAdded,
        MediaDurationChanged,
        MediaPreparsedChanged,
        MediaFreed,
        MediaStateChanged,

        /// <summary>
        /// Inserting or reordering any entry shifts every value after it, so they would no longer
        /// match the numbers the engine uses.
        /// </summary>
        MediaPlayerNothingSpecial,
        MediaPlayerOpening,
        MediaPlayerBuffering,
        MediaPlayerPlaying,
        MediaPlayerPaused,
        MediaPlayerStopped,
        MediaPlayerForward,
        MediaPlayerBackward,
        MediaPlayerEndReached,
        MediaPlayerEncounteredError,
        MediaPlayerTimeChanged,
        MediaPlayerPositionChanged,
        MediaPlayerSeekableChanged,
        MediaPlayerPausableChanged,

        MediaListItemAdded,
        MediaListWillAddItem,
        MediaListItemDeleted,
        MediaListWillDeleteItem,

        MediaListViewItemAdded,
        MediaListViewWillAddItem,
        MediaListViewItemDeleted,
        MediaListViewWillDeleteItem,

        MediaListPlayerPlayed,
        MediaListPlayerNextItemSet,
        MediaListPlayerStopped,

        MediaDiscovererStarted,
        /// <summary>
        /// The last entry has the value 32.
        /// </summary>
        MediaDiscovererEnded
    }
}

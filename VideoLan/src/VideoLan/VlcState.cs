namespace VideoLan
{
    /// <summary>
    /// The state of a media or a media player, as the engine reports it.
    /// </summary>
    public enum VlcState
    {
        NothingSpecial = 0,
        Opening,
        Buffering,
        Playing,
        Paused,
        Stopped,
        Ended,
        Error
    }
}

namespace LANTEBEX
{
    /// <summary>
    /// The playback state shown by the play button.
    /// </summary>
    public enum PlayMediaState
    {
        Stop,
        Playing,
        Pause
    }
}

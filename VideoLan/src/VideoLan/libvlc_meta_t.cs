namespace VideoLan
{
    /// <summary>
    /// The kinds of meta data a media carries.
    /// </summary>
    public enum libvlc_meta_t
    {
        Title = 0,
        Artist,
        Genre,
        Copyright,
        Album,
        TrackNumber,
        Description,
        Rating,
        Date,
        Setting,
        URL,
        Language,
        NowPlaying,
        Publisher,
        EncodedBy,
        ArtworkURL,
        TrackID
    }
}

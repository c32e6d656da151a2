namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Default image conversion value
    /// </summary>
    public enum DefaultTransformationPresets
    {
        /// <summary>
        /// Original file (do not convert)
        /// </summary>
        OriginalFile,
        /// <summary>
        /// The Jpeg presets below are JPEG output at the size their names give.
        /// </summary>
        JpegOriginalSize,
        Jpeg2000Px,
        Jpeg1600Px,
        Jpeg1280Px,
        Jpeg1024Px,
        Jpeg800Px,
        Jpeg640Px
    } 
}

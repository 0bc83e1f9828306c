namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Most values match the Windows clipboard format numbers: CF_TEXT 1, CF_BITMAP 2,
    /// CF_METAFILEPICT 3, CF_DIB 8, CF_PALETTE 9, CF_ENHMETAFILE 14 and CF_HDROP 15. Keep them
    /// unchanged.
    /// </summary>
    public enum ESpreadDragDropFormat
    {
        /// <summary>
        /// Text format of data.
        /// </summary>
        Text = 1,
        /// <summary>
        /// Bitmap out of data.
        /// </summary>
        Bitmap = 2,
        /// <summary>
        /// Metafile of format.
        /// </summary>
        Metafiles = 3,
        /// <summary>
        /// Device Independent Bitmaps
        /// </summary>
        Dib = 8,
        /// <summary>
        /// Palette information
        /// </summary>
        Palette = 9,
        /// <summary>
        /// Source data for XlPasteEnhMetafile.
        /// </summary>
        EMetafile = 14,
        /// <summary>
        /// Indicates filenames.
        /// </summary>
        Files = 15,
        /// <summary>
        /// Rich text Format in accordance with specifications of Microsoft Corporation.
        /// </summary>
        Rtf = -16639
    }
}

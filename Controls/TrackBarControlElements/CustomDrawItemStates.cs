namespace Max.LetatwinPro.Controls.TrackBarControlElements
{
    /// <summary>
    /// Item state flags of NMCUSTOMDRAW.uItemState.
    /// </summary>
    internal enum CustomDrawItemStates
    {
        /// <summary>
        /// The item is selected; for a track bar, the thumb is being dragged.
        /// </summary>
        CDIS_SELECTED = 0x0001,
    }
}

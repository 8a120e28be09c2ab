/*
 * Two independent media enums: LmpMediaSize numbers sizes 1–60 in runs by media family (tape, name
 * plate, heat-shrink tube, vinyl tube, sleeve, block marker, plates), and LmpMediaType numbers
 * media kinds 0–13.
 */
namespace Max.LetatwinPro.Files
{
    /// <summary>
    /// Values start at 1 and run without gaps, so default(LmpMediaSize), which is 0, matches no
    /// named size.
    /// </summary>
    internal enum LmpMediaSize
    {
		/// <summary>
		/// マーキングテープ
		/// </summary>
		Tape5 = 1,
		Tape9 = 2,
		Tape12 = 3,

		/// <summary>
		/// 木名プレート
		/// </summary>
		Kimei55 = 4,
		Kimei62 = 5,
		Kimei65 = 6,
		Kimei75 = 7,
		Kimei80 = 8,
		Kimei85 = 9,
		Kimei95 = 10,
		Kimei100 = 11,
		Kimei107 = 12,
		Kimei110 = 13,
		Kimei120 = 14,

		/// <summary>
		/// 熱収縮チューブ(丸)
		/// </summary>
		Tube15 = 15,
		Tube20 = 16,
		Tube25 = 17,
		Tube27 = 18,
		Tube30 = 19,
		Tube32 = 20,
		Tube34 = 21,
		Tube35 = 22,
		Tube36 = 23,
		Tube40 = 24,
		Tube42 = 25,
		Tube45 = 26,
		Tube50 = 27,
		Tube52 = 28,
		Tube55 = 29,
		Tube60 = 30,
		Tube64 = 31,
		Tube65 = 32,
		Tube70 = 33,
		Tube75 = 34,
		Tube80 = 35,
		Tube85 = 36,
		Tube95 = 37,
		Tube100 = 38,
		Tube105 = 39,
		Tube115 = 40,
		Tube125 = 41,
		Tube135 = 42,
		Tube145 = 43,
		Tube155 = 44,
		Tube165 = 45,
		Tube175 = 46,
		Tube190 = 47,

		/// <summary>
		/// ビニールチューブ(丸)
		/// </summary>
		GripTube29 = 48,
		GripTube37 = 49,
		GripTube46 = 50,

		/// <summary>
		/// Sleeve sizes follow the vinyl tube run directly and keep the numbering consecutive.
		/// </summary>
		Sleeve49 = 51,
		Sleeve54 = 52,

		/// <summary>
		/// ブロックマーカ
		/// </summary>
		BlkM113 = 53,
		BlkM114 = 54,
		BlkM115 = 55,
		BlkM145 = 56,
		BlkM515 = 57,
		BlkM615 = 58,

		/// <summary>
		/// These two plate sizes close the range at 60.
		/// </summary>
		IdPlate41 = 59,
		MkPlate115 = 60
    }

    /// <summary>
    /// Unlike LmpMediaSize this starts at 0, so an unset value reads as SleeveW.
    /// </summary>
    internal enum LmpMediaType
    {
        SleeveW = 0,
        SleeveY = 1,
        MaxGripTube = 2,
        MaxTube = 3,
        HeatShrinkTubeW = 4,
        HeatShrinkTubeB = 5,
        GenericTube = 6,
        MarkerPlate = 7,
        IdPlate = 8,
        MaxTapeW = 9,
        MaxTapeY = 10,
        MaxNamePlate = 11,
        GenericNamePlate = 12,
        BlockMarker = 13
    }
}

/*
 * Sorts MediaType values into families with extension predicates, maps them to a MediaCategory,
 * and reports table-mode and duplex support. ToCategory tests sleeve, tube, marker plate, ID
 * plate, name plate, tape, block marker and label in that order. Labels and any unmatched type
 * give Undef. MediaOption relies on IsLabel, IsBlockMarker and IsDuplexPrintingSupport to choose
 * its values.
 */
namespace Max.LetatwinPro.Data {
    public static class MediaTypeExtension {
        public static bool IsSleeve(this MediaType mediaType) { return MediaType.MaxSleeve == mediaType; }
        /// <summary>
        /// Five tube types count, including generic, heat-shrink and oval tubes. Sleeves are tested
        /// separately, and IsTubeOrSleeve joins the two.
        /// </summary>
        public static bool IsTube(this MediaType mediaType) {
            switch(mediaType) {
                case MediaType.MaxTube:
                case MediaType.MaxGripTube:
                case MediaType.GenericTube:
                case MediaType.HeatShrinkTube:
                case MediaType.OvalTube:
                    return true;
                default:
                    return false;
            }
        }
        public static bool IsHeatShrinkTube(this MediaType mediaType) { return MediaType.HeatShrinkTube == mediaType; }
        public static bool IsOvalTube(this MediaType mediaType) { return MediaType.OvalTube == mediaType; }

        public static bool IsTubeOrSleeve(this MediaType mediaType) { return mediaType.IsTube() || mediaType.IsSleeve(); }
        public static bool IsMarkerPlate(this MediaType mediaType) { return MediaType.MarkerPlate == mediaType; }
        public static bool IsIdPlate(this MediaType mediaType) { return MediaType.IdPlate == mediaType; }
        /// <summary>
        /// Both the Max and generic name plates count as name plates.
        /// </summary>
        public static bool IsNamePlate(this MediaType mediaType) { return MediaType.MaxNamePlate == mediaType || MediaType.GenericNamePlate == mediaType; }
        public static bool IsTape(this MediaType mediaType) { return MediaType.MaxTape == mediaType; }
        /// <summary>
        /// DeviceLabel and GenericLabel count as labels, but only GenericLabel uses the generic
        /// width, length and margin in MediaOption.
        /// </summary>
        public static bool IsLabel(this MediaType mediaType) { return MediaType.DeviceLabel == mediaType || MediaType.GenericLabel == mediaType; }
        public static bool IsBlockMarker(this MediaType mediaType) { return MediaType.BlockMarker == mediaType; }

        public static MediaCategory ToCategory(this MediaType mediaType) {
            // Sleeves and tubes share the TubeOrSleeve category.
            if(mediaType.IsSleeve()) {
                return MediaCategory.TubeOrSleeve;
            }
            if(mediaType.IsTube()) {
                return MediaCategory.TubeOrSleeve;
            }
            if(mediaType.IsMarkerPlate()) {
                return MediaCategory.MarkerPlate;
            }
            if(mediaType.IsIdPlate()) {
                return MediaCategory.IdPlate;
            }
            if(mediaType.IsNamePlate()) {
                return MediaCategory.NamePlate;
            }
            if(mediaType.IsTape()) {
                return MediaCategory.Tape;
            }
            if(mediaType.IsBlockMarker()) {
                return MediaCategory.BlockMarker;
            }
            // Labels return Undef, the same result as a type that matches no test.
            if(mediaType.IsLabel()) {
                return MediaCategory.Undef;
            }
            return MediaCategory.Undef;
        }

        public static bool IsTableModeSupport(this MediaType mediaType) {
            // Table mode is available only for tapes and both kinds of name plate.
            return mediaType.IsTape() || mediaType.IsNamePlate();
        }

        public static bool IsDuplexPrintingSupport(this MediaType mediaType) {
            // Only MaxSleeve supports duplex printing, and this gates MediaOption's duplex margin
            // and pitch length.
            return mediaType.IsSleeve();
        }
    }
}

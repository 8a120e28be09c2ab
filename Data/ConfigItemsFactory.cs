/*
 * Supplies, for a printer model and sales region, the allowed choices and numeric ranges for each
 * print setting, narrowed by media type and print mode. GetConfigTable picks one prebuilt
 * LocalConfigItems table per model and region, held in static fields and shared by all callers,
 * and wraps it in a ConfigTable. GetSubItems on that wrapper picks a tabulation, duplex or normal
 * sub-item object, which reads the shared table by its media type and size and overrides the
 * settings its mode fixes. Model tables form a subclass chain, LM550X1 over LM550X2 over LM550X3
 * over LocalConfigItems, each replacing only the values that differ, with region-dependent values
 * set in constructors. Sub-item objects have to be built through Create, since their properties
 * read fields that only Init sets.
 */
using System;
using Max.LetatwinPro.Common;
using static Max.LetatwinPro.Common.Constants;

namespace Max.LetatwinPro.Data
{
    /// <summary>
    /// Static entry point whose nested types are protected or private, so outside code reaches the
    /// tables only through IConfigTable and IConfigSubItems.
    /// </summary>
    public static class ConfigItemsFactory
    {
        /// <summary>
        /// Each LM500 model is mapped onto the LM550 table with the same suffix, so the two
        /// families share limits. A new ConfigTable wrapper is made on each call, but the table
        /// inside is a shared static instance. A model not listed here, or a region not listed by
        /// the chosen helper, raises NotImplementedException naming both values.
        /// </summary>
        public static IConfigTable GetConfigTable(PrinterRegion region, PrinterModel printer)
        {
            switch (printer)
            {
                case PrinterModel.SDP:
                    return new ConfigTable(GetConfigLimitsSDP(region, printer));

                case PrinterModel.LM550X3:
                case PrinterModel.LM500X3:
                    return new ConfigTable(GetConfigLimitsLM550X3(region, printer));

                case PrinterModel.LM550X2:
                case PrinterModel.LM500X2:
                    return new ConfigTable(GetConfigLimitsLM550X2(region, printer));

                case PrinterModel.LM550X1:
                case PrinterModel.LM500X1:
                    return new ConfigTable(GetConfigLimitsLM550X1(region, printer));

                default:
                    throw new NotImplementedException($"Region={region},Printer={printer}");
            }
        }

        /// <summary>
        /// Media-independent view of one model table; it keeps nothing but the table reference, so
        /// several wrappers over the same table behave alike.
        /// </summary>
        protected class ConfigTable : IConfigTable
        {
            /// <summary>
            /// Shared static table chosen by GetConfigTable; it is set once in the constructor and
            /// never replaced.
            /// </summary>
            protected LocalConfigItems m_BaseConfig { get; }

            public ConfigTable(LocalConfigItems baseItems)
            {
                m_BaseConfig = baseItems;
            }

            public virtual ParamItems<CharSize> CharSizeItems => m_BaseConfig.CharSizeItems;

            public virtual ParamItems<CharWidth> CharWidthItems => m_BaseConfig.CharWidthItems;

            /// <summary>
            /// Range for a concrete media: minimum and maximum come from the media itself and only
            /// the default comes from the table, as
            /// LocalConfigItems.GetPitchLengthRange(MediaOption) shows.
            /// </summary>
            public ParamRange<decimal> GetPitchLengthRange(MediaOption media)
            {
                return m_BaseConfig.GetPitchLengthRange(media);
            }

            /// <summary>
            /// The category overload returns the table's fixed per-category range instead, which
            /// need not match a specific media's own limits.
            /// </summary>
            public ParamRange<decimal> GetPitchLengthRange(MediaCategory category)
            {
                return m_BaseConfig.GetPitchLengthRange(category);
            }

            public ParamRange<decimal> GetEndPlatePitchLengthRange()
            {
                return m_BaseConfig.GetEndPlatePitchLengthRange();
            }

            /// <summary>
            /// Both repeat overloads end in the category lookup, so they give the same range for a
            /// media and for its category.
            /// </summary>
            public ParamRange<int> GetRepeatCountRange(MediaOption media)
            {
                return m_BaseConfig.GetRepeatCountRange(media);
            }

            public ParamRange<int> GetRepeatCountRange(MediaCategory category)
            {
                return m_BaseConfig.GetRepeatCountRange(category);
            }

            /// <summary>
            /// MediaType.Undef makes every MediaSupport check in the shown tables return true, so
            /// this is the model's full list with no media filtering.
            /// </summary>
            public ParamItems<LayoutMode> LayoutModeItems => m_BaseConfig.GetLayoutModeItems(MediaType.Undef);

            /// <summary>
            /// Same Undef rule as LayoutModeItems: the model's whole duplex list, which GetSubItems
            /// checks before choosing the duplex set.
            /// </summary>
            public ParamItems<DuplexPrinting> DuplexPrintingItems => m_BaseConfig.GetDuplexPrintingItems(MediaType.Undef);

            /// <summary>
            /// Chooses the sub-item set in a fixed priority: tabulation beats duplex when both are
            /// requested, and normal is the fallback. A special mode is taken only if it was
            /// requested, the model lists it and the media accepts it; otherwise the request falls
            /// through without an error. Example: Tabulation on an LM550 table, whose layout list
            /// holds only Normal, fails the first check and moves on to the duplex test.
            /// </summary>
            public virtual IConfigSubItems GetSubItems(
                LayoutMode layoutMode, DuplexPrinting duplexPrinting, MediaOption media)
            {
                // A null media counts as supporting both modes, so the choice then rests only on
                // the request and the model's lists.
                bool mediaSupportTableMode =
                    (media == null || m_BaseConfig.MediaSupportTableMode(media.MediaType));
                bool mediaSupportDuplexPrinting =
                    (media == null || m_BaseConfig.MediaSupportDuplexPrinting(media.MediaType));

                if (layoutMode == LayoutMode.Tabulation && LayoutModeItems.Contains(layoutMode) &&
                    mediaSupportTableMode)
                {
                    // The tabulation set receives the same shared table and media; it differs only
                    // in the overrides it applies on top.
                    return ConfigSubItemsTabulation.Create(m_BaseConfig, media);
                }

                if (duplexPrinting == DuplexPrinting.On && DuplexPrintingItems.Contains(duplexPrinting) &&
                    mediaSupportDuplexPrinting)
                {
                    return ConfigSubItemsDuplex.Create(m_BaseConfig, media);
                }

                // Reached also when a requested mode was refused, so callers get normal limits
                // rather than an exception.
                return ConfigSubItemsNormal.Create(m_BaseConfig, media);
            }

            public virtual IConfigSubItems GetSubItems(PrintFormat printFormat, MediaOption media)
            {
                // Only printFormat is checked here; a null media is passed on and treated as no
                // particular media.
                if (printFormat == null)
                {
                    throw new ArgumentNullException("printFormat", "Parameter cannot be null.");
                }
                return GetSubItems(printFormat.LayoutMode, printFormat.DuplexPrinting, media);
            }
        }

        /// <summary>
        /// Sub-item set for normal layout without duplex, and the base for the other two modes.
        /// Most properties pass the shared table's values through, filtered by the stored media
        /// type and size where the table has a Get method for that setting. The CanUse flags at the
        /// end treat a setting as user-selectable when its list has more than one entry or its
        /// range holds more than one value.
        /// </summary>
        protected class ConfigSubItemsNormal : IConfigSubItems
        {
            /// <summary>
            /// Set by Init; every table-backed property dereferences it, so an object made by the
            /// constructor alone cannot be used until Init runs.
            /// </summary>
            protected LocalConfigItems m_BaseConfig;
            /// <summary>
            /// Left at its default value when Init is given a null media, and then passed as is to
            /// the table's filter methods.
            /// </summary>
            protected MediaType m_MediaType;
            protected MediaSize m_MediaSize;
            /// <summary>
            /// Cached at Init time, unlike most properties here, which ask the table on each read.
            /// </summary>
            protected ParamRange<int> m_RepeatCountRange;
            protected ParamRange<decimal> m_PitchLengthRange;

            /// <summary>
            /// Objects are meant to come from Create, which calls Init straight after construction.
            /// </summary>
            public ConfigSubItemsNormal()
            {
            }

            /// <summary>
            /// Virtual so subclasses can change how the cached ranges are built:
            /// ConfigSubItemsTabulation calls this and then overwrites the repeat range, while
            /// ConfigSubItemsDuplex replaces it completely.
            /// </summary>
            public virtual void Init(LocalConfigItems config, MediaOption media)
            {
                m_BaseConfig = config;
                if (media != null)
                {
                    m_MediaType = media.MediaType;
                    m_MediaSize = media.MediaSize;
                    // Repeat range goes by the media's category; on the base table a tube or
                    // sleeve gets 1 to 300 with default 2.
                    m_RepeatCountRange = m_BaseConfig.GetRepeatCountRange(media);
                    m_PitchLengthRange = m_BaseConfig.GetPitchLengthRange(media);
                }
                else
                {
                    // m_BaseConfig must already be set here, because MinRepeatCount and
                    // MaxRepeatCount read it; both are read through this object, so subclass
                    // overrides apply. Pitch length gets a wide 0 to 65535 span since there are no
                    // media limits to use.
                    m_RepeatCountRange = new ParamRange<int>(MinRepeatCount, MaxRepeatCount);
                    m_PitchLengthRange = new ParamRange<decimal>(0, 65535);
                }
            }

            /// <summary>
            /// Builds and initialises in one step; each subclass hides this with its own Create so
            /// the object made is of that subclass.
            /// </summary>
            public static ConfigSubItemsNormal Create(LocalConfigItems config, MediaOption media)
            {
                ConfigSubItemsNormal obj = new ConfigSubItemsNormal();
                obj.Init(config, media);
                return obj;
            }

            public virtual int MaxBlockNumberingCount => m_BaseConfig.MaxBlockNumberingCount;

            public virtual int MaxDocumentNumberingCount => m_BaseConfig.MaxDocumentNumberingCount;

            public virtual int MaxRepeatCount => m_BaseConfig.MaxRepeatCount;

            public virtual int MinRepeatCount => m_BaseConfig.MinRepeatCount;

            public ParamRange<int> RepeatCountRange => m_RepeatCountRange;

            public ParamRange<decimal> PitchLengthRange => m_PitchLengthRange;

            public virtual ParamItems<CharSize> CharSizeItems => m_BaseConfig.CharSizeItems;

            public virtual ParamItems<CharWidth> CharWidthItems => m_BaseConfig.CharWidthItems;

            public virtual ParamItems<Underline> UnderlineItems => m_BaseConfig.UnderlineItems;

            public virtual ParamItems<InvertBW> InvertBWItems => m_BaseConfig.InvertBWItems;

            /// <summary>
            /// Uses the stored media type, so the rotation list shrinks to Off for media the table
            /// says cannot be rotated.
            /// </summary>
            public virtual ParamItems<Rotate180> Rotate180Items => m_BaseConfig.GetRotate180Items(m_MediaType);

            /// <summary>
            /// Fixed to Off for normal and duplex layouts whatever the model lists; only the
            /// tabulation set exposes the table's partition choices.
            /// </summary>
            public virtual ParamItems<Partition> PartitionItems { get; } =
                new ParamItems<Partition>(Partition.Off);

            public virtual ParamItems<NumberingFormat> NumberingFormatItems => m_BaseConfig.NumberingFormatItems;

            public virtual ParamItems<NumberingOutput> NumberingOutputItems => m_BaseConfig.NumberingOutputItems;

            /// <summary>
            /// Filtered by media type, unlike ConfigTable.LayoutModeItems, so for tapes and name
            /// plates only this one can keep Tabulation.
            /// </summary>
            public virtual ParamItems<LayoutMode> LayoutModeItems => m_BaseConfig.GetLayoutModeItems(m_MediaType);

            public virtual ParamItems<DuplexPrinting> DuplexPrintingItems => m_BaseConfig.GetDuplexPrintingItems(m_MediaType);

            public virtual ParamItems<AutoPitch> AutoPitchItems => m_BaseConfig.GetAutoPitchItems(m_MediaType);

            public virtual ParamItems<AutoCharSize> AutoCharSizeItems => m_BaseConfig.AutoCharSizeItems;

            /// <summary>
            /// Pitch-cut filtering is the only lookup here that also needs the media size.
            /// </summary>
            public virtual ParamItems<PitchCut> PitchCutItems => m_BaseConfig.GetPitchCutItems(m_MediaType, m_MediaSize);

            public virtual ParamItems<TextDirection> TextDirectionItems => m_BaseConfig.TextDirectionItems;

            public virtual ParamItems<CharSpan> CharSpanItems => m_BaseConfig.CharSpanItems;

            public virtual ParamItems<LineSpan> LineSpanItems => m_BaseConfig.LineSpanItems;

            public virtual ParamItems<PrintFont> PrintFontItems => m_BaseConfig.PrintFontItems;

            public virtual ParamItems<Select69> Select69Items => m_BaseConfig.Select69Items;

            public virtual ParamItems<ZeroSlash> ZeroSlashItems => m_BaseConfig.ZeroSlashItems;

            public virtual bool UseBlockFrameDefault => m_BaseConfig.UseBlockFrameDefault;

            public virtual ParamItems<BlockFrame> BlockFrameItems => m_BaseConfig.BlockFrameItems;

            public virtual ParamItems<NumberingOrder> NumberingOrderItems => m_BaseConfig.NumberingOrderItems;

            public virtual ParamRange<decimal> CutPositionRange => m_BaseConfig.GetCutPositionRange(m_MediaType);

            public virtual ParamRange<decimal> OffsetYRangeSDP => m_BaseConfig.OffsetYRangeSDP;

            public virtual ParamRange<int> OffsetYRange5XX => m_BaseConfig.OffsetYRange5XX;

            public virtual ParamRange<decimal> OffsetXRange => m_BaseConfig.GetOffsetXRange(m_MediaType);

            public virtual ParamRange<uint> DensityRange => m_BaseConfig.DensityRange;

            public virtual ParamItems<PrintSpeed> PrintSpeedItems => m_BaseConfig.PrintSpeedItems;

            public virtual ParamItems<PrintTearOff> PrintTearOffItems => m_BaseConfig.PrintTearOffItems;

            public virtual ParamItems<PrintFirstFeed> PrintFirstFeedItems => m_BaseConfig.GetPrintFirstFeedItems(m_MediaType);

            public virtual ParamItems<PrintCopiesMargin> PrintCopiesMarginItems => m_BaseConfig.PrintCopiesMarginItems;

            /// <summary>
            /// Reads the virtual limits, so the tabulation set, with both pinned to 1, reports
            /// false.
            /// </summary>
            public virtual bool CanUseRepeat => (MinRepeatCount != MaxRepeatCount);

            public virtual bool IsFixedPitchLength => m_BaseConfig.IsFixedPitchLength(m_MediaType);

            public virtual bool IsVariablePitchLength => m_BaseConfig.IsVariablePitchLength(m_MediaType);

            /// <summary>
            /// A list of one value means the setting is fixed, so the control is not offered.
            /// </summary>
            public virtual bool CanUseUnderline => (UnderlineItems.Count > 1);

            public virtual bool CanUseInvertBW => (InvertBWItems.Count > 1);

            public virtual bool CanUseRotate180 => (Rotate180Items.Count > 1);

            /// <summary>
            /// Block cell merge has no list of its own and simply follows table-mode availability.
            /// </summary>
            public virtual bool CanUseBlockCellMerge => CanUseTableMode;

            /// <summary>
            /// Uses the media-filtered layout list, so the same model can report true for a tape
            /// and false for a tube.
            /// </summary>
            public virtual bool CanUseTableMode => LayoutModeItems.Contains(LayoutMode.Tabulation);

            public virtual bool CanUseAutoPitch => (AutoPitchItems.Count > 1);

            public virtual bool CanUsePitchCut => (PitchCutItems.Count > 1);

            /// <summary>
            /// Half cut can be listed while CanUsePitchCut is false, when the list holds only Half,
            /// as in the duplex set.
            /// </summary>
            public virtual bool CanUsePitchHalfCut => PitchCutItems.Contains(PitchCut.Half);

            /// <summary>
            /// A single-value range, such as the 0 that GetCutPositionRange returns for refused
            /// media, disables the setting.
            /// </summary>
            public virtual bool CanUseCutPosition => !(CutPositionRange.IsSingleValue);

            public virtual bool CanUsePrintFirstFeed => (PrintFirstFeedItems.Count > 1);

            /// <summary>
            /// Follows GetOffsetXRange, so it is false on every LM550 table, whose override returns
            /// 0 for all media.
            /// </summary>
            public virtual bool CanUsePrintOffsetX => !(OffsetXRange.IsSingleValue);

        }

        /// <summary>
        /// Sub-item set for table layout: it pins most formatting lists to one value each, which
        /// turns the matching CanUse flags off, and it removes repeats and numbering.
        /// </summary>
        protected class ConfigSubItemsTabulation : ConfigSubItemsNormal
        {
            /// <summary>
            /// Auto-property initializers run before any constructor body, so these fixed values
            /// are already in place when Init reads MinRepeatCount and MaxRepeatCount.
            /// </summary>
            public override int MaxRepeatCount { get; } = 1;

            public override int MinRepeatCount { get; } = 1;

            /// <summary>
            /// Pinned lists are built once per object, unlike the expression-bodied overrides in
            /// the duplex set, which build a new list on each read.
            /// </summary>
            public override ParamItems<Underline> UnderlineItems { get; } =
                new ParamItems<Underline>(Underline.Off);

            public override ParamItems<InvertBW> InvertBWItems { get; } =
                new ParamItems<InvertBW>(InvertBW.Off);

            public override ParamItems<Rotate180> Rotate180Items { get; } =
                new ParamItems<Rotate180>(Rotate180.Off);

            public override ParamItems<AutoPitch> AutoPitchItems { get; } =
                new ParamItems<AutoPitch>(AutoPitch.Off);

            public override ParamItems<AutoCharSize> AutoCharSizeItems { get; } =
                new ParamItems<AutoCharSize>(AutoCharSize.Off);

            public override ParamItems<PitchCut> PitchCutItems { get; } =
                new ParamItems<PitchCut>(PitchCut.Solid);

            public override ParamItems<TextDirection> TextDirectionItems { get; } =
                new ParamItems<TextDirection>(TextDirection.Horizontal);

            public override ParamItems<LineSpan> LineSpanItems { get; } =
                new ParamItems<LineSpan>(LineSpan.Normal);

            public override ParamItems<BlockFrame> BlockFrameItems { get; } =
                new ParamItems<BlockFrame>(BlockFrame.None);

            public ConfigSubItemsTabulation()
            {
            }

            /// <summary>
            /// Base Init still caches media type, size and pitch range; only the repeat range is
            /// then forced to the single value 1, matching the pinned limits.
            /// </summary>
            public override void Init(LocalConfigItems config, MediaOption media)
            {
                base.Init(config, media);
                m_RepeatCountRange = new ParamRange<int>(1);
            }

            /// <summary>
            /// Hides the base Create so a tabulation object is built; calling
            /// ConfigSubItemsNormal.Create instead would give a normal set.
            /// </summary>
            public new static ConfigSubItemsTabulation Create(LocalConfigItems config, MediaOption media)
            {
                ConfigSubItemsTabulation obj = new ConfigSubItemsTabulation();
                obj.Init(config, media);
                return obj;
            }

            /// <summary>
            /// Zero slots for both kinds of numbering take numbering out of table layout.
            /// </summary>
            public override int MaxBlockNumberingCount => 0;

            public override int MaxDocumentNumberingCount => 0;

            /// <summary>
            /// Unlike the other two modes, table layout offers the model's own partition choices.
            /// </summary>
            public override ParamItems<Partition> PartitionItems => m_BaseConfig.PartitionItems;

            /// <summary>
            /// Fixed to false here, ignoring the table's value.
            /// </summary>
            public override bool UseBlockFrameDefault { get; } = false;

        }

        /// <summary>
        /// Sub-item set for duplex printing: pitch length and a few media-handling options differ
        /// from normal, everything else is inherited.
        /// </summary>
        protected class ConfigSubItemsDuplex : ConfigSubItemsNormal
        {
            /// <summary>
            /// Repeats the base Init instead of calling it, so that pitch length comes from the
            /// duplex range; a change to ConfigSubItemsNormal.Init has to be copied here as well.
            /// </summary>
            public override void Init(LocalConfigItems config, MediaOption media)
            {
                m_BaseConfig = config;
                if (media != null)
                {
                    m_MediaType = media.MediaType;
                    m_MediaSize = media.MediaSize;
                    m_RepeatCountRange = m_BaseConfig.GetRepeatCountRange(media);
                    // Minimum pitch comes from the media with DuplexPrinting.On, which can differ
                    // from the single-sided minimum.
                    m_PitchLengthRange = m_BaseConfig.GetPitchLengthRangeDuplex(media);
                }
                else
                {
                    // Without media the result matches the normal set, because the repeat limits
                    // are not overridden in this class.
                    m_RepeatCountRange = new ParamRange<int>(MinRepeatCount, MaxRepeatCount);
                    m_PitchLengthRange = new ParamRange<decimal>(0, 65535);
                }
            }

            public new static ConfigSubItemsDuplex Create(LocalConfigItems config, MediaOption media)
            {
                ConfigSubItemsDuplex obj = new ConfigSubItemsDuplex();
                obj.Init(config, media);
                return obj;
            }

            public override ParamItems<Rotate180> Rotate180Items { get; } =
                new ParamItems<Rotate180>(Rotate180.Off);

            public override ParamItems<AutoPitch> AutoPitchItems { get; } =
                new ParamItems<AutoPitch>(AutoPitch.Off);

            /// <summary>
            /// Only half cut remains, so CanUsePitchCut is false while CanUsePitchHalfCut is true.
            /// </summary>
            public override ParamItems<PitchCut> PitchCutItems { get; } =
                new ParamItems<PitchCut>(PitchCut.Half);

            /// <summary>
            /// Horizontal offset is pinned to zero, which makes CanUsePrintOffsetX false.
            /// </summary>
            public override ParamRange<decimal> OffsetXRange => new ParamRange<decimal>(0);

            /// <summary>
            /// Expression-bodied, so each read returns a new ParamItems object; compare contents,
            /// not references.
            /// </summary>
            public override ParamItems<PrintTearOff> PrintTearOffItems =>
                new ParamItems<PrintTearOff>(PrintTearOff.On);

            public override ParamItems<PrintFirstFeed> PrintFirstFeedItems =>
                new ParamItems<PrintFirstFeed>(PrintFirstFeed.Off);

            public override ParamItems<PrintCopiesMargin> PrintCopiesMarginItems =>
                new ParamItems<PrintCopiesMargin>(PrintCopiesMargin.Off);
        }

        /// <summary>
        /// Base limits table, used unchanged for SDP. Static fields and auto-property initializers
        /// hold the plain lists and ranges, and the Get and MediaSupport methods trim them per
        /// media type. Every MediaSupport method here returns true for MediaType.Undef, so an
        /// undefined media leaves each list unfiltered. Model subclasses override only the
        /// properties and predicates that differ.
        /// </summary>
        protected class LocalConfigItems
        {
            //! Table data
            public static readonly decimal InitPitchLenTubeOrSleeve = new decimal(200, 0, 0, false, 1) * MediaLengthUnit;
            /// <summary>
            /// The decimal constructor takes low, middle and high 32-bit parts, a sign flag and a
            /// scale; scale 1 divides by ten, so 180 here is 18.0 and the ID plate default is 18.0
            /// times MediaLengthUnit.
            /// </summary>
            public static readonly decimal InitPitchLenIdPlate = new decimal(180, 0, 0, false, 1) * MediaLengthUnit;
            public static readonly decimal InitPitchLenTape = new decimal(100, 0, 0, false, 1) * MediaLengthUnit;
            public static readonly decimal InitPitchLenNamePlate = new decimal(100, 0, 0, false, 1) * MediaLengthUnit;
            /// <summary>
            /// End plate default 15 at scale 1 is 1.5 units, inside the end plate range of 1.0 to
            /// 5.0 below.
            /// </summary>
            public static readonly decimal InitPitchLenEndPlate = new decimal(15, 0, 0, false, 1) * MediaLengthUnit;
            public static readonly decimal InitPitchLenMarkerPlate = new decimal(1000, 0, 0, false, 1) * MediaLengthUnit;

            /// <summary>
            /// Default repeat counts per category, read by GetRepeatCountRange; virtual so a model
            /// table could change them.
            /// </summary>
            public virtual int InitRepeatCountTubeOrSleeve => 2;

            public virtual int InitRepeatCountIdPlate => 2;

            public virtual int InitRepeatCountOthers => 1; // label, plates

            /// <summary>
            /// Numbering slot limits passed through by the normal and duplex sets; the tabulation
            /// set uses 0 and LM550X1 lowers them to 1 and 15.
            /// </summary>
            public virtual int MaxBlockNumberingCount { get; } = 3;

            public virtual int MaxDocumentNumberingCount { get; } = 45;

            /// <summary>
            /// Ranges here are built as minimum, maximum and default: tubes and sleeves run 10.0 to
            /// 150.0 units with default 20.0. Only the category overload of GetPitchLengthRange
            /// returns these whole; the media overload takes just their Default.
            /// </summary>
            public virtual ParamRange<decimal> PitchLengthRangeTubeOrSleeve { get; } =
                new ParamRange<decimal>(new decimal(100, 0, 0, false, 1) * MediaLengthUnit, new decimal(1500, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenTubeOrSleeve);

            public virtual ParamRange<decimal> PitchLengthRangeMarkerPlate { get; } =
                new ParamRange<decimal>(new decimal(350, 0, 0, false, 1) * MediaLengthUnit, new decimal(1500, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenMarkerPlate);

            public virtual ParamRange<decimal> PitchLengthRangeIdPlate { get; } =
                new ParamRange<decimal>(new decimal(100, 0, 0, false, 1) * MediaLengthUnit, new decimal(600, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenIdPlate);

            /// <summary>
            /// Tape runs from 3.5 to 60.0 units; LM550X1 raises the minimum to 4.0.
            /// </summary>
            public virtual ParamRange<decimal> PitchLengthRangeTape { get; } =
                new ParamRange<decimal>(new decimal(35, 0, 0, false, 1) * MediaLengthUnit, new decimal(600, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenTape);

            public virtual ParamRange<decimal> PitchLengthRangeNamePlate { get; } =
                new ParamRange<decimal>(new decimal(25, 0, 0, false, 1) * MediaLengthUnit, new decimal(600, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenNamePlate);

            /// <summary>
            /// End plate range of 1.0 to 5.0 units with default 1.5, also returned by
            /// GetEndPlatePitchLengthRange.
            /// </summary>
            public virtual ParamRange<decimal> PitchLengthRangeEndPlate { get; } =
                new ParamRange<decimal>(new decimal(10, 0, 0, false, 1) * MediaLengthUnit, new decimal(50, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenEndPlate);

            /// <summary>
            /// Repeat counts run 1 to 300 on the base table; GetRepeatCountRange and the normal
            /// set's null-media branch both read these.
            /// </summary>
            public virtual int MaxRepeatCount { get; } = 300;

            public virtual int MinRepeatCount { get; } = 1;

            public virtual ParamItems<CharSize> CharSizeItems { get; } =
                new ParamItems<CharSize>(null, CharSize.Medium);

            /// <summary>
            /// Four widths offered with Normal as default; LM550X3 drops ThreeQuarters.
            /// </summary>
            public virtual ParamItems<CharWidth> CharWidthItems { get; } =
                new ParamItems<CharWidth>(new CharWidth[]
                {CharWidth.Double, CharWidth.Normal, CharWidth.ThreeQuarters, CharWidth.Half}, CharWidth.Normal);

            public virtual ParamItems<Underline> UnderlineItems { get; } =
                new ParamItems<Underline>(null, Underline.Off);

            public virtual ParamItems<InvertBW> InvertBWItems { get; } =
                new ParamItems<InvertBW>(null, InvertBW.Off);

            public virtual ParamItems<Rotate180> Rotate180Items { get; } =
                new ParamItems<Rotate180>(null, Rotate180.Off);

            public virtual ParamItems<Partition> PartitionItems { get; } =
                new ParamItems<Partition>(null, Partition.Off);

            public virtual ParamItems<NumberingFormat> NumberingFormatItems { get; } =
                new ParamItems<NumberingFormat>(null, NumberingFormat.Decimal);

            public virtual ParamItems<NumberingOutput> NumberingOutputItems { get; } =
                new ParamItems<NumberingOutput>(null, NumberingOutput.All);

            /// <summary>
            /// ConfigTable.GetSubItems looks for Tabulation in this list before it allows table
            /// layout.
            /// </summary>
            public virtual ParamItems<LayoutMode> LayoutModeItems { get; } =
                new ParamItems<LayoutMode>(null, LayoutMode.Normal);

            public virtual ParamItems<DuplexPrinting> DuplexPrintingItems { get; } =
                new ParamItems<DuplexPrinting>(null, DuplexPrinting.Off);

            public virtual ParamItems<AutoPitch> AutoPitchItems { get; } =
                new ParamItems<AutoPitch>(null, AutoPitch.Off);

            /// <summary>
            /// Four automatic sizing modes with Normal as default; LM550X1 keeps only Off and
            /// Normal, and the tabulation set pins Off.
            /// </summary>
            public virtual ParamItems<AutoCharSize> AutoCharSizeItems { get; } =
                new ParamItems<AutoCharSize>(new AutoCharSize[]
                {AutoCharSize.Off, AutoCharSize.Normal, AutoCharSize.Extension, AutoCharSize.AutoWidth}, AutoCharSize.Normal);

            /// <summary>
            /// Read by GetPitchCutItems; sub-item sets expose the filtered result as PitchCutItems.
            /// </summary>
            public virtual ParamItems<PitchCut> PitchItems { get; } =
                new ParamItems<PitchCut>(null, PitchCut.Half);

            public virtual ParamItems<TextDirection> TextDirectionItems { get; } =
                new ParamItems<TextDirection>(null, TextDirection.Horizontal);

            public virtual ParamItems<CharSpan> CharSpanItems { get; } =
                new ParamItems<CharSpan>(null, CharSpan.Normal);

            public virtual ParamItems<LineSpan> LineSpanItems { get; } =
                new ParamItems<LineSpan>(null, LineSpan.Normal);

            public virtual ParamItems<PrintFont> PrintFontItems { get; } =
                new ParamItems<PrintFont>(null, PrintFont.Lucid);

            public virtual ParamItems<Select69> Select69Items { get; } =
                new ParamItems<Select69>(null, Select69.None);

            public virtual ParamItems<ZeroSlash> ZeroSlashItems { get; } =
                new ParamItems<ZeroSlash>(null, ZeroSlash.Off);

            public virtual ParamItems<BlockFrame> BlockFrameItems { get; } =
                new ParamItems<BlockFrame>(new BlockFrame[]
                { BlockFrame.Normal, BlockFrame.Narrow, BlockFrame.Wide }, BlockFrame.Normal);

            public virtual ParamItems<NumberingOrder> NumberingOrderItems { get; } =
                new ParamItems<NumberingOrder>(null, NumberingOrder.PriorRepeat);

            /// <summary>
            /// Cut position runs from -2.0 to 2.0 with default 0, in ParamLengthUnit; the true sign
            /// flag is what makes the minimum negative.
            /// </summary>
            public virtual ParamRange<decimal> CutPositionRange { get; } =
                 new ParamRange<decimal>(
                                new decimal(20, 0, 0, true, 1) * ParamLengthUnit,
                                new decimal(20, 0, 0, false, 1) * ParamLengthUnit,
                                new decimal(0, 0, 0, false, 1) * ParamLengthUnit);

            /// <summary>
            /// Vertical offset for SDP runs from -3.8 to 3.8 with default 0, in ParamLengthUnit.
            /// </summary>
            public virtual ParamRange<decimal> OffsetYRangeSDP { get; } =
                 new ParamRange<decimal>(
                                new decimal(38, 0, 0, true, 1) * ParamLengthUnit,
                                new decimal(38, 0, 0, false, 1) * ParamLengthUnit,
                                new decimal(0, 0, 0, false, 1) * ParamLengthUnit);

            /// <summary>
            /// Horizontal offset runs from 0 to 8.0 with default 0; GetOffsetXRange keeps it only
            /// for block markers or undefined media.
            /// </summary>
            public virtual ParamRange<decimal> OffsetXRange { get; } =
                 new ParamRange<decimal>(
                                new decimal(0, 0, 0, false, 1) * ParamLengthUnit,
                                new decimal(80, 0, 0, false, 1) * ParamLengthUnit,
                                new decimal(0, 0, 0, false, 1) * ParamLengthUnit);

            /// <summary>
            /// Density 1 to 9 with default 5; the LM550 tables use 1 to 8 with default 4.
            /// </summary>
            public virtual ParamRange<uint> DensityRange { get; } =
                                new ParamRange<uint>(1, 9, 5);

            public virtual ParamItems<PrintSpeed> PrintSpeedItems { get; } =
                 new ParamItems<PrintSpeed>(null, PrintSpeed.Normal);

            public virtual ParamItems<PrintTearOff> PrintTearOffItems { get; } =
                 new ParamItems<PrintTearOff>(null, PrintTearOff.On);

            public virtual ParamItems<PrintFirstFeed> PrintFirstFeedItems { get; } = 
                new ParamItems<PrintFirstFeed>(null, PrintFirstFeed.Off);

            public virtual ParamItems<PrintCopiesMargin> PrintCopiesMarginItems { get; } =
                 new ParamItems<PrintCopiesMargin>(null, PrintCopiesMargin.On);

            public LocalConfigItems()
            {
            }

            /// <summary>
            /// Fixed per-category ranges from the virtual properties, so model overrides such as
            /// the LM550X3 tube range take effect; a category other than the six listed throws
            /// NotImplementedException.
            /// </summary>
            public virtual ParamRange<decimal> GetPitchLengthRange(MediaCategory category)
            {
                switch (category)
                {
                    case MediaCategory.TubeOrSleeve:
                        return PitchLengthRangeTubeOrSleeve;

                    case MediaCategory.MarkerPlate:
                        return PitchLengthRangeMarkerPlate;

                    case MediaCategory.IdPlate:
                        return PitchLengthRangeIdPlate;

                    case MediaCategory.Tape:
                        return PitchLengthRangeTape;

                    case MediaCategory.NamePlate:
                        return PitchLengthRangeNamePlate;

                    case MediaCategory.EndPlate:
                        return PitchLengthRangeEndPlate;

                    default:
                        throw new NotImplementedException(
                            $"Category={category}");
                }
            }

            /// <summary>
            /// Not virtual, but it reads the virtual PitchLengthRangeEndPlate, so a model override
            /// still applies.
            /// </summary>
            public ParamRange<decimal> GetEndPlatePitchLengthRange()
            {
                return PitchLengthRangeEndPlate;
            }

            /// <summary>
            /// For fixed-pitch media (labels and block markers) the default is the media's own
            /// single-sided minimum; for all other media it is the category's table default.
            /// Example: a tube on the base table gets the media's own minimum and maximum with
            /// default 20.0 units.
            /// </summary>
            public ParamRange<decimal> GetPitchLengthRange(MediaOption media)
            {
                MediaCategory category = media.MediaType.ToCategory();

                decimal minValue = media.GetMinPitchLength(DuplexPrinting.Off);
                if (IsVariablePitchLength(media.MediaType))
                {
                    minValue = GetPitchLengthRange(category).Default;
                }

                return new ParamRange<decimal>(
                    media.GetMinPitchLength(DuplexPrinting.Off), media.MaxPitchLength, minValue);
            }

            /// <summary>
            /// Same as the single-sided version, but both the minimum and the fixed-pitch default
            /// use the media's duplex minimum; ConfigSubItemsDuplex.Init calls it.
            /// </summary>
            public ParamRange<decimal> GetPitchLengthRangeDuplex(MediaOption media)
            {
                MediaCategory category = media.MediaType.ToCategory();

                decimal minValue = media.GetMinPitchLength(DuplexPrinting.On);
                if (IsVariablePitchLength(media.MediaType))
                {
                    minValue = GetPitchLengthRange(category).Default;
                }

                return new ParamRange<decimal>(
                    media.GetMinPitchLength(DuplexPrinting.On), media.MaxPitchLength, minValue);
            }

            /// <summary>
            /// Minimum and maximum come from the virtual limits and only the default depends on the
            /// category: 2 for tube or sleeve and ID plate, 1 otherwise. Example: on an LM550X1
            /// table an ID plate gets 1 to 100 with default 2.
            /// </summary>
            public virtual ParamRange<int> GetRepeatCountRange(MediaCategory category)
            {
                int defaultValue;
                switch (category)
                {
                    case MediaCategory.TubeOrSleeve:
                        defaultValue = InitRepeatCountTubeOrSleeve;
                        break;

                    case MediaCategory.IdPlate:
                        defaultValue = InitRepeatCountIdPlate;
                        break;

                    default: // label, plates
                        defaultValue = InitRepeatCountOthers;
                        break;
                }
                return new ParamRange<int>(MinRepeatCount, MaxRepeatCount, defaultValue);
            }

            /// <summary>
            /// Goes through the category, so the media and category overloads always agree.
            /// </summary>
            public ParamRange<int> GetRepeatCountRange(MediaOption media)
            {
                MediaCategory category = media.MediaType.ToCategory();
                return GetRepeatCountRange(category);
            }

            /// <summary>
            /// No initializer, so false unless a model overrides it; the tabulation set ignores it
            /// and reports false.
            /// </summary>
            public virtual bool UseBlockFrameDefault { get; }

            /// <summary>
            /// No initializer in the base table; LM550X3 and its subclasses supply -10 to 12 with
            /// default 0.
            /// </summary>
            public virtual ParamRange<int> OffsetYRange5XX { get; }

            /// <summary>
            /// Only a list with more than one entry is narrowed; for refused media the result is a
            /// new list holding only Off.
            /// </summary>
            public virtual ParamItems<Rotate180> GetRotate180Items(MediaType mediaType)
            {
                var orgItems = Rotate180Items;
                if (orgItems.Count > 1 && !MediaSupportRotate180(mediaType))
                {
                    return new ParamItems<Rotate180>(Rotate180.Off);
                }
                return orgItems;
            }

            /// <summary>
            /// Drops Tabulation for media other than tapes and name plates; undefined media keep
            /// the full list.
            /// </summary>
            public virtual ParamItems<LayoutMode> GetLayoutModeItems(MediaType mediaType)
            {
                var orgItems = LayoutModeItems;
                if (orgItems.Contains(LayoutMode.Tabulation) && !MediaSupportTableMode(mediaType))
                {
                    return orgItems.ExtractValue(LayoutMode.Tabulation);
                }
                return orgItems;
            }

            /// <summary>
            /// Drops DuplexPrinting.On when the media type's own IsDuplexPrintingSupport refuses
            /// it.
            /// </summary>
            public virtual ParamItems<DuplexPrinting> GetDuplexPrintingItems(MediaType mediaType)
            {
                var orgItems = DuplexPrintingItems;
                if (orgItems.Contains(DuplexPrinting.On) && !MediaSupportDuplexPrinting(mediaType))
                {
                    return orgItems.ExtractValue(DuplexPrinting.On);
                }
                return orgItems;
            }

            /// <summary>
            /// Drops AutoPitch.On for fixed-pitch media, that is labels and block markers.
            /// </summary>
            public virtual ParamItems<AutoPitch> GetAutoPitchItems(MediaType mediaType)
            {
                var orgItems = AutoPitchItems;
                if (orgItems.Contains(AutoPitch.On) && !MediaSupportAutoPitch(mediaType))
                {
                    return orgItems.ExtractValue(AutoPitch.On);
                }
                return orgItems;
            }

            /// <summary>
            /// With more than one entry in the model list there are three outcomes: media that
            /// cannot be cut get only None; media that can be cut but not half cut lose Half plus
            /// Solid for name plates or Dot for others; the rest keep the full list. Example: on
            /// the base table a name plate is variable-length, so it can be cut, but half cut is
            /// refused, so Half and Solid are removed.
            /// </summary>
            public virtual ParamItems<PitchCut> GetPitchCutItems(MediaType mediaType, MediaSize mediaSize)
            {
                var orgItems = PitchItems;
                if (orgItems.Count > 1)
                {
                    if (!MediaSupportPitchCut(mediaType, mediaSize))
                    {
                        return new ParamItems<PitchCut>(PitchCut.None);
                    }
                    else
                    {
                        if (!MediaSupportPitchHalfCut(mediaType, mediaSize))
                        {
                            PitchCut excludeValue = (mediaType.IsNamePlate() ? PitchCut.Solid : PitchCut.Dot);
                            return orgItems.ExtractValue(PitchCut.Half, excludeValue);
                        }
                    }
                }

                return orgItems;
            }

            /// <summary>
            /// Collapses an adjustable range to the single value 0 when the media refuses a cut
            /// position; on the base table name plates, labels and block markers are refused.
            /// </summary>
            public virtual ParamRange<decimal> GetCutPositionRange(MediaType mediaType)
            {
                ParamRange<decimal> ret = CutPositionRange;
                if (!ret.IsSingleValue && !MediaSupportCutPosition(mediaType))
                {
                    ret = new ParamRange<decimal>(0);
                }
                return ret;
            }

            /// <summary>
            /// On the base table only block markers and undefined media keep the 0 to 8.0 range;
            /// every other media gets 0.
            /// </summary>
            public virtual ParamRange<decimal> GetOffsetXRange(MediaType mediaType)
            {
                ParamRange<decimal> ret = OffsetXRange;
                if (!ret.IsSingleValue && !MediaSupportPrintOffsetX(mediaType))
                {
                    ret = new ParamRange<decimal>(0);
                }
                return ret;
            }

            /// <summary>
            /// Block markers are held to Off when the model offers a real choice.
            /// </summary>
            public virtual ParamItems<PrintFirstFeed> GetPrintFirstFeedItems(MediaType mediaType)
            {
                var orgItems = PrintFirstFeedItems;
                if (orgItems.Count > 1 && !MediaSupportPrintFirstFeed(mediaType))
                {
                    return new ParamItems<PrintFirstFeed>(PrintFirstFeed.Off);
                }
                return orgItems;
            }

            /// <summary>
            /// The one place where Undef is tested; each predicate below calls it, and it is
            /// virtual, so a subclass can change what counts as undefined.
            /// </summary>
            protected virtual bool IsMediaTypeUndef(MediaType mediaType)
            {
                return mediaType == MediaType.Undef;
            }

            /// <summary>
            /// Fixed length means labels and block markers; Undef is never fixed.
            /// </summary>
            public virtual bool IsFixedPitchLength(MediaType mediaType)
            {
                return !IsMediaTypeUndef(mediaType) && (mediaType.IsLabel() || mediaType.IsBlockMarker());
            }

            /// <summary>
            /// Everything not fixed, plus Undef, so with the base definitions the two predicates
            /// are exact opposites.
            /// </summary>
            public virtual bool IsVariablePitchLength(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || !IsFixedPitchLength(mediaType);
            }

            /// <summary>
            /// Rotation is allowed only for sleeves and tubes.
            /// </summary>
            public virtual bool MediaSupportRotate180(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || mediaType.IsSleeve() || mediaType.IsTube();
            }

            /// <summary>
            /// Table layout is allowed only for tapes and name plates.
            /// </summary>
            public virtual bool MediaSupportTableMode(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || mediaType.IsTape() || mediaType.IsNamePlate();
            }

            public virtual bool MediaSupportDuplexPrinting(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || mediaType.IsDuplexPrintingSupport();
            }

            public virtual bool MediaSupportAutoPitch(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || IsVariablePitchLength(mediaType);
            }

            /// <summary>
            /// Same rule as auto pitch: only variable-length media can be cut between pitches; the
            /// media size is not consulted on this base table.
            /// </summary>
            public virtual bool MediaSupportPitchCut(MediaType mediaType, MediaSize mediaSize)
            {
                return IsMediaTypeUndef(mediaType) || IsVariablePitchLength(mediaType);
            }

            /// <summary>
            /// Name plates are the one refused type here; LM550X3 adds two tube sizes on top.
            /// </summary>
            public virtual bool MediaSupportPitchHalfCut(MediaType mediaType, MediaSize mediaSize)
            {
                return IsMediaTypeUndef(mediaType) || !mediaType.IsNamePlate();
            }

            /// <summary>
            /// Cut position is refused for name plates, block markers and labels.
            /// </summary>
            public virtual bool MediaSupportCutPosition(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || !(mediaType.IsNamePlate() || mediaType.IsBlockMarker() || mediaType.IsLabel());
            }

            /// <summary>
            /// Block markers cannot use first feed, yet they are the only defined type allowed a
            /// horizontal offset below.
            /// </summary>
            public virtual bool MediaSupportPrintFirstFeed(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || !mediaType.IsBlockMarker();
            }

            public virtual bool MediaSupportPrintOffsetX(MediaType mediaType)
            {
                return IsMediaTypeUndef(mediaType) || mediaType.IsBlockMarker();
            }
        }

        /// <summary>
        /// Smallest model table: LM550X2 limits plus a shorter repeat range, fewer numbering slots,
        /// no underline choice, two auto-size modes and one fixed font per region. Base
        /// constructors run first, so LM550X3's region setup is done before the font list here is
        /// set.
        /// </summary>
        private class ConfigLimitsLM550X1 : ConfigLimitsLM550X2
        {
            /// <summary>
            /// Tape minimum is 4.0 units instead of 3.5; maximum and default stay as in the base
            /// table.
            /// </summary>
            public override ParamRange<decimal> PitchLengthRangeTape { get; } =
                 new ParamRange<decimal>(new decimal(40, 0, 0, false, 1) * MediaLengthUnit, new decimal(600, 0, 0, false, 1) * MediaLengthUnit, LocalConfigItems.InitPitchLenTape);

            public ConfigLimitsLM550X1(PrinterRegion region) : base(region)
            {
                // Assigns this class's own PrintFontItems backing field, so the list LM550X3's
                // constructor stored in its own field is no longer reached through the virtual
                // property. JP gets only Normal, every other region only Bold.
                PrintFontItems = (region == PrinterRegion.JP ? PrintFontItems_JP : PrintFontItems_XX);
            }

            /// <summary>
            /// Makes GetRepeatCountRange give 1 to 100 for every category.
            /// </summary>
            public override int MaxRepeatCount => 100;

            public override int MaxBlockNumberingCount => 1;

            public override int MaxDocumentNumberingCount => 15;

            public override ParamItems<Underline> UnderlineItems =>
                new ParamItems<Underline>(new Underline[] { Underline.Off });

            public override ParamItems<AutoCharSize> AutoCharSizeItems =>
                new ParamItems<AutoCharSize>(
                new AutoCharSize[] { AutoCharSize.Off, AutoCharSize.Normal }, AutoCharSize.Normal);

            public override ParamItems<PrintFont> PrintFontItems { get; }

            /// <summary>
            /// These statics share names with LM550X3's and hide them; inside this class the
            /// unqualified names resolve to these single-font lists.
            /// </summary>
            public static ParamItems<PrintFont> PrintFontItems_JP =>
                new ParamItems<PrintFont>(new PrintFont[] { PrintFont.Normal });

            public static ParamItems<PrintFont> PrintFontItems_XX =>
                new ParamItems<PrintFont>(new PrintFont[] { PrintFont.Bold });

        }

        /// <summary>
        /// Full LM550 table, shared by X3 and, through inheritance, by X2 and X1. The constructor
        /// chooses region-specific character sizes, inverse, tube pitch range and fonts; the other
        /// overrides fix values that do not vary by region.
        /// </summary>
        private class ConfigLimitsLM550X3 : LocalConfigItems
        {
            /// <summary>
            /// JP tubes and sleeves stop at 60.0 units, other regions at 150.0; both start at 10.0
            /// with default 20.0.
            /// </summary>
            protected static ParamRange<decimal> PitchLengthTubeOrSleeve_JP { get; } =
                 new ParamRange<decimal>(
                    new decimal(100, 0, 0, false, 1) * MediaLengthUnit, new decimal(600, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenTubeOrSleeve);

            protected static ParamRange<decimal> PitchLengthTubeOrSleeve_XX { get; } =
                 new ParamRange<decimal>(
                    new decimal(100, 0, 0, false, 1) * MediaLengthUnit, new decimal(1500, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenTubeOrSleeve);

            /// <summary>
            /// The initializer value is overwritten in the constructor, so callers see the region's
            /// range.
            /// </summary>
            public override ParamRange<decimal> PitchLengthRangeTubeOrSleeve { get; } =
                 new ParamRange<decimal>(
                    new decimal(100, 0, 0, false, 1) * MediaLengthUnit, new decimal(1500, 0, 0, false, 1) * MediaLengthUnit, InitPitchLenTubeOrSleeve);

            /// <summary>
            /// JP character sizes are built with no explicit array, unlike the five sizes listed
            /// for other regions.
            /// </summary>
            protected static ParamItems<CharSize> CharSizeItems_JP { get; } =
                 new ParamItems<CharSize>(null, CharSize.Medium);

            /// <summary>
            /// Expression-bodied, so each read builds a new list; the constructor reads it once, so
            /// the table keeps a single instance.
            /// </summary>
            protected static ParamItems<CharSize> CharSizeItems_XX =>
                new ParamItems<CharSize>(
                new CharSize[]
                { CharSize.Tiny, CharSize.Small, CharSize.Medium, CharSize.Large, CharSize.Huge }, 
                CharSize.Medium);

            /// <summary>
            /// Built with the parameterless constructor; other regions get a list holding only Off.
            /// </summary>
            protected static ParamItems<InvertBW> InvertBWItems_JP { get; } =
                 new ParamItems<InvertBW>();

            protected static ParamItems<InvertBW> InvertBWItems_XX =>
                new ParamItems<InvertBW>(new InvertBW[] { InvertBW.Off });

            /// <summary>
            /// Region values go into getter-only auto-properties, which only a constructor may
            /// assign; they are set once and then fixed for the shared static table. Regions other
            /// than JP take the XX values, and fonts also treat KR separately.
            /// </summary>
            public ConfigLimitsLM550X3(PrinterRegion region)
            {
                CharSizeItems = (region == PrinterRegion.JP) ? CharSizeItems_JP : CharSizeItems_XX;
                InvertBWItems = (region == PrinterRegion.JP ? InvertBWItems_JP : InvertBWItems_XX);
                PitchLengthRangeTubeOrSleeve = (region == PrinterRegion.JP ? PitchLengthTubeOrSleeve_JP : PitchLengthTubeOrSleeve_XX);
                switch (region)
                {
                    case PrinterRegion.JP:
                        PrintFontItems = PrintFontItems_JP;
                        break;

                    case PrinterRegion.KR:
                        PrintFontItems = PrintFontItems_KR;
                        break;

                    default:
                        PrintFontItems = PrintFontItems_XX;
                        break;
                }
            }

            public override ParamItems<CharSize> CharSizeItems { get; }

            public override ParamItems<CharWidth> CharWidthItems =>
                                new ParamItems<CharWidth>(
                new CharWidth[]
                { CharWidth.Double, CharWidth.Normal, CharWidth.Half }, CharWidth.Normal);

            public override ParamItems<InvertBW> InvertBWItems { get; }

            /// <summary>
            /// Rotation holds only Off, so GetRotate180Items returns this one-entry list unchanged
            /// for every media.
            /// </summary>
            public override ParamItems<Rotate180> Rotate180Items =>
                new ParamItems<Rotate180>(new Rotate180[] { Rotate180.Off });

            /// <summary>
            /// Partition offered only as On; the tabulation set is the only reader, and with the
            /// layout list below it is not chosen for these tables.
            /// </summary>
            public override ParamItems<Partition> PartitionItems =>
                new ParamItems<Partition>(new Partition[] { Partition.On });

            /// <summary>
            /// With only Normal listed, ConfigTable.GetSubItems never picks the tabulation set for
            /// these models and CanUseTableMode is false.
            /// </summary>
            public override ParamItems<LayoutMode> LayoutModeItems =>
                new ParamItems<LayoutMode>(new LayoutMode[] { LayoutMode.Normal });

            public override ParamItems<PrintFont> PrintFontItems { get; }

            /// <summary>
            /// JP offers four fonts, KR three, other regions three plus Vietnam; each list defaults
            /// to Lucid.
            /// </summary>
            public static ParamItems<PrintFont> PrintFontItems_JP =>
                new ParamItems<PrintFont>(
                    new PrintFont[]
                    { PrintFont.Normal, PrintFont.Bold, PrintFont.Lucid, PrintFont.Square }, PrintFont.Lucid);

            public static ParamItems<PrintFont> PrintFontItems_KR =>
                new ParamItems<PrintFont>(
                    new PrintFont[]
                    { PrintFont.Bold, PrintFont.Lucid, PrintFont.Square }, PrintFont.Lucid);

            public static ParamItems<PrintFont> PrintFontItems_XX =>
                new ParamItems<PrintFont>(
                    new PrintFont[]
                    { PrintFont.Bold, PrintFont.Lucid, PrintFont.Square, PrintFont.Vietnam }, PrintFont.Lucid);

            /// <summary>
            /// Select69 is fixed to Underline on these models.
            /// </summary>
            public override ParamItems<Select69> Select69Items =>
                new ParamItems<Select69>(new Select69[] { Select69.Underline });

            public override ParamRange<decimal> OffsetYRangeSDP { get; }

            /// <summary>
            /// Vertical offset in whole steps from -10 to 12 with default 0.
            /// </summary>
            public override ParamRange<int> OffsetYRange5XX =>
                 new ParamRange<int>(-10, 12, 0);

            public override ParamRange<uint> DensityRange =>
                new ParamRange<uint>(1, 8, 4);

            public override ParamItems<PrintTearOff> PrintTearOffItems =>
                 new ParamItems<PrintTearOff>(new PrintTearOff[] { PrintTearOff.On });

            /// <summary>
            /// First feed is a real choice here, so GetPrintFirstFeedItems still narrows it to Off
            /// for block markers.
            /// </summary>
            public override ParamItems<PrintFirstFeed> PrintFirstFeedItems =>
                 new ParamItems<PrintFirstFeed>(
                new PrintFirstFeed[] { PrintFirstFeed.Off, PrintFirstFeed.On }, PrintFirstFeed.Off);

            public override ParamItems<PrintCopiesMargin> PrintCopiesMarginItems =>
                 new ParamItems<PrintCopiesMargin>(new PrintCopiesMargin[] { PrintCopiesMargin.On });

            /// <summary>
            /// Horizontal offset is 0 for every media, block markers included, so
            /// CanUsePrintOffsetX is false.
            /// </summary>
            public override ParamRange<decimal> GetOffsetXRange(MediaType mediaType)
            {
                return new ParamRange<decimal> ( 0 );
            }

            /// <summary>
            /// Undef returns true before the base check; otherwise tubes of size HeatShrinkTube068
            /// or GenericTube080 are refused on top of the base name-plate rule. Example: such a
            /// tube can still be cut, so when the pitch list has more than one entry
            /// GetPitchCutItems removes Half and Dot.
            /// </summary>
            public override bool MediaSupportPitchHalfCut(MediaType mediaType, MediaSize mediaSize)
            {
                if (IsMediaTypeUndef(mediaType))
                {
                    return true;
                }

                bool ret = base.MediaSupportPitchHalfCut(mediaType, mediaSize);
                if (ret && mediaType.IsTube())
                {
                    if (mediaSize == MediaSize.HeatShrinkTube068 || mediaSize == MediaSize.GenericTube080)
                    {
                        ret = false;
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// SDP uses the base table unchanged.
        /// </summary>
        private class ConfigLimitsSDP : LocalConfigItems
        {
        }

        /// <summary>
        /// LM550X3 limits with zero slash fixed to On; region handling comes from the LM550X3
        /// constructor.
        /// </summary>
        private class ConfigLimitsLM550X2 : ConfigLimitsLM550X3
        {
            public ConfigLimitsLM550X2(PrinterRegion region) : base(region)
            {
            }

            public override ParamItems<ZeroSlash> ZeroSlashItems =>
                new ParamItems<ZeroSlash>(new ZeroSlash[] { ZeroSlash.On });
        }

        /// <summary>
        /// Tables are built once at type initialization and shared by every ConfigTable; the XX
        /// tables are built with EU, which takes the default branches of the constructors. X1 has
        /// no KR table, so KR maps to the XX one.
        /// </summary>
        private static readonly ConfigLimitsLM550X1 TableObject_LM550X1_JP = new ConfigLimitsLM550X1(PrinterRegion.JP);
        private static readonly ConfigLimitsLM550X1 TableObject_LM550X1_XX = new ConfigLimitsLM550X1(PrinterRegion.EU);

        private static readonly ConfigLimitsLM550X3 TableObject_LM550X3_JP = new ConfigLimitsLM550X3(PrinterRegion.JP);
        private static readonly ConfigLimitsLM550X3 TableObject_LM550X3_KR = new ConfigLimitsLM550X3(PrinterRegion.KR);
        private static readonly ConfigLimitsLM550X3 TableObject_LM550X3_XX = new ConfigLimitsLM550X3(PrinterRegion.EU);

        private static readonly ConfigLimitsSDP TableObject_SDP_XX = new ConfigLimitsSDP();

        private static readonly ConfigLimitsLM550X2 TableObject_LM550X2_JP = new ConfigLimitsLM550X2(PrinterRegion.JP);
        private static readonly ConfigLimitsLM550X2 TableObject_LM550X2_KR = new ConfigLimitsLM550X2(PrinterRegion.KR);
        private static readonly ConfigLimitsLM550X2 TableObject_LM550X2_XX = new ConfigLimitsLM550X2(PrinterRegion.EU);

        /// <summary>
        /// JP has its own table and the seven other listed regions share the XX table; unlisted
        /// regions throw.
        /// </summary>
        private static LocalConfigItems GetConfigLimitsLM550X1(PrinterRegion region, PrinterModel printer)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                    return TableObject_LM550X1_JP;

                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return TableObject_LM550X1_XX;

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// JP and KR each have a table, and the six other listed regions share the XX table;
        /// unlisted regions throw.
        /// </summary>
        private static LocalConfigItems GetConfigLimitsLM550X3(PrinterRegion region, PrinterModel printer)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                    return TableObject_LM550X3_JP;

                case PrinterRegion.KR:
                    return TableObject_LM550X3_KR;

                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return TableObject_LM550X3_XX;

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// One table for all eight listed regions, so the region is only checked against the list
        /// here.
        /// </summary>
        private static LocalConfigItems GetConfigLimitsSDP(PrinterRegion region, PrinterModel printer)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                case PrinterRegion.KR:
                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return TableObject_SDP_XX;

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }

        /// <summary>
        /// Same region mapping as LM550X3, with separate JP and KR tables.
        /// </summary>
        private static LocalConfigItems GetConfigLimitsLM550X2(PrinterRegion region, PrinterModel printer)
        {
            switch (region)
            {
                case PrinterRegion.JP:
                    return TableObject_LM550X2_JP;

                case PrinterRegion.KR:
                    return TableObject_LM550X2_KR;

                case PrinterRegion.EU:
                case PrinterRegion.US:
                case PrinterRegion.CN:
                case PrinterRegion.TW:
                case PrinterRegion.TH:
                case PrinterRegion.ML:
                    return TableObject_LM550X2_XX;

                default:
                    throw new NotImplementedException($"Region={region}, Printer={printer}");
            }
        }
    }
}

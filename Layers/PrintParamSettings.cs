/*
 * Edits a set of print options on one settings page and converts them to and from a PrintOption.
 * InitData must run before anything else, because every other method reads the stored
 * SwitchingData. Whenever that data reports a change, the page re-reads the limits for the current
 * print format and media from the config table. It then resets the ranges and enabled states of
 * the numeric boxes, the density slider and the radio groups, and refreshes the unit labels.
 * Setting PrintOption relies on those enabled states: a disabled control gets the config default
 * instead of the incoming value. The head position is a length on SDP models and a counter on 5XX
 * models, and any other model throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Controls.Helper;
using Max.LetatwinPro.Data;

namespace Max.LetatwinPro.Layers
{
    public partial class PrintParamSettings : SwitchingPage
    {
        /// <summary>
        /// Holds the buttons of all four radio groups in one map. Boxed enums of different types
        /// never compare equal, so PrintTearOff.Off and PrintFirstFeed.Off are separate keys even
        /// if their underlying numbers match. Callers can look a button up directly from a
        /// PrintOption field.
        /// </summary>
        private readonly Dictionary<Enum, ImageRadioButton> dicControls;

        // GroupBox control and the option type its radio buttons belong to
        private readonly List<( GroupBox groupBox, Type type )> groupList;

        /// <summary>
        /// Assigned only by InitData. It supplies the printer model, config table, print format and
        /// media option, and the property getter and setter, VerifyValues and the refresh steps all
        /// dereference it.
        /// </summary>
        private SwitchingData switchingData;

        #region PROPERTIES

        [Browsable( false )]
        [DefaultValue( null )]
        public PrintOption PrintOption
        {
            get
            {
                // In the designer there is no SwitchingData yet, so the getter returns null and
                // the setter does nothing rather than reading config values.
                if ( DesignMode ) return null;

                return GetPrintOption();
            }
            set
            {
                if ( DesignMode ) return;

                SetPrintOption( value );
            }
        }

        #endregion

        /// <summary>
        /// InitializeComponent must come first, because the radio button and group fields are null
        /// until the designer code creates them, and the map and list below store those references.
        /// </summary>
        public PrintParamSettings()
        {
            InitializeComponent();

            dicControls = new Dictionary<Enum, ImageRadioButton>
            {
                { PrintSpeed.Normal, radioButtonLowSpeedOff },
                { PrintSpeed.Low, radioButtonLowSpeedOn },

                { PrintTearOff.Off, radioButtonEndFeedOff },
                { PrintTearOff.On, radioButtonEndFeedOn },

                { PrintFirstFeed.Off, radioButtonTopFeedOff },
                { PrintFirstFeed.On, radioButtonTopFeedOn },
                { PrintFirstFeed.Auto, radioButtonTopFeedAuto },

                { PrintCopiesMargin.Off, radioButtonCopyMarginOff },
                { PrintCopiesMargin.On, radioButtonCopyMarginOn }
            };

            // Only the four radio groups take part in SetControlEnabled. The numeric boxes get
            // their enabled state in SetupUpDownControls, and the density group is not switched
            // off by this list.
            groupList = new List<(GroupBox groupBox, Type type)>
            {
                ( groupLowSpeed, typeof( PrintSpeed ) ),
                ( groupTopFeed, typeof( PrintFirstFeed ) ),
                ( groupEndFeed, typeof( PrintTearOff ) ),
                ( groupCopyMargin, typeof( PrintCopiesMargin ) )
            };
        }

        #region PUBLIC METHODS

        /// <summary>
        /// Stores the data, subscribes to its changes and applies ranges and labels at once. Each
        /// later PropertyChanged repeats that refresh.
        /// </summary>
        public override void InitData( SwitchingData data )
        {
            if ( data == null )
                throw new ArgumentNullException( nameof( data ), "Parameter cannot be null." );

            switchingData = data;
            switchingData.PropertyChanged += SwitchingData_PropertyChanged;

            SetValues();
        }

        private void SwitchingData_PropertyChanged( object sender, EventArgs e )
        {
            // Any property change, whatever its name, reruns the whole refresh. Values already
            // shown in the controls are not reloaded here.
            SetValues();
        }

        private void SetValues()
        {
            // Ranges come before labels. Both steps branch on the printer model, so an unsupported
            // model throws here before any label text changes.
            SetupUpDownControls();
            ResetLengthUnitLabels();
        }

        public override void GetValues()
        {
            UserDefaults userDefaults = switchingData.UserDefaults;
        }

        /// <summary>
        /// Checks cut, head and feed position in that order and stops at the first value outside
        /// its range. It reports that value's min, max and unit, moves focus to the box and returns
        /// false. It returns true only if all three pass.
        /// </summary>
        public override bool VerifyValues()
        {
            PrinterModel printerModel = switchingData.PrinterModel;

            var itemProperties = new List<( NumericUpDownEx upDownCtrl, string unitName )>
            {
                ( upDownCutPosition, AppModel.LengthUnit.GetDisplayName() )
            };

            // On 5XX models the head value is a counter, so the range message carries no length
            // unit.
            itemProperties.Add( ( upDownHeadPosition, printerModel.Is5XX() ? string.Empty : AppModel.LengthUnit.GetDisplayName() ) );

            itemProperties.Add( ( upDownFeedPosition, AppModel.LengthUnit.GetDisplayName() ) );

            foreach ( ( NumericUpDownEx upDownCtrl, string unitName ) in itemProperties )
                if ( !UpDownControlHelper.ValidateRange( upDownCtrl ) )
                {
                    ( string min, string max ) = upDownCtrl.RangeToString();
                    MessageId.Settings_OutOfRange.Show( min, max, unitName );

                    UpDownControlHelper.SetFocus( upDownCtrl );

                    return false;
                }

            return true;
        }

        #endregion

        #region PRIVATE METHODS

        // This sets the range and current value for all UpDown controls.
        protected void SetupUpDownControls()
        {
            PrinterModel printerModel = switchingData.PrinterModel;

            IConfigTable configTable = switchingData.ConfigTable;
            PrintFormat printFormat = switchingData.PrintFormat;
            MediaOption mediaOption = switchingData.MediaOption;

            // The same format and media lookup is repeated in SetPrintOption. The ranges set here
            // and the defaults used there therefore come from one IConfigSubItems.
            IConfigSubItems configLimits = configTable.GetSubItems( printFormat, mediaOption );

            ParamRange<decimal> paramRange = configLimits.CutPositionRange;
            UpDownControlHelper.SetLengthRange( upDownCutPosition, paramRange );
            // This flag decides later whether SetPrintOption shows the incoming cut position or
            // the config default.
            upDownCutPosition.Enabled = configLimits.CanUseCutPosition;

            // SDP models take the head position as a length and 5XX models take it as a counter.
            // This branch sets only the range; the head box's enabled state is never changed here.
            if ( printerModel.IsSDP() )
                UpDownControlHelper.SetLengthRange( upDownHeadPosition, configLimits.OffsetYRangeSDP );
            else if ( printerModel.Is5XX() )
                UpDownControlHelper.SetCounterRange( upDownHeadPosition, configLimits.OffsetYRange5XX );
            else
                throw new NotImplementedException( $"Printer={AppModel.CurrentPrinterModel}" );

            paramRange = configLimits.OffsetXRange;
            UpDownControlHelper.SetLengthRange( upDownFeedPosition, paramRange );
            upDownFeedPosition.Enabled = configLimits.CanUsePrintOffsetX;

            // The config range replaces the designer's 1 to 9 range, and each bound is cast to
            // int. For example, a range of 1 to 8 gives an eight-step slider.
            trackBarPrintDensity.Minimum = ( int ) configLimits.DensityRange.Minimum;
            trackBarPrintDensity.Maximum = ( int ) configLimits.DensityRange.Maximum;

            // Runs after the numeric setup so that the radio buttons' enabled states are current
            // before any later SetPrintOption reads them.
            SetControlEnabled( configLimits );
        }

        private void ResetLengthUnitLabels()
        {
            PrinterModel printerModel = switchingData.PrinterModel;

            // Label 1 sits beside the cut position box, label 2 beside the head position box and
            // label 3 beside the feed position box.
            string unitName = AppModel.LengthUnit.GetDisplayName();

            labelUnit1.Text = unitName;

            if ( printerModel.IsSDP() )
                labelUnit2.Text = unitName;
            else if ( printerModel.Is5XX() )
                labelUnit2.Text = string.Empty;
            else
                throw new NotImplementedException( $"Printer={AppModel.CurrentPrinterModel}" );

            labelUnit3.Text = unitName;
        }

        // Creates a PrintOption from the PrintOptions items on the form.
        private PrintOption GetPrintOption()
        {
            // Every control is read whether or not it is enabled, so a disabled box still
            // contributes the value it holds. That value is the config default if SetPrintOption
            // ran after the last refresh.
            PrinterModel printerModel = switchingData.PrinterModel;

            var options = new PrintOption
            {
                CutPosition = UpDownControlHelper.GetLengthValue( upDownCutPosition )
            };

            if ( printerModel.IsSDP() )
                options.OffsetY = UpDownControlHelper.GetLengthValue( upDownHeadPosition );
            else if ( printerModel.Is5XX() )
                options.OffsetY5XX = UpDownControlHelper.GetCounterValue( upDownHeadPosition );
            else
                throw new NotImplementedException( $"Printer={AppModel.CurrentPrinterModel}" );

            options.OffsetX = UpDownControlHelper.GetLengthValue( upDownFeedPosition );
            options.Density = ( uint ) trackBarPrintDensity.Value;

            // Only checked buttons contribute, and each group's buttons share one group box, so
            // each group yields at most one value. The runtime enum type of the key decides which
            // PrintOption field it fills. A group with no checked button leaves that field as the
            // new PrintOption's initial value.
            foreach ( KeyValuePair<Enum, ImageRadioButton> kvpRadio in dicControls.Where( kvpRadio => kvpRadio.Value.Checked ) )
            {
                Type enumType = kvpRadio.Key.GetType();

                if ( enumType == typeof( PrintSpeed ) )
                    options.PrintSpeed = ( PrintSpeed ) kvpRadio.Key;
                else if ( enumType == typeof( PrintTearOff ) )
                    options.PrintTearOff = ( PrintTearOff ) kvpRadio.Key;
                else if ( enumType == typeof( PrintFirstFeed ) )
                    options.PrintFirstFeed = ( PrintFirstFeed ) kvpRadio.Key;
                else if ( enumType == typeof( PrintCopiesMargin ) )
                    options.PrintCopiesMargin = ( PrintCopiesMargin ) kvpRadio.Key;
            }

            return options;
        }

        // Set up the PrintOptions items on the form based on values in the PrintOptions.
        private void SetPrintOption( PrintOption options )
        {
            PrinterModel printerModel = switchingData.PrinterModel;

            IConfigTable configTable = switchingData.ConfigTable;
            PrintFormat printFormat = switchingData.PrintFormat;
            MediaOption mediaOption = switchingData.MediaOption;

            // The incoming values are checked against the enabled states set during the last
            // refresh, not against the ranges. If a box is disabled, its config default is shown
            // and the value in options is dropped.
            IConfigSubItems configLimits = configTable.GetSubItems( printFormat, mediaOption );

            // For example, if the config disables the cut position, options.CutPosition is ignored
            // and CutPositionRange.Default is shown instead.
            decimal cutPositionValue = upDownCutPosition.Enabled ? options.CutPosition : configLimits.CutPositionRange.Default;
            UpDownControlHelper.SetLengthValue( upDownCutPosition, cutPositionValue );

            if ( printerModel.IsSDP() )
            {
                decimal offsetY = upDownHeadPosition.Enabled ? options.OffsetY : configLimits.OffsetYRangeSDP.Default;
                UpDownControlHelper.SetLengthValue( upDownHeadPosition, offsetY );
            }
            else if ( printerModel.Is5XX() )
            {
                int offsetY5XX = upDownHeadPosition.Enabled ? options.OffsetY5XX : configLimits.OffsetYRange5XX.Default;
                UpDownControlHelper.SetCounterValue( upDownHeadPosition, offsetY5XX );
            }
            else
            {
                throw new NotImplementedException( $"Printer={AppModel.CurrentPrinterModel}" );
            }

            decimal offsetX = upDownFeedPosition.Enabled ? options.OffsetX : configLimits.OffsetXRange.Default;
            UpDownControlHelper.SetLengthValue( upDownFeedPosition, offsetX );

            // The trackbar's enabled state is not changed by SetupUpDownControls or by this list,
            // so this branch follows whatever Enabled the control already has.
            uint density = trackBarPrintDensity.Enabled ? options.Density : configLimits.DensityRange.Default;
            trackBarPrintDensity.Value = ( int ) density;

            // Looks up the button for the requested value. If that button is disabled, either
            // because the value is not in the config items or because the whole group is
            // unsupported, the config default is checked instead. A value missing from dicControls
            // makes the indexer throw. Checking a button unchecks the others in its group box.
            PrintSpeed printSpeed = dicControls[options.PrintSpeed].Enabled ? options.PrintSpeed : configLimits.PrintSpeedItems.Default;
            dicControls[printSpeed].Checked = true;

            PrintTearOff printTearOff = dicControls[options.PrintTearOff].Enabled ? options.PrintTearOff : configLimits.PrintTearOffItems.Default;
            dicControls[printTearOff].Checked = true;

            PrintFirstFeed printFirstFeed = dicControls[options.PrintFirstFeed].Enabled ? options.PrintFirstFeed : configLimits.PrintFirstFeedItems.Default;
            dicControls[printFirstFeed].Checked = true;

            PrintCopiesMargin printCopiesMargin = dicControls[options.PrintCopiesMargin].Enabled ? options.PrintCopiesMargin : configLimits.PrintCopiesMarginItems.Default;
            dicControls[printCopiesMargin].Checked = true;
        }

        /// <summary>
        /// Picks a help topic from the group whose icon was clicked. The head position and density
        /// topics depend on whether the model is SDP. A sender matching no group leaves Undef, and
        /// then no help is shown.
        /// </summary>
        private void GroupBox_IconClicked( object sender, EventArgs e )
        {
            PrinterModel printerModel = switchingData.PrinterModel;
            PopupHelp popupHelp = PopupHelp.Undef;

            if ( sender == groupCutPosition )
                popupHelp = PopupHelp.CutPos;
            else if ( sender == groupHeadPosition )
                popupHelp = printerModel.IsSDP() ? PopupHelp.HeadPos : PopupHelp.HeadPosDot;
            else if ( sender == groupFeedPosition )
                popupHelp = PopupHelp.FeedPos;
            else if ( sender == groupCopyMargin )
                popupHelp = PopupHelp.CopyMargin;
            else if ( sender == groupLowSpeed )
                popupHelp = PopupHelp.PrintSpeed;
            else if ( sender == groupEndFeed )
                popupHelp = PopupHelp.EndFeed;
            else if ( sender == groupTopFeed )
                popupHelp = PopupHelp.TopFeed;
            else if ( sender == groupPrintDensity )
                popupHelp = printerModel.IsSDP() ? PopupHelp.PrintDensity9 : PopupHelp.PrintDensity8;

            if ( popupHelp != PopupHelp.Undef ) popupHelp.Show();
        }

        /// <summary>
        /// For each radio group, a supported group gets each button enabled exactly when its value
        /// is in the config items. That also re-enables buttons an earlier refresh had turned off.
        /// An unsupported group has every child control disabled.
        /// </summary>
        private void SetControlEnabled( IConfigSubItems configLimits )
        {
            foreach ( ( GroupBox groupBox, Type type ) in groupList )
            {
                var isSupported = false;

                if ( type == typeof( PrintSpeed ) )
                {
                    isSupported = configLimits.PrintSpeedItems.Supported;
                    if ( isSupported )
                        foreach ( KeyValuePair<Enum, ImageRadioButton> kvp in dicControls.Where( dic => dic.Key.GetType() == type ) )
                            kvp.Value.Enabled = configLimits.PrintSpeedItems.Contains( ( PrintSpeed ) kvp.Key );
                }
                else if ( type == typeof( PrintFirstFeed ) )
                {
                    isSupported = configLimits.PrintFirstFeedItems.Supported;
                    if ( isSupported )
                        foreach ( KeyValuePair<Enum, ImageRadioButton> kvp in dicControls.Where( dic => dic.Key.GetType() == type ) )
                            kvp.Value.Enabled = configLimits.PrintFirstFeedItems.Contains( ( PrintFirstFeed ) kvp.Key );
                }
                else if ( type == typeof( PrintTearOff ) )
                {
                    isSupported = configLimits.PrintTearOffItems.Supported;
                    if ( isSupported )
                        foreach ( KeyValuePair<Enum, ImageRadioButton> kvp in dicControls.Where( dic => dic.Key.GetType() == type ) )
                            kvp.Value.Enabled = configLimits.PrintTearOffItems.Contains( ( PrintTearOff ) kvp.Key );
                }
                else if ( type == typeof( PrintCopiesMargin ) )
                {
                    isSupported = configLimits.PrintCopiesMarginItems.Supported;
                    if ( isSupported )
                        foreach ( KeyValuePair<Enum, ImageRadioButton> kvp in dicControls.Where( dic => dic.Key.GetType() == type ) )
                            kvp.Value.Enabled = configLimits.PrintCopiesMarginItems.Contains( ( PrintCopiesMargin ) kvp.Key );
                }

                if ( !isSupported )
                    foreach ( Control control in groupBox.Controls )
                    {
                        switch ( control )
                        {
                        case ImageRadioButton ibtn:
                            ibtn.Enabled = false;
                            break;
                        case Control ctrl:
                            ctrl.Enabled = false;
                            break;
                        }
                    }
            }
        }

        #endregion

        #region RESOURCE MANAGEMENT

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null ) components.Dispose();
            base.Dispose( disposing );
        }

        #endregion
    }
}

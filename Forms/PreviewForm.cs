/*
 * Shows a preview of the current document and ends with a command for the caller to act on. The
 * constructor picks the table preview for tabulation layout and the pitch preview for any other
 * mode, and stores it as `_magnify`. Zoom buttons set `_magnify.Magnification` or `ZoomToggle`.
 * The preview's change events then come back to update the zoom buttons and the toggle checkbox.
 * The Send and Print buttons set `Command` before closing with OK, and the numbering-order radios
 * edit the shared document and redraw the pitch preview. Moving the window to another monitor
 * makes the visible preview refresh for the new DPI.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Preview;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class PreviewForm : DialogBase
    {
        /// <summary>
        /// Set only by the Send and Print handlers, just before `DialogResult` becomes OK. If the
        /// dialog is closed with the Cancel button, it keeps its default value.
        /// </summary>
        public PreviewCommand Command { get; private set; }

        private MonitorHandle _hMonitor;  // 現在のプレビュー・フォームが属するディスプレイ
        /// <summary>
        /// Set once in the constructor. All zoom handlers go through it, so they work the same for
        /// either preview type.
        /// </summary>
        private IMagnify _magnify;  // テーブル形式またはピッチ形式のプレビュー

        public PreviewForm()
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            CaptionImage = Resources.TB_PREVIEW;

            // ボタンイメージの設定
            buttonSend.BackgroundImage = null;
            buttonSend.SetImages(Resources.PREVIEW_SEND_DISABLE, Resources.PREVIEW_SEND);
            buttonPrint.BackgroundImage = null;
            buttonPrint.SetImages(Resources.PREVIEW_PRINT_DISABLE, Resources.PREVIEW_PRINT);
            buttonZoomIn.BackgroundImage = null;
            buttonZoomIn.SetImages(Resources.PREVIEW_ZOOM_IN_DISABLE, Resources.PREVIEW_ZOOM_IN);
            buttonZoomOut.BackgroundImage = null;
            buttonZoomOut.SetImages(Resources.PREVIEW_ZOOM_OUT_DISABLE, Resources.PREVIEW_ZOOM_OUT);
            buttonZoomToggle.BackgroundImage = null;
            buttonZoomToggle.SetImages(Resources.PREVIEW_ZOOM_TOGGLE, Resources.PREVIEW_ZOOM_TOGGLE_ON);
            buttonFitWidth.BackgroundImage = null;
            buttonFitWidth.SetImages(Resources.PREVIEW_ZOOM_WIDTH_DISABLE, Resources.PREVIEW_ZOOM_WIDTH);
            buttonFitHeight.BackgroundImage = null;
            buttonFitHeight.SetImages(Resources.PREVIEW_ZOOM_HEIGHT_DISABLE, Resources.PREVIEW_ZOOM_HEIGHT);

            // プレビューの設定
            // 設定されているページ構成に合わせてプレビューを決定する
            var doc = AppModel.CurrentDoc;
            // Only `Tabulation` chooses the table preview; every other layout mode falls through
            // to the pitch preview.
            if (doc.PrintFormat.LayoutMode == LayoutMode.Tabulation)
            {
                // テーブル形式
                tableWholePreview.UpdatePreview(doc);
                _magnify = tableWholePreview;

                // テーブル形式のプレビューを表示する
                tableWholePreview.Visible = true;
                pitchWholePreview.Visible = false;
            }
            else
            {
                // ピッチ形式
                pitchWholePreview.UpdatePreview(doc);
                _magnify = pitchWholePreview;

                // ピッチ形式のプレビューを表示する
                tableWholePreview.Visible = false;
                pitchWholePreview.Visible = true;
            }

            // Only the chosen preview is subscribed. Subscribing happens after `UpdatePreview`, so
            // any change raised during that call is not received here, and the zoom buttons keep
            // their designer state until the first magnification change.
            _magnify.MagnificationChanged += OnMagnificationChanged;
            _magnify.ZoomToggleChanged += OnZoomToggleChanged;

            // ツールチップの設定
            toolTip.SetToolTip(buttonZoomIn, Resources.ToolTip_ZoomIn);
            toolTip.SetToolTip(buttonZoomOut, Resources.ToolTip_ZoomOut);
            toolTip.SetToolTip(buttonZoomToggle, Resources.ToolTip_ZoomToggle);
            toolTip.SetToolTip(buttonFitWidth, Resources.ToolTip_FitWidth);
            toolTip.SetToolTip(buttonFitHeight, Resources.ToolTip_FitHeight);

            // ピッチ形式の設定
            radioRepeat.Checked = doc.PrintFormat.NumberingOrder == NumberingOrder.PriorRepeat;
            // The radios are enabled only for `LayoutMode.Normal`. In tabulation mode they still
            // show the stored order but cannot be changed. A mode that is neither `Normal` nor
            // `Tabulation` gets the pitch preview with disabled radios.
            radioRepeat.Enabled = doc.PrintFormat.LayoutMode == LayoutMode.Normal;
            radioSequence.Checked = doc.PrintFormat.NumberingOrder == NumberingOrder.PriorSequence;
            radioSequence.Enabled = doc.PrintFormat.LayoutMode == LayoutMode.Normal;

            // プレビュー・フォームが属するディスプレイの状態を記録
            _hMonitor = NativeMethods.MonitorFromWindow(
                tableWholePreview.Visible ? tableWholePreview.Handle : pitchWholePreview.Handle,
                NativeMethods.MONITOR_DEFAULTTONEAREST);
        }

        #region Button event handler
        /// <summary>
        /// ズーム・インボタンが押された時に呼び出される
        /// </summary>
        private void ButtonZoomIn_Click(object sender, EventArgs e)
        {
            float magnification = _magnify.Magnification;

            // Without this check, `First` would throw when no supported value is larger than the
            // current one.
            if (magnification < _magnify.SupportedMagnifications.Max())
            {
                // Takes the first larger value in list order. For example, with {0.5, 1, 2} and a
                // current value of 1, the result is 2. A current value not in the list, such as a
                // fit-width result of 1.3, also steps to 2.
                magnification = _magnify.SupportedMagnifications.First(m => magnification < m);
                _magnify.Magnification = magnification;
            }
        }

        /// <summary>
        /// ズーム・アウトボタンが押された時に呼び出される
        /// </summary>
        private void ButtonZoomOut_Click(object sender, EventArgs e)
        {
            float magnification = _magnify.Magnification;

            // Without this check, `Last` would throw when no supported value is smaller.
            if (_magnify.SupportedMagnifications.Min() < magnification)
            {
                // Takes the last smaller value in list order. For example, with {0.5, 1, 2} and a
                // current value of 2, the result is 1.
                magnification = _magnify.SupportedMagnifications.Last(m => m < magnification);
                _magnify.Magnification = magnification;
            }
        }

        /// <summary>
        /// ズーム・トグルボタンが押された時に呼び出される
        /// </summary>
        private void ButtonZoomToggle_Click(object sender, EventArgs e)
        {
            // The checkbox state is pushed to the preview. The preview's `ZoomToggleChanged` event
            // then comes back to `OnZoomToggleChanged`.
            _magnify.ZoomToggle = buttonZoomToggle.Checked;
        }

        /// <summary>
        /// 幅フィットボタンが押された時に呼び出される
        /// </summary>
        private void ButtonZoomToWidth_Click(object sender, EventArgs e)
        {
            // Assigns a value from `PreviewHelper`, not a computed ratio. The preview interprets
            // it, and `OnMagnificationChanged` then recomputes the zoom button states.
            _magnify.Magnification = PreviewHelper.FitToWidthMagnification;
        }

        /// <summary>
        /// 高さフィットボタンが押された時に呼び出される
        /// </summary>
        private void ButtonZoomToHeight_Click(object sender, EventArgs e)
        {
            _magnify.Magnification = PreviewHelper.FitToHeightMagnification;
        }
        #endregion

        /// <summary>
        /// 表示倍率の変更時に呼び出される
        /// </summary>
        private void OnMagnificationChanged(object sender, MagnificationChangedEventArgs e)
        {
            // Buttons are enabled by comparing against the extremes. For example, with {0.5, 1,
            // 2}, a value of 2 disables Zoom In and a value of 0.5 disables Zoom Out.
            buttonZoomIn.Enabled = (_magnify.Magnification < _magnify.SupportedMagnifications.Max());
            buttonZoomOut.Enabled = (_magnify.Magnification > _magnify.SupportedMagnifications.Min());
        }

        /// <summary>
        /// ズーム・トグルの変更時に呼び出される
        /// </summary>
        private void OnZoomToggleChanged(object sender, EventArgs e)
        {
            // The guard skips the assignment when the checkbox already matches the preview's
            // state.
            if (buttonZoomToggle.Checked != _magnify.ZoomToggle)
            {
                buttonZoomToggle.Checked = _magnify.ZoomToggle;
            }
        }

        /// <summary>
        /// `印刷指示送信`ボタンが押された時に呼び出される
        /// </summary>
        private void OnButtonSend_Click(object sender, EventArgs e)
        {
            Command = PreviewCommand.Send;
            // Setting `DialogResult` closes the modal dialog. The caller then reads `Command` to
            // choose the action.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// `印刷指示送信(テスト印刷)`ボタンが押された時に呼び出される
        /// </summary>
        private void OnButtonPrint_Click(object sender, EventArgs e)
        {
            Command = PreviewCommand.Print;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// `番号順`ラジオボタンが押された時に呼び出される
        /// </summary>
        private void OnRadioRepeat_Click(object sender, EventArgs e)
        {
            // This writes straight into `AppModel.CurrentDoc`, so the new order stays in the
            // document even if the dialog is then closed with Cancel.
            var numberingOrder = AppModel.CurrentDoc.PrintFormat.NumberingOrder;
            if (numberingOrder != NumberingOrder.PriorRepeat)
            {
                // 変更する
                AppModel.CurrentDoc.PrintFormat.NumberingOrder = NumberingOrder.PriorRepeat;
                // Only the pitch preview is refreshed, since these radios are enabled only in
                // Normal layout, which uses that preview.
                pitchWholePreview.UpdatePreview(AppModel.CurrentDoc);  // プレビューを更新する
            }
        }

        /// <summary>
        /// `登録順`ラジオボタンが押された時に呼び出される
        /// </summary>
        private void OnRadioSequence_Click(object sender, EventArgs e)
        {
            var numberingOrder = AppModel.CurrentDoc.PrintFormat.NumberingOrder;
            if (numberingOrder != NumberingOrder.PriorSequence)
            {
                // 変更する
                AppModel.CurrentDoc.PrintFormat.NumberingOrder = NumberingOrder.PriorSequence;
                pitchWholePreview.UpdatePreview(AppModel.CurrentDoc);  // プレビューを更新する
            }
        }

        /// <summary>
        /// プレビュー・フォームの移動時に呼び出される
        /// </summary>
        protected override void OnMove(EventArgs e)
        {
            // `OnMove` runs for each position change. The monitor is checked each time, but the
            // DPI refresh runs only when the monitor handle differs from the recorded one.
            base.OnMove(e);

            // プレビュー・フォームの移動が完了したらディスプレイを判定する
            var hMonitor = NativeMethods.MonitorFromWindow(
                tableWholePreview.Visible ? tableWholePreview.Handle : pitchWholePreview.Handle,
                NativeMethods.MONITOR_DEFAULTTONEAREST);
            // The handle from the visible preview is compared with the one recorded in the
            // constructor, or at the last monitor change.
            if (!hMonitor.Equals(_hMonitor))
            {
                // 異なるディスプレイに移動しています（DPIが異なる可能性がある）
                if (tableWholePreview.Visible)
                {
                    // テーブル形式
                    // 現状のプレビュー参照サイズの変更が必要です。
                    tableWholePreview.UpdateWithNewDpi();
                }
                else
                {
                    // ピッチ形式
                    // 現状のプレビュー参照サイズの変更、リージョンの再設定が必要です。
                    pitchWholePreview.UpdateWithNewDpi();
                }

                // プレビュー・フォームが属するディスプレイの情報を更新します
                _hMonitor = hMonitor;
            }
        }

        /// <summary>
        /// リソースをクリーンアップします
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // `components` owns the tooltip created in `InitializeComponent`.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

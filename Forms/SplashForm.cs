/*
 * Shows a borderless splash image that closes itself once the timer interval passes after it is
 * shown, or sooner on any key or mouse press.
 */
using System;
using System.Windows.Forms;
using Max.LetatwinPro.Properties;

namespace Max.LetatwinPro.Forms
{
    public partial class SplashForm : Form
    {
        public SplashForm(int time)
        {
            InitializeComponent();

            // time is in milliseconds, because it becomes the interval of a Windows Forms timer.
            timer.Interval = time;
        }

        #region Eventhandler

        /// <summary>
        /// フォームが初めて表示されるときに発生します。
        /// </summary>
        private void SplashForm_Shown(object sender, EventArgs e)
        {
            // Starting on Shown makes the delay count from when the image first appears, not from
            // when the form is built.
            timer.Start();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Splashフォームを閉じます。
        /// </summary>
        private void CloseSplash()
        {
            Close();
        }

        #endregion

        #region Timer Eventhandler

        /// <summary>
        /// 時間間隔が満了しているときに発生します。
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // 同じタイマで割り込みが発生しないようにするのでStopしてから処理.
            timer.Stop();
            // Stopping first means a second tick cannot call Close again.
            CloseSplash();
        }

        /// <summary>
        /// キーが押されたときに発生します。
        /// </summary>
        private void SplashForm_KeyDown(object sender, KeyEventArgs e)
        {
            CloseSplash();
        }

        /// <summary>
        /// マウスボタン押下時に発生します。
        /// </summary>
        private void SplashForm_MouseDown(object sender, MouseEventArgs e)
        {
            CloseSplash();
        }

        #endregion
    }
}

/*
 * Shows a small dialog that reports the progress of a send. The caller drives it through
 * SetSendingStatus, which swaps the status picture and labels the single button Cancel while
 * sending and Close afterwards. The stored state then decides which DialogResult the button click
 * returns, so the caller can tell a cancelled send (Cancel), a failed one (Abort) and a finished
 * one (OK) apart.
 */
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Max.LetatwinPro.Forms
{
    public class StatusForm : DialogBase
    {
        [TypeConverter(typeof(EnumDescriptionConverter))]
        public enum SendStatus
        {
            Sending,
            Done,
            Error
        }

        private readonly string StringClose = Properties.Resources.ButtonText_Close;
        private readonly string StringCancel = Properties.Resources.ButtonText_Cancel;

        /// <summary>
        /// Starts as Sending, the enum's zero value, until SetSendingStatus is called.
        /// </summary>
        private SendStatus _sendStatus;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private Max.LetatwinPro.Controls.ColorButton buttonCancel;

        public StatusForm(string title, Image image)
        {
            InitializeComponent();

            Text = title;
            CaptionImage = image;
        }

        public void SetSendingStatus(SendStatus status)
        {
            // Stored before the visuals change because buttonCancel_Click reads it to choose the
            // result.
            _sendStatus = status;
            switch (status)
            {
                case SendStatus.Sending:
                    pictureBoxStatus.Image = Properties.Resources.STATUS_SENDING;
                    buttonCancel.Text = StringCancel;
                    break;
                case SendStatus.Done:
                    pictureBoxStatus.Image = Properties.Resources.STATUS_DONE;
                    buttonCancel.Text = StringClose;
                    break;
                case SendStatus.Error:
                    pictureBoxStatus.Image = Properties.Resources.STATUS_ERROR;
                    buttonCancel.Text = StringClose;
                    break;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Done keeps OK, Sending becomes Cancel and Error becomes Abort. The button is both
            // AcceptButton and CancelButton, so Enter and Escape reach this same handler.
            DialogResult res = DialogResult.OK;
            if (_sendStatus == SendStatus.Sending)
                res = DialogResult.Cancel;
            else if (_sendStatus == SendStatus.Error)
                res = DialogResult.Abort;

            DialogResult = res;

            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusForm));
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new Max.LetatwinPro.Controls.ColorButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxStatus
            // 
            resources.ApplyResources(this.pictureBoxStatus, "pictureBoxStatus");
            this.pictureBoxStatus.Name = "pictureBoxStatus";
            this.pictureBoxStatus.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // StatusForm
            // 
            this.AcceptButton = this.buttonCancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBoxStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusForm";
            this.Controls.SetChildIndex(this.pictureBoxStatus, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

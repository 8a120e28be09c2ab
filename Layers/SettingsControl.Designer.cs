namespace Max.LetatwinPro.Layers
{
    partial class SettingsControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControl));
            this.buttonNegative = new Max.LetatwinPro.Controls.ColorButton();
            this.buttonPositive = new Max.LetatwinPro.Controls.ColorButton();
            this.navigateTabControl = new Max.LetatwinPro.Controls.NavigateTabControl();
            this.SuspendLayout();
            // 
            // buttonNegative
            // 
            this.buttonNegative.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonNegative.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonNegative.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonNegative.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            resources.ApplyResources(this.buttonNegative, "buttonNegative");
            this.buttonNegative.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.buttonNegative.Name = "buttonNegative";
            this.buttonNegative.UseVisualStyleBackColor = false;
            this.buttonNegative.Click += new System.EventHandler(this.OnNegativeButtonClick);
            // 
            // buttonPositive
            // 
            this.buttonPositive.BackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonPositive.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.buttonPositive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            this.buttonPositive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(7, 145, 167);
            resources.ApplyResources(this.buttonPositive, "buttonPositive");
            this.buttonPositive.ForeColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.buttonPositive.Highlighted = true;
            this.buttonPositive.Name = "buttonPositive";
            this.buttonPositive.UseVisualStyleBackColor = false;
            this.buttonPositive.Click += new System.EventHandler(this.OnPositiveButtonClick);
            // 
            // navigateTabControl
            // 
            resources.ApplyResources(this.navigateTabControl, "navigateTabControl");
            this.navigateTabControl.Name = "navigateTabControl";
            this.navigateTabControl.NavigateVisible = true;
            this.navigateTabControl.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // SettingsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.buttonNegative);
            this.Controls.Add(this.buttonPositive);
            this.Controls.Add(this.navigateTabControl);
            resources.ApplyResources(this, "$this");
            this.Name = "SettingsControl";
            this.ResumeLayout(false);
        }

        private Max.LetatwinPro.Controls.NavigateTabControl navigateTabControl;
        private Max.LetatwinPro.Controls.ColorButton buttonPositive;
        private Max.LetatwinPro.Controls.ColorButton buttonNegative;
    }
}

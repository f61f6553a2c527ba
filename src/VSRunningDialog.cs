/*
 * Shows a form telling the user Visual Studio is running and listing the given versions; its Retry
 * and Cancel buttons set DialogResult, so a caller can read the choice once the form closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace vsplugin_setup
{
    public class VSRunningDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelVSRunning;
        private Button buttonRetry;
        private Button buttonCancel;
        private Label labelRunningVersions;
        private Label labelRetryOrCancel;

        /// <summary>
        /// Texts are set after InitializeComponent so that resource strings replace the designer's
        /// defaults; in the reverse order the hard-coded English text would show.
        /// </summary>
        public VSRunningDialog(string runningVersions)
        {
            InitializeComponent();
            this.Text = Resources.VSPluginSetupTitle;
            this.labelVSRunning.Text = Resources.VSRunning;
            this.labelRunningVersions.Text = runningVersions;
            this.labelRetryOrCancel.Text = Resources.RetryOrCancelMessage;
            this.buttonRetry.Text = Resources.RetryButtonText;
            this.buttonCancel.Text = Resources.CancelButtonText;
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
            this.labelVSRunning = new System.Windows.Forms.Label();
            this.buttonRetry = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelRunningVersions = new System.Windows.Forms.Label();
            this.labelRetryOrCancel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelVSRunning
            // 
            this.labelVSRunning.AutoSize = true;
            this.labelVSRunning.Location = new System.Drawing.Point(25, 43);
            this.labelVSRunning.Name = "labelVSRunning";
            this.labelVSRunning.Size = new System.Drawing.Size(336, 52);
            this.labelVSRunning.TabIndex = 0;
            this.labelVSRunning.Text = "The Brew MP Visual Studio plugin setup wizard cannot continue while\r\nVisual Studio" +
                " is running.\r\n\r\nThe following version(s) were found running:";
            // 
            // buttonRetry
            // 
            this.buttonRetry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonRetry.Location = new System.Drawing.Point(232, 218);
            this.buttonRetry.Name = "buttonRetry";
            this.buttonRetry.Size = new System.Drawing.Size(75, 23);
            this.buttonRetry.TabIndex = 1;
            this.buttonRetry.Text = "&Retry";
            this.buttonRetry.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(313, 218);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelRunningVersions
            // 
            this.labelRunningVersions.AutoSize = true;
            this.labelRunningVersions.Location = new System.Drawing.Point(77, 111);
            this.labelRunningVersions.Name = "labelRunningVersions";
            this.labelRunningVersions.Size = new System.Drawing.Size(141, 39);
            this.labelRunningVersions.TabIndex = 3;
            this.labelRunningVersions.Text = "Microsoft Visual Studio 2005\r\nMicrosoft Visual Studio 2008\r\nMicrosoft Visual Stu" +
                "dio 2010";
            // 
            // labelRetryOrCancel
            // 
            this.labelRetryOrCancel.AutoSize = true;
            this.labelRetryOrCancel.Location = new System.Drawing.Point(25, 171);
            this.labelRetryOrCancel.Name = "labelRetryOrCancel";
            this.labelRetryOrCancel.Size = new System.Drawing.Size(344, 26);
            this.labelRetryOrCancel.TabIndex = 4;
            this.labelRetryOrCancel.Text = "Click Retry once you have closed the above version(s) of Visual Studio,\r\nor click" +
                " Cancel to exit the setup wizard.";
            // 
            // VSRunningDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 270);
            this.ControlBox = false;
            this.Controls.Add(this.labelRetryOrCancel);
            this.Controls.Add(this.labelRunningVersions);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonRetry);
            this.Controls.Add(this.labelVSRunning);
            this.MinimumSize = new System.Drawing.Size(421, 308);
            this.Name = "VSRunningDialog";
            this.ShowIcon = false;
            this.Text = "Visual Studio Plugin Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace vsplugin_setup
{
    partial class Page5B
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page5B));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonFinish = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labelCancelTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCancelFinishText = new System.Windows.Forms.Label();
            this.labelCancelDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new System.Drawing.Point(382, 19);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 29;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonFinish
            // 
            this.buttonFinish.Location = new System.Drawing.Point(278, 19);
            this.buttonFinish.Name = "buttonFinish";
            this.buttonFinish.Size = new System.Drawing.Size(75, 23);
            this.buttonFinish.TabIndex = 28;
            this.buttonFinish.Text = "&Finish";
            this.buttonFinish.UseVisualStyleBackColor = true;
            this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Enabled = false;
            this.buttonBack.Location = new System.Drawing.Point(197, 19);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 27;
            this.buttonBack.Text = "< &Back";
            this.buttonBack.UseVisualStyleBackColor = true;
            // 
            // labelCancelTitle
            // 
            this.labelCancelTitle.AutoSize = true;
            this.labelCancelTitle.BackColor = System.Drawing.Color.White;
            this.labelCancelTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCancelTitle.Location = new System.Drawing.Point(130, 42);
            this.labelCancelTitle.Name = "labelCancelTitle";
            this.labelCancelTitle.Size = new System.Drawing.Size(247, 22);
            this.labelCancelTitle.TabIndex = 30;
            this.labelCancelTitle.Text = "Installation was cancelled";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::vsplugin_setup.Resources.main_full_494x312;
            this.pictureBox1.Location = new System.Drawing.Point(-1, -1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(494, 312);
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonFinish);
            this.panel1.Controls.Add(this.buttonBack);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Location = new System.Drawing.Point(-1, 311);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 58);
            this.panel1.TabIndex = 32;
            // 
            // labelCancelFinishText
            // 
            this.labelCancelFinishText.AutoSize = true;
            this.labelCancelFinishText.BackColor = System.Drawing.Color.White;
            this.labelCancelFinishText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCancelFinishText.Location = new System.Drawing.Point(131, 134);
            this.labelCancelFinishText.Name = "labelCancelFinishText";
            this.labelCancelFinishText.Size = new System.Drawing.Size(230, 13);
            this.labelCancelFinishText.TabIndex = 37;
            this.labelCancelFinishText.Text = "Click the Finish button to exit the Setup Wizard.";
            // 
            // labelCancelDescription
            // 
            this.labelCancelDescription.AutoSize = true;
            this.labelCancelDescription.BackColor = System.Drawing.Color.White;
            this.labelCancelDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCancelDescription.Location = new System.Drawing.Point(131, 64);
            this.labelCancelDescription.Name = "labelCancelDescription";
            this.labelCancelDescription.Size = new System.Drawing.Size(240, 39);
            this.labelCancelDescription.TabIndex = 38;
            this.labelCancelDescription.Text = "A Visual Studio plugin component was not found.\r\nPlease reinstall the curret Tool" +
                "set, before running \r\nthe Visual Studio Plugin Setup wizard again.";
            // 
            // Page5B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 366);
            this.Controls.Add(this.labelCancelDescription);
            this.Controls.Add(this.labelCancelFinishText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelCancelTitle);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Page5B";
            this.Text = "Visual Studio Plugin Setup";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonFinish;
        private System.Windows.Forms.Button buttonBack;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label labelCancelTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelCancelFinishText;
        private System.Windows.Forms.Label labelCancelDescription;
    }
}

namespace ClickToCall.Forms
{
    partial class FrmCall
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
            this.picTitleBar = new System.Windows.Forms.PictureBox();
            this.lblContactCaption = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.cmbNumber = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.btnCall = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleBar)).BeginInit();
            this.SuspendLayout();
            // 
            // picTitleBar
            // 
            this.picTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.picTitleBar.Location = new System.Drawing.Point(0, 0);
            this.picTitleBar.Name = "picTitleBar";
            this.picTitleBar.Size = new System.Drawing.Size(391, 50);
            this.picTitleBar.TabIndex = 0;
            this.picTitleBar.TabStop = false;
            // 
            // lblContactCaption
            // 
            this.lblContactCaption.AutoSize = true;
            this.lblContactCaption.Location = new System.Drawing.Point(12, 65);
            this.lblContactCaption.Name = "lblContactCaption";
            this.lblContactCaption.Size = new System.Drawing.Size(50, 14);
            this.lblContactCaption.TabIndex = 1;
            this.lblContactCaption.Text = "Contact:";
            // 
            // lblContact
            // 
            this.lblContact.Location = new System.Drawing.Point(122, 65);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(257, 14);
            this.lblContact.TabIndex = 2;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(12, 93);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(50, 14);
            this.lblNumber.TabIndex = 3;
            this.lblNumber.Text = "Number:";
            // 
            // cmbNumber
            // 
            this.cmbNumber.FormattingEnabled = true;
            this.cmbNumber.Location = new System.Drawing.Point(125, 90);
            this.cmbNumber.Name = "cmbNumber";
            this.cmbNumber.Size = new System.Drawing.Size(254, 22);
            this.cmbNumber.TabIndex = 4;
            this.cmbNumber.TextChanged += new System.EventHandler(this.cmbNumber_TextChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 122);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(367, 36);
            this.lblStatus.TabIndex = 5;
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.Location = new System.Drawing.Point(15, 170);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(95, 30);
            this.btnSettings.TabIndex = 7;
            this.btnSettings.Text = "&Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnCall
            // 
            this.btnCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCall.Location = new System.Drawing.Point(284, 170);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(95, 30);
            this.btnCall.TabIndex = 6;
            this.btnCall.Text = "&Call";
            this.btnCall.UseVisualStyleBackColor = true;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // FrmCall
            // 
            this.AcceptButton = this.btnCall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(391, 212);
            this.Controls.Add(this.btnCall);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.cmbNumber);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblContact);
            this.Controls.Add(this.lblContactCaption);
            this.Controls.Add(this.picTitleBar);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Click-To-Dial";
            ((System.ComponentModel.ISupportInitialize)(this.picTitleBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picTitleBar;
        private System.Windows.Forms.Label lblContactCaption;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.ComboBox cmbNumber;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnCall;
    }
}

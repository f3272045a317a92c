namespace ClickToCall.Forms
{
    partial class FrmSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSettings));
            this.txtPluginId = new System.Windows.Forms.TextBox();
            this.lblPluginId = new System.Windows.Forms.Label();
            this.lblPluginKey = new System.Windows.Forms.Label();
            this.txtPluginKey = new System.Windows.Forms.TextBox();
            this.lblCustomerPassword = new System.Windows.Forms.Label();
            this.txtCustomerPassword = new System.Windows.Forms.TextBox();
            this.lblCustomerNumber = new System.Windows.Forms.Label();
            this.txtCustomerNumber = new System.Windows.Forms.TextBox();
            this.lblSipAccount = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.picTitleBar = new System.Windows.Forms.PictureBox();
            this.txtSipAccount = new System.Windows.Forms.TextBox();
            this.btnSelectSipAccount = new System.Windows.Forms.Button();
            this.BtnLog = new System.Windows.Forms.Button();
            this.pnlHotKey = new System.Windows.Forms.Panel();
            this.lblHotKeyPlus = new System.Windows.Forms.Label();
            this.cmbKey = new System.Windows.Forms.ComboBox();
            this.cmbModifier = new System.Windows.Forms.ComboBox();
            this.lblHotKey = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleBar)).BeginInit();
            this.pnlHotKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPluginId
            // 
            this.txtPluginId.Location = new System.Drawing.Point(125, 79);
            this.txtPluginId.Name = "txtPluginId";
            this.txtPluginId.Size = new System.Drawing.Size(254, 22);
            this.txtPluginId.TabIndex = 1;
            this.txtPluginId.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblPluginId
            // 
            this.lblPluginId.AutoSize = true;
            this.lblPluginId.Location = new System.Drawing.Point(12, 82);
            this.lblPluginId.Name = "lblPluginId";
            this.lblPluginId.Size = new System.Drawing.Size(59, 14);
            this.lblPluginId.TabIndex = 2;
            this.lblPluginId.Text = "Plugin ID:";
            // 
            // lblPluginKey
            // 
            this.lblPluginKey.AutoSize = true;
            this.lblPluginKey.Location = new System.Drawing.Point(12, 110);
            this.lblPluginKey.Name = "lblPluginKey";
            this.lblPluginKey.Size = new System.Drawing.Size(65, 14);
            this.lblPluginKey.TabIndex = 4;
            this.lblPluginKey.Text = "Plugin Key:";
            // 
            // txtPluginKey
            // 
            this.txtPluginKey.Location = new System.Drawing.Point(125, 107);
            this.txtPluginKey.Name = "txtPluginKey";
            this.txtPluginKey.Size = new System.Drawing.Size(254, 22);
            this.txtPluginKey.TabIndex = 3;
            this.txtPluginKey.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblCustomerPassword
            // 
            this.lblCustomerPassword.AutoSize = true;
            this.lblCustomerPassword.Location = new System.Drawing.Point(12, 166);
            this.lblCustomerPassword.Name = "lblCustomerPassword";
            this.lblCustomerPassword.Size = new System.Drawing.Size(84, 14);
            this.lblCustomerPassword.TabIndex = 8;
            this.lblCustomerPassword.Text = "PBX Password:";
            // 
            // txtCustomerPassword
            // 
            this.txtCustomerPassword.Location = new System.Drawing.Point(125, 163);
            this.txtCustomerPassword.Name = "txtCustomerPassword";
            this.txtCustomerPassword.Size = new System.Drawing.Size(254, 22);
            this.txtCustomerPassword.TabIndex = 7;
            this.txtCustomerPassword.UseSystemPasswordChar = true;
            this.txtCustomerPassword.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblCustomerNumber
            // 
            this.lblCustomerNumber.AutoSize = true;
            this.lblCustomerNumber.Location = new System.Drawing.Point(12, 138);
            this.lblCustomerNumber.Name = "lblCustomerNumber";
            this.lblCustomerNumber.Size = new System.Drawing.Size(61, 14);
            this.lblCustomerNumber.TabIndex = 6;
            this.lblCustomerNumber.Text = "PBX Login:";
            // 
            // txtCustomerNumber
            // 
            this.txtCustomerNumber.Location = new System.Drawing.Point(125, 135);
            this.txtCustomerNumber.Name = "txtCustomerNumber";
            this.txtCustomerNumber.Size = new System.Drawing.Size(254, 22);
            this.txtCustomerNumber.TabIndex = 5;
            this.txtCustomerNumber.UseSystemPasswordChar = true;
            this.txtCustomerNumber.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblSipAccount
            // 
            this.lblSipAccount.AutoSize = true;
            this.lblSipAccount.Location = new System.Drawing.Point(12, 194);
            this.lblSipAccount.Name = "lblSipAccount";
            this.lblSipAccount.Size = new System.Drawing.Size(72, 14);
            this.lblSipAccount.TabIndex = 10;
            this.lblSipAccount.Text = "SIP-Account:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(284, 269);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picTitleBar
            // 
            this.picTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.picTitleBar.Image = global::ClickToCall.Forms.Properties.Resources.raltario_settings;
            this.picTitleBar.Location = new System.Drawing.Point(0, 0);
            this.picTitleBar.Name = "picTitleBar";
            this.picTitleBar.Size = new System.Drawing.Size(391, 50);
            this.picTitleBar.TabIndex = 0;
            this.picTitleBar.TabStop = false;
            // 
            // txtSipAccount
            // 
            this.txtSipAccount.Location = new System.Drawing.Point(125, 191);
            this.txtSipAccount.Name = "txtSipAccount";
            this.txtSipAccount.Size = new System.Drawing.Size(220, 22);
            this.txtSipAccount.TabIndex = 13;
            this.txtSipAccount.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // btnSelectSipAccount
            // 
            this.btnSelectSipAccount.Location = new System.Drawing.Point(351, 190);
            this.btnSelectSipAccount.Name = "btnSelectSipAccount";
            this.btnSelectSipAccount.Size = new System.Drawing.Size(28, 23);
            this.btnSelectSipAccount.TabIndex = 14;
            this.btnSelectSipAccount.Text = "...";
            this.btnSelectSipAccount.UseVisualStyleBackColor = true;
            this.btnSelectSipAccount.Click += new System.EventHandler(this.btnSelectSipAccount_Click);
            // 
            // BtnLog
            // 
            this.BtnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLog.Location = new System.Drawing.Point(15, 269);
            this.BtnLog.Name = "BtnLog";
            this.BtnLog.Size = new System.Drawing.Size(95, 30);
            this.BtnLog.TabIndex = 15;
            this.BtnLog.Text = "&Log Viewer";
            this.BtnLog.UseVisualStyleBackColor = true;
            this.BtnLog.Click += new System.EventHandler(this.BtnLog_Click);
            // 
            // pnlHotKey
            // 
            this.pnlHotKey.Controls.Add(this.lblHotKeyPlus);
            this.pnlHotKey.Controls.Add(this.cmbKey);
            this.pnlHotKey.Controls.Add(this.cmbModifier);
            this.pnlHotKey.Controls.Add(this.lblHotKey);
            this.pnlHotKey.Location = new System.Drawing.Point(0, 224);
            this.pnlHotKey.Name = "pnlHotKey";
            this.pnlHotKey.Size = new System.Drawing.Size(391, 33);
            this.pnlHotKey.TabIndex = 16;
            // 
            // lblHotKeyPlus
            // 
            this.lblHotKeyPlus.AutoSize = true;
            this.lblHotKeyPlus.Location = new System.Drawing.Point(236, 8);
            this.lblHotKeyPlus.Name = "lblHotKeyPlus";
            this.lblHotKeyPlus.Size = new System.Drawing.Size(13, 14);
            this.lblHotKeyPlus.TabIndex = 23;
            this.lblHotKeyPlus.Text = "+";
            // 
            // cmbKey
            // 
            this.cmbKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKey.FormattingEnabled = true;
            this.cmbKey.Location = new System.Drawing.Point(255, 5);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Size = new System.Drawing.Size(124, 22);
            this.cmbKey.TabIndex = 22;
            // 
            // cmbModifier
            // 
            this.cmbModifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModifier.FormattingEnabled = true;
            this.cmbModifier.Location = new System.Drawing.Point(125, 5);
            this.cmbModifier.Name = "cmbModifier";
            this.cmbModifier.Size = new System.Drawing.Size(105, 22);
            this.cmbModifier.TabIndex = 21;
            // 
            // lblHotKey
            // 
            this.lblHotKey.AutoSize = true;
            this.lblHotKey.Location = new System.Drawing.Point(12, 8);
            this.lblHotKey.Name = "lblHotKey";
            this.lblHotKey.Size = new System.Drawing.Size(51, 14);
            this.lblHotKey.TabIndex = 20;
            this.lblHotKey.Text = "Hot-key:";
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(391, 311);
            this.Controls.Add(this.pnlHotKey);
            this.Controls.Add(this.BtnLog);
            this.Controls.Add(this.btnSelectSipAccount);
            this.Controls.Add(this.txtSipAccount);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblSipAccount);
            this.Controls.Add(this.lblCustomerPassword);
            this.Controls.Add(this.txtCustomerPassword);
            this.Controls.Add(this.lblCustomerNumber);
            this.Controls.Add(this.txtCustomerNumber);
            this.Controls.Add(this.lblPluginKey);
            this.Controls.Add(this.txtPluginKey);
            this.Controls.Add(this.lblPluginId);
            this.Controls.Add(this.txtPluginId);
            this.Controls.Add(this.picTitleBar);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Click-To-Dial Settings";
            this.Load += new System.EventHandler(this.FrmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picTitleBar)).EndInit();
            this.pnlHotKey.ResumeLayout(false);
            this.pnlHotKey.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picTitleBar;
        private System.Windows.Forms.TextBox txtPluginId;
        private System.Windows.Forms.Label lblPluginId;
        private System.Windows.Forms.Label lblPluginKey;
        private System.Windows.Forms.TextBox txtPluginKey;
        private System.Windows.Forms.Label lblCustomerPassword;
        private System.Windows.Forms.TextBox txtCustomerPassword;
        private System.Windows.Forms.Label lblCustomerNumber;
        private System.Windows.Forms.TextBox txtCustomerNumber;
        private System.Windows.Forms.Label lblSipAccount;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TextBox txtSipAccount;
        private System.Windows.Forms.Button btnSelectSipAccount;
        private System.Windows.Forms.Button BtnLog;
        private System.Windows.Forms.Panel pnlHotKey;
        private System.Windows.Forms.Label lblHotKeyPlus;
        private System.Windows.Forms.ComboBox cmbKey;
        private System.Windows.Forms.ComboBox cmbModifier;
        private System.Windows.Forms.Label lblHotKey;
    }
}

namespace ClickToCall.Forms
{
    partial class FrmSipAccounts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSipAccounts));
            this.cmbSipAccount = new System.Windows.Forms.ComboBox();
            this.lblSipAccount = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbSipAccount
            // 
            this.cmbSipAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSipAccount.FormattingEnabled = true;
            this.cmbSipAccount.Location = new System.Drawing.Point(90, 12);
            this.cmbSipAccount.Name = "cmbSipAccount";
            this.cmbSipAccount.Size = new System.Drawing.Size(287, 22);
            this.cmbSipAccount.TabIndex = 10;
            // 
            // lblSipAccount
            // 
            this.lblSipAccount.AutoSize = true;
            this.lblSipAccount.Location = new System.Drawing.Point(12, 15);
            this.lblSipAccount.Name = "lblSipAccount";
            this.lblSipAccount.Size = new System.Drawing.Size(72, 14);
            this.lblSipAccount.TabIndex = 11;
            this.lblSipAccount.Text = "SIP-Account:";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(282, 52);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 30);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSipAccounts
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(389, 94);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblSipAccount);
            this.Controls.Add(this.cmbSipAccount);
            this.Font = new System.Drawing.Font("Calibri", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSipAccounts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select SIP Account";
            this.Load += new System.EventHandler(this.FrmSipAccounts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cmbSipAccount;
        private System.Windows.Forms.Label lblSipAccount;
        private System.Windows.Forms.Button btnOk;
    }
}

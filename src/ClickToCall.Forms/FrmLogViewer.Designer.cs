namespace ClickToCall.Forms
{
    partial class FrmLogViewer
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
            this.lvLogs = new System.Windows.Forms.ListView();
            this.colTimeWritten = new System.Windows.Forms.ColumnHeader();
            this.colEntryType = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvLogs
            // 
            this.lvLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimeWritten,
            this.colEntryType,
            this.colMessage});
            this.lvLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLogs.FullRowSelect = true;
            this.lvLogs.HideSelection = false;
            this.lvLogs.Location = new System.Drawing.Point(0, 0);
            this.lvLogs.MultiSelect = false;
            this.lvLogs.Name = "lvLogs";
            this.lvLogs.Size = new System.Drawing.Size(684, 361);
            this.lvLogs.TabIndex = 0;
            this.lvLogs.UseCompatibleStateImageBehavior = false;
            this.lvLogs.View = System.Windows.Forms.View.Details;
            // 
            // colTimeWritten
            // 
            this.colTimeWritten.Text = "Time";
            this.colTimeWritten.Width = 150;
            // 
            // colEntryType
            // 
            this.colEntryType.Text = "Type";
            this.colEntryType.Width = 80;
            // 
            // colMessage
            // 
            this.colMessage.Text = "Message";
            this.colMessage.Width = 450;
            // 
            // FrmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.lvLogs);
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "FrmLogViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Click-To-Dial Log Viewer";
            this.Load += new System.EventHandler(this.FrmLogViewer_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lvLogs;
        private System.Windows.Forms.ColumnHeader colTimeWritten;
        private System.Windows.Forms.ColumnHeader colEntryType;
        private System.Windows.Forms.ColumnHeader colMessage;
    }
}

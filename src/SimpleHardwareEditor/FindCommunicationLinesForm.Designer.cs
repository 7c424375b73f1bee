namespace CodeksServiceManager.SimpleHardwareEditor
{
    partial class FindCommunicationLinesForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSearchAgain = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lstDiscoveredLines = new System.Windows.Forms.ListView();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.pnlSearchProgress = new System.Windows.Forms.Panel();
            this.lblSearchInProgress = new System.Windows.Forms.Label();
            this.searchProgressBar = new System.Windows.Forms.ProgressBar();
            this.pnlButtons.SuspendLayout();
            this.pnlSearchProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSearchAgain);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 244);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(400, 66);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSearchAgain
            // 
            this.btnSearchAgain.Location = new System.Drawing.Point(12, 18);
            this.btnSearchAgain.Name = "btnSearchAgain";
            this.btnSearchAgain.Size = new System.Drawing.Size(100, 29);
            this.btnSearchAgain.TabIndex = 3;
            this.btnSearchAgain.Text = "Search again";
            this.btnSearchAgain.Click += new System.EventHandler(this.btnSearchAgain_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(308, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 29);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(222, 18);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 29);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lstDiscoveredLines
            // 
            this.lstDiscoveredLines.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colLine });
            this.lstDiscoveredLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDiscoveredLines.FullRowSelect = true;
            this.lstDiscoveredLines.HideSelection = false;
            this.lstDiscoveredLines.MultiSelect = false;
            this.lstDiscoveredLines.Name = "lstDiscoveredLines";
            this.lstDiscoveredLines.TabIndex = 0;
            this.lstDiscoveredLines.View = System.Windows.Forms.View.Details;
            // 
            // colLine
            // 
            this.colLine.Text = "Communication line";
            this.colLine.Width = 380;
            // 
            // pnlSearchProgress
            // 
            this.pnlSearchProgress.Controls.Add(this.lblSearchInProgress);
            this.pnlSearchProgress.Controls.Add(this.searchProgressBar);
            this.pnlSearchProgress.Location = new System.Drawing.Point(30, 60);
            this.pnlSearchProgress.Name = "pnlSearchProgress";
            this.pnlSearchProgress.Size = new System.Drawing.Size(340, 100);
            this.pnlSearchProgress.TabIndex = 2;
            this.pnlSearchProgress.Visible = false;
            // 
            // lblSearchInProgress
            // 
            this.lblSearchInProgress.AutoSize = true;
            this.lblSearchInProgress.Location = new System.Drawing.Point(12, 25);
            this.lblSearchInProgress.Name = "lblSearchInProgress";
            this.lblSearchInProgress.Text = "Searching for communication lines...";
            // 
            // searchProgressBar
            // 
            this.searchProgressBar.Location = new System.Drawing.Point(15, 53);
            this.searchProgressBar.Name = "searchProgressBar";
            this.searchProgressBar.Size = new System.Drawing.Size(311, 23);
            this.searchProgressBar.TabIndex = 0;
            // 
            // FindCommunicationLinesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 310);
            this.Controls.Add(this.pnlSearchProgress);
            this.Controls.Add(this.lstDiscoveredLines);
            this.Controls.Add(this.pnlButtons);
            this.Name = "FindCommunicationLinesForm";
            this.Text = "Fentevo communication line search";
            this.Shown += new System.EventHandler(this.FindCommunicationLinesForm_Shown);
            this.pnlButtons.ResumeLayout(false);
            this.pnlSearchProgress.ResumeLayout(false);
            this.pnlSearchProgress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSearchAgain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lstDiscoveredLines;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.Panel pnlSearchProgress;
        private System.Windows.Forms.Label lblSearchInProgress;
        private System.Windows.Forms.ProgressBar searchProgressBar;
    }
}

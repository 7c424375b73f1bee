namespace CodeksServiceManager.SimpleHardwareEditor
{
    partial class FindControllersForm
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSearchAgain = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.btnAddSelected = new System.Windows.Forms.Button();
            this.lstDiscoveredControllers = new System.Windows.Forms.ListView();
            this.colModel = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.pnlSearchProgress = new System.Windows.Forms.Panel();
            this.lslSearchInProgress = new System.Windows.Forms.Label();
            this.searchProgressBar = new System.Windows.Forms.ProgressBar();
            this.pnlButtons.SuspendLayout();
            this.pnlSearchProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 288);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(400, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSearchAgain);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnAddAll);
            this.pnlButtons.Controls.Add(this.btnAddSelected);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 222);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(400, 66);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSearchAgain
            // 
            this.btnSearchAgain.Location = new System.Drawing.Point(198, 18);
            this.btnSearchAgain.Name = "btnSearchAgain";
            this.btnSearchAgain.Size = new System.Drawing.Size(80, 29);
            this.btnSearchAgain.TabIndex = 3;
            this.btnSearchAgain.Text = "Search Again";
            this.btnSearchAgain.UseVisualStyleBackColor = true;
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
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(112, 18);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(80, 29);
            this.btnAddAll.TabIndex = 1;
            this.btnAddAll.Text = "Add all";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnAddSelected
            // 
            this.btnAddSelected.Location = new System.Drawing.Point(26, 18);
            this.btnAddSelected.Name = "btnAddSelected";
            this.btnAddSelected.Size = new System.Drawing.Size(80, 29);
            this.btnAddSelected.TabIndex = 0;
            this.btnAddSelected.Text = "Add selected";
            this.btnAddSelected.UseVisualStyleBackColor = true;
            this.btnAddSelected.Click += new System.EventHandler(this.btnAddSelected_Click);
            // 
            // lstDiscoveredControllers
            // 
            this.lstDiscoveredControllers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colModel,
            this.colAddress,
            this.colVersion});
            this.lstDiscoveredControllers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDiscoveredControllers.FullRowSelect = true;
            this.lstDiscoveredControllers.GridLines = true;
            this.lstDiscoveredControllers.Location = new System.Drawing.Point(0, 0);
            this.lstDiscoveredControllers.Name = "lstDiscoveredControllers";
            this.lstDiscoveredControllers.Size = new System.Drawing.Size(400, 222);
            this.lstDiscoveredControllers.TabIndex = 2;
            this.lstDiscoveredControllers.UseCompatibleStateImageBehavior = false;
            this.lstDiscoveredControllers.View = System.Windows.Forms.View.Details;
            // 
            // colModel
            // 
            this.colModel.Text = "Model";
            this.colModel.Width = 113;
            // 
            // colAddress
            // 
            this.colAddress.Text = "Address";
            this.colAddress.Width = 142;
            // 
            // colVersion
            // 
            this.colVersion.Text = "Version";
            this.colVersion.Width = 141;
            // 
            // pnlSearchProgress
            // 
            this.pnlSearchProgress.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pnlSearchProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearchProgress.Controls.Add(this.lslSearchInProgress);
            this.pnlSearchProgress.Controls.Add(this.searchProgressBar);
            this.pnlSearchProgress.Location = new System.Drawing.Point(26, 76);
            this.pnlSearchProgress.Name = "pnlSearchProgress";
            this.pnlSearchProgress.Size = new System.Drawing.Size(340, 100);
            this.pnlSearchProgress.TabIndex = 3;
            // 
            // lslSearchInProgress
            // 
            this.lslSearchInProgress.AutoSize = true;
            this.lslSearchInProgress.Location = new System.Drawing.Point(12, 19);
            this.lslSearchInProgress.Name = "lslSearchInProgress";
            this.lslSearchInProgress.Size = new System.Drawing.Size(149, 13);
            this.lslSearchInProgress.TabIndex = 1;
            this.lslSearchInProgress.Text = "Controller search in progress...";
            // 
            // searchProgressBar
            // 
            this.searchProgressBar.Location = new System.Drawing.Point(15, 53);
            this.searchProgressBar.Name = "searchProgressBar";
            this.searchProgressBar.Size = new System.Drawing.Size(311, 23);
            this.searchProgressBar.TabIndex = 0;
            // 
            // FindControllersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 310);
            this.Controls.Add(this.pnlSearchProgress);
            this.Controls.Add(this.lstDiscoveredControllers);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FindControllersForm";
            this.Text = "Fentevo controller search";
            this.Shown += new System.EventHandler(this.FindControllersForm_Shown);
            this.pnlButtons.ResumeLayout(false);
            this.pnlSearchProgress.ResumeLayout(false);
            this.pnlSearchProgress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.Button btnAddSelected;
        private System.Windows.Forms.ListView lstDiscoveredControllers;
        private System.Windows.Forms.ColumnHeader colModel;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colVersion;
        private System.Windows.Forms.Panel pnlSearchProgress;
        private System.Windows.Forms.ProgressBar searchProgressBar;
        private System.Windows.Forms.Label lslSearchInProgress;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSearchAgain;
    }
}

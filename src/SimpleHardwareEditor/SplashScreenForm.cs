/*
 * A borderless, screen-centred splash window that shows a title, an image and a progress bar with
 * a status line. The caller shows it, then reports progress through SetProgressInfo while its own
 * work runs. Because that method pumps pending window messages, the splash repaints even when the
 * work blocks the UI thread.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CodeksServiceManager.SimpleHardwareEditor
{
    public class SplashScreenForm : Form
    {
        private System.Windows.Forms.Label lblCodeksLink;
        private System.Windows.Forms.Label lblFentevo;
        private System.Windows.Forms.Label lblBlocker;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ProgressBar progressBar1;
        private IContainer components = null;
        
        public SplashScreenForm(string SplashText = null )
        {
            InitializeComponent();
            // With null, the title set in InitializeComponent stays.
            if(SplashText != null)
            {
                lblBlocker.Text = SplashText;
            }
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        public void SetProgressInfo(int progressPercent, string currentStatus)
        {
            // The value must lie within the bar's Minimum and Maximum, which are 0 and 100 unless
            // changed, or the ProgressBar throws.
            progressBar1.Value = progressPercent;
            lblLoading.Text = currentStatus;
            // DoEvents processes queued messages so the new value and text are drawn before the
            // caller's blocking work continues.
            System.Windows.Forms.Application.DoEvents();
        }
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing. The base class then releases
            // the window itself.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeksServiceManager.SimpleHardwareEditor.SplashScreenForm));
            this.lblCodeksLink = new System.Windows.Forms.Label();
            this.lblFentevo = new System.Windows.Forms.Label();
            this.lblBlocker = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCodeksLink
            // 
            this.lblCodeksLink.AutoSize = true;
            this.lblCodeksLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCodeksLink.Location = new System.Drawing.Point(196, 149);
            this.lblCodeksLink.Name = "lblCodeksLink";
            this.lblCodeksLink.Size = new System.Drawing.Size(190, 24);
            this.lblCodeksLink.TabIndex = 11;
            this.lblCodeksLink.Text = "http://www.vendor.example";
            // 
            // lblFentevo
            // 
            this.lblFentevo.AutoSize = true;
            this.lblFentevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFentevo.Location = new System.Drawing.Point(195, 115);
            this.lblFentevo.Name = "lblFentevo";
            this.lblFentevo.Size = new System.Drawing.Size(132, 24);
            this.lblFentevo.TabIndex = 10;
            this.lblFentevo.Text = "© Fentevo d.o.o.";
            // 
            // lblBlocker
            // 
            this.lblBlocker.AutoSize = true;
            this.lblBlocker.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblBlocker.Location = new System.Drawing.Point(192, 78);
            this.lblBlocker.Name = "lblBlocker";
            this.lblBlocker.Size = new System.Drawing.Size(260, 37);
            this.lblBlocker.TabIndex = 9;
            this.lblBlocker.Text = "Hardware editor";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(115, 78);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(154, 233);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(54, 13);
            this.lblLoading.TabIndex = 7;
            this.lblLoading.Text = "Loading...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(157, 207);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(304, 23);
            this.progressBar1.TabIndex = 6;
            // 
            // SplashScreenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 336);
            this.Controls.Add(this.lblCodeksLink);
            this.Controls.Add(this.lblFentevo);
            this.Controls.Add(this.lblBlocker);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreenForm";
            this.Text = "Hardware editor";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

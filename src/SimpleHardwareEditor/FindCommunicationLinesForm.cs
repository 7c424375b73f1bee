/*
 * Dialog that searches for communication lines through the HardwareManager's JHM and lets the user
 * pick one. The search runs on the UI thread inside the Shown handler, and the progress callback
 * pumps messages so the bar can repaint. A chosen line is left in selectedLine with DialogResult
 * OK. Search again reruns the same handler, and isFirstRun, when set before the dialog is shown,
 * accepts the first line found.
 */
using FentevoHardware.Manager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CodeksServiceManager.SimpleHardwareEditor
{
    public partial class FindCommunicationLinesForm : Form
    {
        HardwareManager hm;
        public FentevoHardwareDiscoveryCommunicationLine selectedLine;
        public bool isFirstRun = false;

        public FindCommunicationLinesForm(ref HardwareManager rhm)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            hm = rhm;
        }

        /// <summary>
        /// Searches with the buttons disabled, as FindControllersForm does. On first run the first
        /// line found is taken without a click.
        /// </summary>
        private void FindCommunicationLinesForm_Shown(object sender, EventArgs e)
        {
            pnlButtons.Enabled = false;
            lstDiscoveredLines.Enabled = false;
            lstDiscoveredLines.Items.Clear();
            Application.UseWaitCursor = true;
            Cursor = Cursors.WaitCursor;
            pnlSearchProgress.Visible = true;
            searchProgressBar.Value = 0;
            // Lets the progress panel, the cursor change and the cleared list paint before the
            // blocking search starts.
            Application.DoEvents();
            List<FentevoHardwareDiscoveryCommunicationLine> lines = hm.JHM.FindCommunicationLines(SearchProgressDelegateMethod);
            pnlSearchProgress.Visible = false;
            Application.UseWaitCursor = false;
            Cursor = Cursors.Default;
            pnlButtons.Enabled = true;
            lstDiscoveredLines.Enabled = true;
            foreach (FentevoHardwareDiscoveryCommunicationLine line in lines)
            {
                ListViewItem lv = new ListViewItem(line.ToString());
                lv.Tag = line;
                lstDiscoveredLines.Items.Add(lv);
            }
            // When no lines are found, nothing is selected and OK does nothing, so even on first
            // run the user can only search again or cancel.
            if (lstDiscoveredLines.Items.Count > 0)
            {
                lstDiscoveredLines.Items[0].Selected = true;
                if (isFirstRun)
                {
                    btnOK_Click(null, null);
                }
            }
        }

        public void SearchProgressDelegateMethod(OperationProgress progress)
        {
            // progress.Progress must lie in the bar's range, 0 to 100 unless changed, or setting
            // Value throws.
            searchProgressBar.Value = progress.Progress;
            Application.DoEvents();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK with nothing selected leaves the dialog open and selectedLine unchanged.
            if (lstDiscoveredLines.SelectedItems.Count == 0)
            {
                return;
            }
            selectedLine = (FentevoHardwareDiscoveryCommunicationLine)lstDiscoveredLines.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnSearchAgain_Click(object sender, EventArgs e)
        {
            FindCommunicationLinesForm_Shown(null, null);
        }
    }
}

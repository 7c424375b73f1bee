/*
 * Runs a controller discovery search each time the dialog is shown and lets the user choose which
 * discovered controllers to hand back. The Shown handler locks the list and buttons, shows a
 * progress panel, and calls the hardware manager's FindControllers synchronously on the UI thread.
 * Messages are pumped through Application.DoEvents, so the progress callback can repaint the bar
 * while the search runs. Results fill the list, with each discovery object kept in its item's Tag,
 * and both add buttons copy those Tags into controllersToAdd and close with OK.
 */
using Fentevo.Domain;
using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.FentevoLib.Utils;
using Fentevo.FentevoLib.Definitions;
using FentevoHardware.Manager;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CodeksServiceManager.SimpleHardwareEditor
{
    public partial class FindControllersForm : Form
    {
        Communication CommLine;
        HardwareManager hm;
        /// <summary>
        /// Null until an add button is clicked, then holds the chosen discovery objects for the
        /// caller to read once the dialog returns OK.
        /// </summary>
        public List<FentevoHardwareDiscoveryController> controllersToAdd;
        /// <summary>
        /// When set before showing, any search that finds controllers accepts them all at once,
        /// including searches started by Search Again.
        /// </summary>
        public bool isFirstRun = false;

        /// <summary>
        /// Leaves hm and CommLine null, so the search run by the Shown handler needs the
        /// two-argument constructor.
        /// </summary>
        public FindControllersForm()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// The ref parameter is only read; the field keeps the manager object the caller passed.
        /// </summary>
        public FindControllersForm(Communication comm, ref HardwareManager rhm)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            CommLine = comm;
            hm = rhm;
        }

        //////////////////////////////////////////////////////////////
        //  Form activations
        //////////////////////////////////////////////////////////////
        private void FindControllersForm_Shown(object sender, EventArgs e)
        {
            pnlButtons.Enabled = false;
            lstDiscoveredControllers.Enabled = false;
            lstDiscoveredControllers.Items.Clear();
            Application.UseWaitCursor = true;
            Cursor = Cursors.WaitCursor;
            pnlSearchProgress.Visible = true;
            OperationProgress.OnProgress del = SearchProgressDelegateMethod;
            searchProgressBar.Minimum = 0;
            searchProgressBar.Maximum = 100;
            searchProgressBar.Value = 0;
            // Lets the progress panel and wait cursor paint before the blocking search starts.
            Application.DoEvents();
            // Blocks until discovery ends, after converting the communication settings into a
            // discovery form; del is invoked with progress during the call.
            List<FentevoHardwareDiscoveryController> discoveredControllers = hm.JHM.FindControllers(HardwareRepository.CommunicationToDiscovery(CommLine), del, true);
            Application.DoEvents();
            pnlSearchProgress.Visible = false;
            Application.UseWaitCursor = false;
            Cursor = Cursors.Default;
            pnlButtons.Enabled = true;
            lstDiscoveredControllers.Enabled = true;
            foreach (FentevoHardwareDiscoveryController discovered in discoveredControllers)
            {
                ListViewItem lv = new ListViewItem(discovered.Model);
                lv.SubItems.Add(discovered.Address.ToString());
                lv.SubItems.Add(discovered.VersionString);
                lv.Tag = discovered;
                lstDiscoveredControllers.Items.Add(lv);
            }
            // Preselecting the first row means Add selected returns at least that controller
            // unless the user deselects it.
            if (lstDiscoveredControllers.Items.Count > 0)
            {
                lstDiscoveredControllers.Items[0].Selected = true;
            }
            if(isFirstRun && lstDiscoveredControllers.Items.Count > 0)
            {
                btnAddAll_Click(null, null);
            }
        }

        public void SearchProgressDelegateMethod(OperationProgress progress)
        {
            SetSearchBarProgress(progress.Progress);
            // The progress callback is the only place messages get pumped during the search, which
            // keeps the window responsive.
            Application.DoEvents();
        }

        private delegate void SetSearchBarProgressCallback(int progress);
        private void SetSearchBarProgress(int progress)
        {
            // Calls from another thread are posted to the UI thread with BeginInvoke without
            // waiting; progress must stay within the 0 to 100 range set in Shown, or
            // ProgressBar.Value throws.
            if (this.searchProgressBar.InvokeRequired)
            {
                SetSearchBarProgressCallback d = new SetSearchBarProgressCallback(SetSearchBarProgress);
                this.BeginInvoke(d, new object[] { progress });
            }
            else
            {
                searchProgressBar.Value = progress;
            }
        }

        private void btnAddSelected_Click(object sender, EventArgs e)
        {
            controllersToAdd = new List<FentevoHardwareDiscoveryController>();
            // With nothing selected the list comes back empty, yet the dialog still closes with
            // OK.
            foreach (ListViewItem ls in lstDiscoveredControllers.SelectedItems)
            {
                controllersToAdd.Add((FentevoHardwareDiscoveryController)ls.Tag);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            controllersToAdd = new List<FentevoHardwareDiscoveryController>();
            foreach (ListViewItem ls in lstDiscoveredControllers.Items)
            {
                controllersToAdd.Add((FentevoHardwareDiscoveryController)ls.Tag);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnSearchAgain_Click(object sender, EventArgs e)
        {
            lstDiscoveredControllers.Items.Clear();
            // Reruns the whole search by reusing the Shown handler, which clears the list again
            // itself.
            FindControllersForm_Shown(null, null);
        }
    }
}

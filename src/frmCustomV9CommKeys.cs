/*
 * Manages the crypto keys kept in the key file and two related settings. On Shown, and again after
 * every change, LoadAllKeys rereads the whole file into allKeys, lists the keys for the selected
 * tab in the grid and refreshes all three tab panels. Handlers that generate, import, save or
 * delete keys write through KeysHandling, record a trace and then call LoadAllKeys, so allKeys and
 * selectedKey always come from the latest read. The two checkbox handlers check allKeys before
 * they persist a setting, and they change their own checkbox only through setters that detach the
 * handler first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Fentevo.CustomCryptoKeys;
using Fentevo.Domain;
using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.FentevoLib.Utils;
using Fentevo.FentevoLib.Definitions;
using Fentevo.DAL;
using Fentevo.CustomComponents.InputMessageBox;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace CodeksServiceManager
{
    public partial class frmCustomV9CommKeys : Form
    {
        /// <summary>
        /// Logger named after the declaring type; CreateTrace writes every audited action here as
        /// well as to the trace table.
        /// </summary>
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Its Id is recorded with every trace, so it must be set before any handler runs
        /// CreateTrace.
        /// </summary>
        Administrator administrator;
        /// <summary>
        /// Snapshot of the key file, replaced on each LoadAllKeys; GenerateKey changes entries in
        /// place before saving them, and the checkbox handlers count keys in it.
        /// </summary>
        List<FentevoCryptoKey> allKeys;
        /// <summary>
        /// Key shown in the details box, taken from a grid row's Tag; null when the grid is empty,
        /// and then save, delete and export do nothing.
        /// </summary>
        FentevoCryptoKey selectedKey;
        /// <summary>
        /// Passed on to the protocol card status window.
        /// </summary>
        private string language = "en";

        public frmCustomV9CommKeys(Administrator administratorParam, string languageParam)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;

            //Fill compo boxes
            foreach (KeyTypes keyType in Enum.GetValues(typeof(KeyTypes)).Cast<KeyTypes>())
                cmbCryptoKeyType.Items.Add(keyType);

            // btnSaveCryptoKey_Click turns the status combo's SelectedIndex back into a KeyStatus
            // by cast, so items must stay added in the enum's value order.
            foreach (KeyStatus keyStatus in Enum.GetValues(typeof(KeyStatus)).Cast<KeyStatus>())
                cmbCryptoKeyStatus.Items.Add(keyStatus);

            administrator = administratorParam;
            language = languageParam;
            language = language.Trim();

            // The stored DefaultLanguage setting is read under the shared read lock; a null or
            // empty value falls back to "en".
            using (LockManager.Locker.ReadLock())
            {
                language = SettingsRepository.GetValue("DefaultLanguage");
                if (language == null || language == "")
                    language = "en";
            }
        }

        /// <summary>
        /// Logs the service id, with ": message" appended when a message is given (for example
        /// "AdminCryptoKeysDeleteKey: KeyA"), then stores a trace row for the administrator under
        /// the write lock with zero in both id slots.
        /// </summary>
        void CreateTrace(ServiceIds serviceId, TraceAction action, string message = null)
        {
            if (string.IsNullOrEmpty(message))
                log.Info(serviceId.ToString());
            else
                log.Info(serviceId.ToString() + ": " + message);
            using (LockManager.Locker.WriteLock())
            {
                TraceRepository.CreateTrace(administrator.Id, 0, ServiceCallerTypes.Administrator, serviceId, action,
                    typeof(Fentevo.Domain.Communication), 0, message);
            }
        }

        /// <summary>
        /// Key loading starts here, once the form is displayed; allKeys stays null until then.
        /// </summary>
        private void frmCustomV9CommKeys_Shown(object sender, EventArgs e)
        {
            LoadAllKeys();
        }

        /// <summary>
        /// Rereads the key file and rebuilds the grid for the current tab's key type, selects the
        /// first row, then refreshes each tab panel from settings and the fresh key list.
        /// </summary>
        private void LoadAllKeys()
        {
            //Load all crypto keys from the file
            allKeys = KeysHandling.GetAllKeys(CodeksConfigManager.GetCryptoKeyFileLocation());

            //Populate grid with keys
            dgvCryptoKeys.Rows.Clear();
            // Selection is reset before the grid is refilled so no control acts on a key object
            // from the previous read.
            selectedKey = null;
            ClearCryptoKeyControls();

            KeyTypes selectedKeyType;
            // Tab order from the designer: 0 V9 communication, 1 protocol card, 2 third party. Any
            // other index uses Undefined, which matches only Undefined keys plus the Lockart
            // types.
            switch (tabControlKeys.SelectedIndex)
            {
                case 0:
                    selectedKeyType = KeyTypes.V9CommKey;
                    break;
                case 1:
                    selectedKeyType = KeyTypes.Fentevo3ProKey;
                    break;
                case 2:
                    selectedKeyType = KeyTypes.ThirdPartyKey;
                    break;
                default:
                    selectedKeyType = KeyTypes.Undefined;
                    break;
            }
            // Both Lockart key types appear on every tab. Example: on tab 2, a file holding a
            // ThirdPartyKey, a LockartKey and a V9CommKey shows the first two.
            List<FentevoCryptoKey> filteredKeys = allKeys.FindAll(k => k.Type == selectedKeyType || k.Type == KeyTypes.DistributorLockartKey || k.Type == KeyTypes.LockartKey);
            if (filteredKeys.Count > 0)
            {
                foreach (FentevoCryptoKey key in filteredKeys)
                {
                    // Values fill the columns in order name, type, status; the Tag keeps the key
                    // object so the selection handlers can get it back.
                    int newRowIndex = dgvCryptoKeys.Rows.Add(key.Name, key.Type, key.Status);
                    dgvCryptoKeys.Rows[newRowIndex].Tag = key;
                }
                // Selection and details are then set directly to the first key so the details box
                // matches the highlighted row.
                dgvCryptoKeys.CurrentCell = dgvCryptoKeys[0, 0];

                //Execute selection changed for  the first key
                selectedKey = filteredKeys[0];
                DisplayCryptoKey(filteredKeys[0]);
            }

            // All three panels reload whatever tab is visible. RefreshCryptoKeyControls comes last
            // because it reads the checkbox states that the first two calls set.
            LoadCustomV9Key();
            LoadFentevo3ProKey();
            LoadThirdPartyKey();
            RefreshCryptoKeyControls();
            CreateTrace(ServiceIds.AdminCryptoKeysLoadAllKeys, TraceAction.Read);
        }

        /// <summary>
        /// Returns the first key in file order with both the given type and status, or null when
        /// none matches; if several match, later ones are never shown.
        /// </summary>
        FentevoCryptoKey GetCryptoKey(KeyTypes type, KeyStatus status)
        {
            foreach (FentevoCryptoKey key in this.allKeys)
            {
                if (key.Type == type)
                    if (key.Status == status)
                        return key;
            }
            return null;
        }

        /// <summary>
        /// Clearing first means a null key leaves blank fields. The time uses the sortable "s"
        /// format, yyyy-MM-ddTHH:mm:ss.
        /// </summary>
        private void DisplayCryptoKey(FentevoCryptoKey key)
        {
            ClearCryptoKeyControls();
            if (key != null)
            {
                txtCustomKeyName.Text = key.Name;
                txtCustomKeyDate.Text = key.TimeCreated.ToString("s");
                // SelectedItem matches against the enum values added to the combos in the
                // constructor.
                cmbCryptoKeyType.SelectedItem = key.Type;
                cmbCryptoKeyStatus.SelectedItem = key.Status;
            }
            RefreshCryptoKeyControls();
        }

        /// <summary>
        /// Index -1 leaves both combos with no item shown.
        /// </summary>
        private void ClearCryptoKeyControls()
        {
            txtCustomKeyName.Text = string.Empty;
            txtCustomKeyDate.Text = string.Empty;
            cmbCryptoKeyType.SelectedIndex = -1;
            cmbCryptoKeyStatus.SelectedIndex = -1;
        }

        /// <summary>
        /// Status editing, save and delete are allowed for Lockart and third-party keys always, for
        /// V9 and protocol card keys only while their checkbox is off, and never when nothing is
        /// selected (null falls to default). Export is not affected.
        /// </summary>
        private void RefreshCryptoKeyControls()
        {
            bool customEditable;
            switch (selectedKey?.Type)
            {
                case KeyTypes.V9CommKey: customEditable = !ckbEnableCustomV9CommKey.Checked; break;
                case KeyTypes.Fentevo3ProKey: customEditable = !ckbChange3ProKeyOnCard.Checked; break;
                case KeyTypes.DistributorLockartKey: customEditable = true; break;
                case KeyTypes.LockartKey: customEditable = true; break;
                case KeyTypes.ThirdPartyKey: customEditable = true; break;
                default: customEditable = false; break;
            }
            cmbCryptoKeyStatus.Enabled = customEditable;
            btnSaveCryptoKey.Enabled = customEditable;
            btnDeleteCryptoKey.Enabled = customEditable;
        }

        /// <summary>
        /// Syncs the checkbox with UseCustomV9CommKey without firing its handler; only the exact
        /// string "true" checks it. Then shows the first current V9 key, or blanks.
        /// </summary>
        private void LoadCustomV9Key()
        {
            using (LockManager.Locker.ReadLock())
            {
                SetEnableCustomV9CommKey(SettingsRepository.GetValue("UseCustomV9CommKey", "false") == "true");
                RefreshCustomV9CommKeyControls();

            }

            //Display current key
            txtCurrentV9CommKey.Text = "";
            txtCurrentV9CommKeyDate.Text = "";

            FentevoCryptoKey key = GetCryptoKey(KeyTypes.V9CommKey, KeyStatus.CurrentKey);
            if (key != null)
            {
                txtCurrentV9CommKey.Text = key.Name;
                txtCurrentV9CommKeyDate.Text = key.TimeCreated.ToString("s");
            }
        }

        /// <summary>
        /// Like LoadCustomV9Key for the Change3ProKeyOnCard setting, and also fills the per-status
        /// card counts, read under the same read lock.
        /// </summary>
        private void LoadFentevo3ProKey()
        {
            using (LockManager.Locker.ReadLock())
            {
                SetChange3ProKeyOnCard(SettingsRepository.GetValue("Change3ProKeyOnCard", "false") == "true");
                Refresh3ProKeyControls();

                ProtocolCardStatusCount cardKeyStatus = UsersRepository.GetProtocolCardStatusCount();
                txtFentevo3ProKeyStatusUndefined.Text = cardKeyStatus.Undefined.ToString();
                txtFentevo3ProKeyStatusPending.Text = cardKeyStatus.Pending.ToString();
                txtFentevo3ProKeyStatusChanged.Text = cardKeyStatus.Changed.ToString();
                txtFentevo3ProKeyStatusCanceled.Text = cardKeyStatus.Canceled.ToString();
                txtFentevo3ProKeyStatusError.Text = cardKeyStatus.Error.ToString();
            }

            //Display current key
            txtFentevo3ProKeyName.Text = "";
            txtFentevo3ProGenerationTime.Text = "";
            FentevoCryptoKey key = GetCryptoKey(KeyTypes.Fentevo3ProKey, KeyStatus.CurrentKey);
            if (key != null)
            {
                txtFentevo3ProKeyName.Text = key.Name;
                txtFentevo3ProGenerationTime.Text = key.TimeCreated.ToString("s");
            }
        }

        /// <summary>
        /// Third-party keys have no setting; only the current key is shown.
        /// </summary>
        private void LoadThirdPartyKey()
        {
            //Display current key
            txtThirdPartyKeyName.Text = "";
            txtThirdPartyGenerationTime.Text = "";

            FentevoCryptoKey key = GetCryptoKey(KeyTypes.ThirdPartyKey, KeyStatus.CurrentKey);
            if (key != null)
            {
                txtThirdPartyKeyName.Text = key.Name;
                txtThirdPartyGenerationTime.Text = key.TimeCreated.ToString("s");
            }
        }

        private void btnGenerateV9CommKey_Click(object sender, EventArgs e)
        {
            GenerateKey(KeyTypes.V9CommKey, false);
        }

        private void btnGenerateFentevo3ProKey_Click(object sender, EventArgs e)
        {
            GenerateKey(KeyTypes.Fentevo3ProKey, false);
        }

        /// <summary>
        /// Third-party keys are typed in as hex rather than generated randomly.
        /// </summary>
        private void btnGenerateThirdPartyKey_Click(object sender, EventArgs e)
        {
            GenerateKey(KeyTypes.ThirdPartyKey, true);
        }

        /// <summary>
        /// Asks for a name, gets key data, demotes the existing keys of this type, saves the new
        /// key as current and reloads. Cancelling either dialog returns before any key is changed.
        /// </summary>
        private void GenerateKey(KeyTypes type, bool manual)
        {
            //Set defaults

            string keyName = type.ToString() + " " + DateTime.Today.ToString("s").Substring(0, 10);

            //Show dialog
            using (InputMessageBoxForm dlg = new InputMessageBoxForm("Generate new " + type.ToString(), "Enter new key name:",
                valueInput: "", defaultText: keyName, characterCasing: CharacterCasing.Normal))
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                // Default name is the type plus today's date, the first 10 characters of the "s"
                // format (yyyy-MM-dd). The trimmed input is used as is, even when empty.
                keyName = dlg.inputText.Trim();
            }

            //Request key data if manual entry is selected, otherwise generate random bytes
            byte[] keyData = new byte[32];
            // Manual entry: unparseable hex or more than 16 bytes shows a warning and saves
            // nothing; otherwise 32 random bytes are used.
            if (manual)
            {
                using (InputMessageBoxForm dlg = new InputMessageBoxForm("Generate new " + type.ToString(), "Enter new key (HEX, max. 16 bytes):",
                    valueInput: "", defaultText: "", characterCasing: CharacterCasing.Normal))
                {
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    if (!dlg.inputText.TryParseHex(out keyData) || keyData.Length > 16)
                    {
                        MessageBox.Show("Invalid key format!", "Generate new key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            else
                keyData = Crypto.GetRandomBytes(32);


            //Set status of any existing keys -
            //       old -> archived
            //       current -> old
            foreach (FentevoCryptoKey key in allKeys.Where(k => k.Type == type))
            {
                // Each existing key of this type moves one step: Current becomes Old, Old becomes
                // Archived, any other status is skipped without a save. With one current and one
                // old key, the result is one old and one archived, because each key is visited
                // once.
                switch (key.Status)
                {
                    case KeyStatus.CurrentKey:
                        key.Status = KeyStatus.OldKey;
                        break;
                    case KeyStatus.OldKey:
                        key.Status = KeyStatus.Archived;
                        break;
                    default:
                        continue;
                }
                // Demoted keys are written one by one, before the new key is added to the file.
                KeysHandling.SaveKey(CodeksConfigManager.GetCryptoKeyFileLocation(), key);
            }

            FentevoCryptoKey cryptoKey = new FentevoCryptoKey();
            cryptoKey.Name = keyName;
            cryptoKey.TimeCreated = DateTime.Now;
            cryptoKey.Type = type;
            cryptoKey.Status = KeyStatus.CurrentKey;
            cryptoKey.keyData = keyData;

            //Store new key to the key file
            KeysHandling.SaveKey(CodeksConfigManager.GetCryptoKeyFileLocation(), cryptoKey);

            CreateTrace(ServiceIds.AdminCryptoKeysGenerateKey, TraceAction.Insert, cryptoKey.Name);
            // The reload puts the new key in the grid and tab panel and selects the first row.
            LoadAllKeys();
        }

        /// <summary>
        /// Checking first sets the box back to unchecked without events, so any failed check leaves
        /// it off. It then needs exactly one current and at most one old V9 key; for example, one
        /// current plus two old shows a warning. Unchecking stores "false" without checks.
        /// </summary>
        private void ckbEnableCustomV9CommKey_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbEnableCustomV9CommKey.Checked)
            {
                //Check keys on the V9 communication key list
                SetEnableCustomV9CommKey(false);
                if (allKeys.Count(k => k.Type == KeyTypes.V9CommKey && k.Status == KeyStatus.CurrentKey) < 1)
                {
                    MessageBox.Show("Current V9 communication key is not selected!", "V9 communication", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (allKeys.Count(k => k.Type == KeyTypes.V9CommKey && k.Status == KeyStatus.CurrentKey) > 1)
                {
                    MessageBox.Show("Cannot use more than one current V9 communication key!", "V9 communication", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (allKeys.Count(k => k.Type == KeyTypes.V9CommKey && k.Status == KeyStatus.OldKey) > 1)
                {
                    MessageBox.Show("Cannot use more than one old V9 communication key!", "V9 communication", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (LockManager.Locker.WriteLock())
                {
                    //Set custom V9 communication key
                    SettingsRepository.SetValue("UseCustomV9CommKey", "true");
                }
                CreateTrace(ServiceIds.AdminCryptoKeysEnableCustomV9CommKey, TraceAction.Write);
                SetEnableCustomV9CommKey(true);
            }
            else
            {
                using (LockManager.Locker.WriteLock())
                {
                    //Disable custom V9 communication key
                    SettingsRepository.SetValue("UseCustomV9CommKey", "false");
                }
                CreateTrace(ServiceIds.AdminCryptoKeysDisableCustomV9CommKey, TraceAction.Write);
            }

            RefreshCryptoKeyControls();
            RefreshCustomV9CommKeyControls();
        }

        /// <summary>
        /// Detaching the handler keeps a change made from code from running
        /// ckbEnableCustomV9CommKey_CheckedChanged again, which would repeat its checks and writes.
        /// </summary>
        private void SetEnableCustomV9CommKey(bool value)
        {
            ckbEnableCustomV9CommKey.CheckedChanged -= new EventHandler(ckbEnableCustomV9CommKey_CheckedChanged);
            ckbEnableCustomV9CommKey.Checked = value;
            ckbEnableCustomV9CommKey.CheckedChanged += new EventHandler(ckbEnableCustomV9CommKey_CheckedChanged);
        }

        /// <summary>
        /// While the custom key is in use, the V9 key cannot be generated or imported, so the
        /// current one is not rotated.
        /// </summary>
        private void RefreshCustomV9CommKeyControls()
        {
            btnGenerateV9CommKey.Enabled = !ckbEnableCustomV9CommKey.Checked;
            btnImportV9CommKey.Enabled = !ckbEnableCustomV9CommKey.Checked;
        }

        private void btnImportV9CommKey_Click(object sender, EventArgs e)
        {
            ImportCryptoKey(KeyTypes.V9CommKey);
        }

        private void btnImportFentevo3ProKey_Click(object sender, EventArgs e)
        {
            ImportCryptoKey(KeyTypes.Fentevo3ProKey);
        }

        private void btnImportThirdPartyKey_Click(object sender, EventArgs e)
        {
            ImportCryptoKey(KeyTypes.ThirdPartyKey);
        }

        /// <summary>
        /// Loads a .jak file expecting the given type. An imported key is always saved as Archived,
        /// so it becomes current only through the status combo and Save. Returns true when loading
        /// succeeded, even if no key came back and nothing was saved; false on cancel or a failed
        /// load.
        /// </summary>
        private bool ImportCryptoKey(KeyTypes keyType)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Fentevo Key (*.jak) | *.jak";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //Load the key
                FentevoCryptoKey cryptoKey;
                if (KeysHandling.LoadKey(dialog.FileName, keyType, out cryptoKey))
                {
                    //Store new key to the key file
                    if (cryptoKey != null)
                    {
                        cryptoKey.Status = KeyStatus.Archived;
                        KeysHandling.SaveKey(CodeksConfigManager.GetCryptoKeyFileLocation(), cryptoKey);
                        CreateTrace(ServiceIds.AdminCryptoKeysImportKey, TraceAction.Insert, cryptoKey.Name);
                    }
                    LoadAllKeys();
                    return true;
                }
                else
                {
                    MessageBox.Show("Couldn't load " + keyType.ToString() + " key from " + dialog.FileName, "Key import error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The key comes from the current row's Tag; with no current row, for example an empty
        /// grid, nothing changes.
        /// </summary>
        private void dgvCryptoKeys_CurrentCellChanged(object sender, EventArgs e)
        {
            if(dgvCryptoKeys.CurrentRow != null)
            {
                this.selectedKey = (FentevoCryptoKey)dgvCryptoKeys.CurrentRow.Tag;
                DisplayCryptoKey(selectedKey);
            }
        }

        /// <summary>
        /// Clicking the row that is already current raises no CurrentCellChanged, so this
        /// redisplays it and drops an unsaved status choice in the combo.
        /// </summary>
        private void dgvCryptoKeys_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvCryptoKeys_CurrentCellChanged(sender, e);
        }

        /// <summary>
        /// Only the status changes; name and type are read-only here. No other key of the same type
        /// is demoted, so the checkbox handlers later check the counts of current and old keys.
        /// </summary>
        private void btnSaveCryptoKey_Click(object sender, EventArgs e)
        {
            if (selectedKey == null)
                return;

            selectedKey.Status = (KeyStatus)cmbCryptoKeyStatus.SelectedIndex;
            KeysHandling.SaveKey(CodeksConfigManager.GetCryptoKeyFileLocation(), selectedKey);
            CreateTrace(ServiceIds.AdminCryptoKeysChangeKeyData, TraceAction.Write, selectedKey.Name);

            LoadAllKeys();
        }

        private void btnDeleteCryptoKey_Click(object sender, EventArgs e)
        {
            if (selectedKey == null)
                return;

            // Answering No leaves the key file untouched.
            DialogResult response = MessageBox.Show("Do you really want to delete selected key?", "Delete selected key", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (response == DialogResult.No)
                return;

            KeysHandling.DeleteKey(CodeksConfigManager.GetCryptoKeyFileLocation(), selectedKey);
            CreateTrace(ServiceIds.AdminCryptoKeysDeleteKey, TraceAction.Delete, selectedKey.Name);

            LoadAllKeys();
        }

        /// <summary>
        /// Writes the selected key with the same SaveKey routine to a chosen file, named after the
        /// key by default; traced as a read.
        /// </summary>
        private void btnExportCryptoKey_Click(object sender, EventArgs e)
        {
            if (selectedKey == null)
                return;

            using (SaveFileDialog saveDlg = new SaveFileDialog())
            {
                saveDlg.RestoreDirectory = true;
                saveDlg.Filter = "Fentevo key files (*.jak) | *.jak";
                saveDlg.FileName = selectedKey.Name;
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    KeysHandling.SaveKey(saveDlg.FileName, selectedKey);
                    CreateTrace(ServiceIds.AdminCryptoKeysExportKey, TraceAction.Read, selectedKey.Name);
                }
            }
        }

        /// <summary>
        /// Changing card keys needs the service stopped; otherwise the box is flipped back without
        /// events. Checking: same key checks as V9, a warning for Canceled or Error cards, then the
        /// setting and card statuses change together under one write lock. Unchecking: a warning
        /// for Pending cards, then the setting turns off and Pending cards become Canceled.
        /// </summary>
        private void ckbChange3ProKeyOnCard_CheckedChanged(object sender, EventArgs e)
        {
            if (fCodeksServiceManager.CheckServiceStopped() == false)
            {
                SetChange3ProKeyOnCard(!ckbChange3ProKeyOnCard.Checked);
                return;
            }

            if (ckbChange3ProKeyOnCard.Checked)
            {
                //Check keys on the 3PRO key list
                SetChange3ProKeyOnCard(false);
                if (allKeys.Count(k => k.Type == KeyTypes.Fentevo3ProKey && k.Status == KeyStatus.CurrentKey) < 1)
                {
                    MessageBox.Show("Current 3PRO key is not selected!", "3PRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (allKeys.Count(k => k.Type == KeyTypes.Fentevo3ProKey && k.Status == KeyStatus.CurrentKey) > 1)
                {
                    MessageBox.Show("Cannot use more than one current 3PRO key!", "3PRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (allKeys.Count(k => k.Type == KeyTypes.Fentevo3ProKey && k.Status == KeyStatus.OldKey) > 1)
                {
                    MessageBox.Show("Cannot use more than one old 3PRO key!", "3PRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ProtocolCardStatusCount cardStatus = UsersRepository.GetProtocolCardStatusCount();
                if (cardStatus.Canceled > 0 || cardStatus.Error > 0)
                {
                    DialogResult response = MessageBox.Show("System contains cards with status Canceled (" + cardStatus.Canceled.ToString() + ") and Error (" + cardStatus.Error.ToString() +
                        "). Key on these cards was not yet changed to the old key. These cards will no longer function. Do you really want to start changing 3PRO key on cards?",
                        "3PRO", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (response == DialogResult.No)
                        return;
                }

                using (LockManager.Locker.WriteLock())
                {
                    //Enable change 3PRO key on card
                    SettingsRepository.SetValue("Change3ProKeyOnCard", "true");

                    //Set new status for all cards
                    DateTime now = DateTime.Now;
                    // Undefined and Changed cards become Pending with one shared timestamp; cards
                    // that are Canceled, Error or already Pending keep their status and time.
                    SetProtocolCardStatus(UserCardKeyStatus.Pending, now, UserCardKeyStatus.Undefined, UserCardKeyStatus.Changed);
                }

                CreateTrace(ServiceIds.Admin3ProKeysEnableCustomKey, TraceAction.Write);
                SetChange3ProKeyOnCard(true);
            }
            else
            {
                // The box goes back to checked first, so answering No below leaves it matching the
                // stored "true" setting.
                SetChange3ProKeyOnCard(true);

                ProtocolCardStatusCount cardStatus = UsersRepository.GetProtocolCardStatusCount();
                if (cardStatus.Pending > 0)
                {
                    DialogResult response = MessageBox.Show("System contains cards with status Pending (" + cardStatus.Pending.ToString() +
                        "). Key on these cards was not yet changed to the current key. These cards will no longer function. Do you really want to stop changing 3PRO key on cards?",
                        "3PRO", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (response == DialogResult.No)
                        return;
                }

                using (LockManager.Locker.WriteLock())
                {
                    //Disable change 3PRO key on card
                    SettingsRepository.SetValue("Change3ProKeyOnCard", "false");

                    //Set card status of pending cards to canceled
                    DateTime now = DateTime.Now;
                    // Only Pending cards are updated, to Canceled.
                    SetProtocolCardStatus(UserCardKeyStatus.Canceled, now, new UserCardKeyStatus[] { UserCardKeyStatus.Pending });
                }

                CreateTrace(ServiceIds.Admin3ProKeysDisableCustomKey, TraceAction.Write);
                SetChange3ProKeyOnCard(false);
            }

            RefreshCryptoKeyControls();
            Refresh3ProKeyControls();
            // Reloads the card counts after the update and resyncs the box with the stored
            // setting.
            LoadFentevo3ProKey();
        }

        /// <summary>
        /// Same detach, set, reattach pattern as SetEnableCustomV9CommKey.
        /// </summary>
        private void SetChange3ProKeyOnCard(bool value)
        {
            ckbChange3ProKeyOnCard.CheckedChanged -= new EventHandler(ckbChange3ProKeyOnCard_CheckedChanged);
            ckbChange3ProKeyOnCard.Checked = value;
            ckbChange3ProKeyOnCard.CheckedChanged += new EventHandler(ckbChange3ProKeyOnCard_CheckedChanged);
        }

        /// <summary>
        /// While card keys are being changed, the protocol card key cannot be generated or
        /// imported.
        /// </summary>
        private void Refresh3ProKeyControls()
        {
            btnGenerateFentevo3ProKey.Enabled = !ckbChange3ProKeyOnCard.Checked;
            btnImportFentevo3ProKey.Enabled = !ckbChange3ProKeyOnCard.Checked;
        }

        private void btnViewFentevo3ProKeyStatus_Click(object sender, EventArgs e)
        {
            frmProtocolCardStatus.Show(language);
        }

        /// <summary>
        /// Switching tabs rereads the file and refilters the grid, so the selection returns to the
        /// first row.
        /// </summary>
        private void tabControlKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAllKeys();
        }

        /// <summary>
        /// Sets status and timestamp, passed as parameters, on Users and on UserCards rows that are
        /// not deleted and have a non-empty card without keypad or mobile use; Users also skips
        /// card types BL and BL_MORE. With no filter every such row is updated; a filter adds "AND
        /// Card3ProKeyStatus IN (...)" with the enum values as integer literals.
        /// </summary>
        private void SetProtocolCardStatus(UserCardKeyStatus status, DateTime now, params UserCardKeyStatus[] filter)
        {
            bool filterEnabled = (filter.Length > 0);
            using (var connection = DBManager.GetCurrentDbConnection())
            {
                using (var tran = DBManager.dbHelper.BeginTransaction())
                {
                    //Update ALL Users which have cards
                    DbCommand command = DBManager.dbHelper.CreateCommand();
                    DBManager.AddDbParameter(command, "status", DbType.Int32, (int)status);
                    DBManager.AddDbParameter(command, "now", DBManager.DbDateType, now);
                    command.CommandText = string.Join("\n"
                        , "UPDATE Users"
                        , "SET Card3ProKeyStatus = " + DBManager.DbParamChar.ToString() + "status,"
                        , "    Card3ProKeyStatusChangedAt = " + DBManager.DbParamChar.ToString() + "now"
                        , "WHERE Deleted = 0"
                        , "AND Card IS NOT NULL"
                        , "AND Card <> ''"
                        , "AND CardType NOT IN (" + ((int)Fentevo.Domain.Card.BL).ToString() + ", " + ((int)Fentevo.Domain.Card.BL_MORE).ToString() + ")"
                        , "AND UseKeypad = 0"
                        , "AND MobileCard = 0"
                        , filterEnabled ? "AND Card3ProKeyStatus IN (" + String.Join(", ", filter.Select(f => ((int)f).ToString())) + ")" : string.Empty
                        );
                    // The same command and parameters run the second UPDATE.
                    command.ExecuteNonQuery();

                    //Update ALL user cards
                    command.CommandText = string.Join("\n"
                        , "UPDATE UserCards"
                        , "SET Card3ProKeyStatus = " + DBManager.DbParamChar.ToString() + "status,"
                        , "    Card3ProKeyStatusChangedAt = " + DBManager.DbParamChar.ToString() + "now"
                        , "WHERE Deleted = 0"
                        , "AND Card IS NOT NULL"
                        , "AND Card <> ''"
                        , "AND UseKeypad = 0"
                        , "AND MobileCard = 0"
                        , filterEnabled ? "AND Card3ProKeyStatus IN (" + String.Join(", ", filter.Select(f => ((int)f).ToString())) + ")" : string.Empty
                        );
                    command.ExecuteNonQuery();
                    // Commit runs only after both updates; if either throws, it is not reached and
                    // the transaction is disposed uncommitted.
                    tran.Commit();
                }
            }
        }
    }
}

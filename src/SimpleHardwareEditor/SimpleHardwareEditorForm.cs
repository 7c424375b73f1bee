/*
 * Edits one communication line, its controllers and their readers in a single window backed by the
 * hardware repositories and the database. The constructor fills the type lists, starts the
 * hardware manager and calls LoadHardware, which rebuilds the tree so that each node's Tag holds
 * its domain object, and which finds or creates the root place. Selecting a node copies that
 * object into the edit fields while CurrentEditorState is UpdatingEdits, so the change handlers
 * ignore those writes. Once the state is Ready, an edit sets one of three dirty flags, locks the
 * other panels and switches the button set. btnHwSave_Click writes the flagged sections and then
 * reloads, while cancel only reloads; a timer colours controller nodes from the manager's status
 * and is stopped around discovery and on closing.
 */
using FentevoHardware;
using FentevoHardware.Definitions;
using FentevoHardware.Manager;
using Fentevo.Application.Languages;
using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.CustomComponents.InputMessageBox;
using Fentevo.DAL;
using Fentevo.Domain;
using Fentevo.DomainMapper;
using Fentevo.FentevoLib.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using log4net;
using System.IO.Ports;

namespace CodeksServiceManager.SimpleHardwareEditor
{
    public partial class SimpleHardwareEditorForm : Form
    {
        #region GLOBAL VARIABLES

        /// <summary>
        /// Logger shared by every instance, named after this form's type through reflection on the
        /// executing method.
        /// </summary>
        public static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// When true, the Shown handler runs communication discovery and then closes the form.
        /// Discovery then saves the line and searches for controllers without prompting, and
        /// duplicate or failed additions are only logged.
        /// </summary>
        public bool isFirstRun = false;
        /// <summary>
        /// Passed to AddControllerAndReader for discovered controllers. It stays 0 unless the
        /// first-run path in the Shown handler sets it to 1.
        /// </summary>
        public int defaultTimetableId = 0;
        /// <summary>
        /// When set from outside, its Id is the group given to discovered controllers; when it is
        /// null they get -1.
        /// </summary>
        public AccessesCollection defaultGroup;

        /// <summary>
        /// Selects which button set setHardwareTabButtons enables. It is reset to None after save,
        /// cancel and deletions.
        /// </summary>
        SimpleEditorDefinitions.AdminActions LastAdminAction = SimpleEditorDefinitions.AdminActions.None;
        /// <summary>
        /// Gate for the three change handlers, which act only when the state is Ready. Code that
        /// fills the edit fields sets UpdatingEdits first and Ready afterwards, so programmatic
        /// fills never mark anything dirty.
        /// </summary>
        SimpleEditorDefinitions.EditorState CurrentEditorState = SimpleEditorDefinitions.EditorState.None;

        /// <summary>
        /// Rebuilt by LoadControllers from the communication line's controller list on every
        /// reload.
        /// </summary>
        List<Controller> Controllers;

        /// <summary>
        /// Result of the last GetHardware call; only its first entry becomes CommLine.
        /// </summary>
        List<Communication> Communications;

        public static List<Place> Passages;

        List<AccessesCollection> Groups;

        /// <summary>
        /// Holds the HardwareManager singleton from the constructor. Closing sets it to null, after
        /// which UpdateHardwareManager and the timer skip it.
        /// </summary>
        public HardwareManager hm;

        /// <summary>
        /// The one communication line this editor works on. Every controller lookup, addition and
        /// parameter update uses its Id.
        /// </summary>
        private Communication CommLine;
        /// <summary>
        /// The place whose Parent is 0, or a newly created one. Its Id is used when new controllers
        /// and new readers' places are added.
        /// </summary>
        public Place RootPlace;
        private Timetable DefaultTimetable;
        /// <summary>
        /// Set by CommDataChanged and read by btnHwSave_Click to decide whether to write the line.
        /// Save and cancel clear it, along with the controller and reader flags.
        /// </summary>
        private bool IsCommDataChanged = false;
        /// <summary>
        /// The address last loaded into the spinner. The KeyUp handler compares against it, so a
        /// key press counts as a change only when the number differs.
        /// </summary>
        int oldControllerAddress;
        /// <summary>
        /// Language code used by the domain initialiser and for the default building name. The
        /// constructor trims it.
        /// </summary>
        public string language = "en";

        private bool IsCtrlDataChanged = false;
        private bool IsRdrDataChanged = false;

        #endregion

        #region FORM INIT

        /// <summary>
        /// Runs start-up behind a splash screen. The repositories are reached only after the domain
        /// initialiser and the hardware manager have been created, and the timer starts last, once
        /// the tree exists.
        /// </summary>
        public SimpleHardwareEditorForm(bool firstRunParam = false, string languageParam = null)
        {
            SplashScreenForm sf;
            sf = new SplashScreenForm(null);
            sf.Show();
            sf.SetProgressInfo(2, "Initializing...");
            isFirstRun = firstRunParam;
            // A null argument keeps the default "en" before trimming.
            language = languageParam ?? language;
            language = language.Trim();
            // Must precede every control access below; it also creates the timer, which is started
            // only at the end.
            InitializeComponent();

            // Keeps the three timing spinners at 32767, the ceiling of the Convert.ToInt16 calls
            // used when saving and refreshing.
            nudAlarmIn.Maximum = short.MaxValue;
            nudOpenFor.Maximum = short.MaxValue;
            nudOpenIn.Maximum = short.MaxValue;

            StartPosition = FormStartPosition.CenterScreen;

            // The serial and USB choices are read once here, so a port attached later appears only
            // after the form is reopened.
            ddlSerialPort.Items.AddRange(SerialPort.GetPortNames());
            ddlUSBId.Items.AddRange(FentevoHardware.FentevoUSBCommunicationStream.GetPortNames());

            var curProc = Process.GetCurrentProcess();
            // Makes the executable's folder the working directory, so relative paths used
            // afterwards resolve next to the program rather than wherever it was launched from.
            System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetDirectoryName(curProc.MainModule.FileName));

            // The Data folder beside the executing assembly is created on start when it is absent.
            string dataFolder = JDirectory.GetExecutingAssemblyLocation("Data");

            if (!System.IO.Directory.Exists(dataFolder))
            {
                log.Debug("Creating Data directory: " + dataFolder);
                System.IO.Directory.CreateDirectory(dataFolder);
            }

            log4net.Config.XmlConfigurator.Configure();

            sf.SetProgressInfo(20, "Initializing database...");

            log.Debug("Domain init...");
            // Constructed only for its effect; the instance is not used again.
            var di = new Fentevo.Domain.DomainInitializer(null, language, CodeksConfigManager.GetCryptoKeyFileLocation());
            log.Debug("Domain init complete.");

            sf.SetProgressInfo(50, "Setting user controls...");

            // The lists are filled before LoadData, so SelectedItem assignments made on later node
            // selections can match a loaded ControllerType or ReaderType value.
            FillControllerTypeDdList();
            FillReaderTypeDdList();

            sf.SetProgressInfo(60, "Starting hardware manager...");

            log.Debug("Start hardware manager...");
            // Init(true) is also the call that UpdateHardwareManager and the cancelled discovery
            // path use to restart it.
            hm = HardwareManager.Instance;
            hm.Init(true);

            log.Debug("Loading data...");
            sf.SetProgressInfo(80, "Loading data from database...");

            LoadData();

            log.Debug("Loading data complete.");
            // Selecting the root fires AfterSelect, which hides both parameter groups because the
            // root's Tag is the communication line.
            treeHardware.SelectedNode = treeHardware.Nodes[0];
            // Start with nothing pending to save and no admin action, so the button set is the
            // idle one.
            IsCommDataChanged = false;

            LastAdminAction = SimpleEditorDefinitions.AdminActions.None;

            log.Debug("Fentevo Hardware manager started");

            sf.SetProgressInfo(100, "Ready!");

            // The status timer starts only after the tree is filled, because each tick walks the
            // root node's children.
            timerHardwareStatus.Start();
            sf.Close();
            sf.Dispose();
        }

        private void LoadData()
        {
            LoadHardware();
        }

        #endregion

        #region GENERIC HELPERS

        /// <summary>
        /// Sets the status line and pumps pending window messages so the text paints during long
        /// synchronous work. Other queued events can be handled during that call.
        /// </summary>
        private void UpdateStatusText(string text)
        {
            tssStatusLine.Text = text;
            Application.DoEvents();
        }

        /// <summary>
        /// Re-initialises the hardware manager after hardware data changes. It does nothing once
        /// closing has cleared hm.
        /// </summary>
        private void UpdateHardwareManager()
        {
            if (hm != null)
            {
                hm.Init(true);
            }
        }

        /// <summary>
        /// Every 1500 ms, matches each controller container reported by the manager to a root child
        /// by controller Id. The node turns light green when the status is OK and red for any other
        /// status. For example, an OK status whose ControllerId resolves to controller 7 colours
        /// the node tagged with Id 7 green. Only direct children of the root are checked, so reader
        /// nodes are never coloured.
        /// </summary>
        private void timerHardwareStatus_Tick(object sender, EventArgs e)
        {
            if (hm != null)
            {
                var jcc = hm.JHM.GetControllerContainers();
                foreach (var jc in jcc)
                {
                    // Resolves the status's controller id to a domain Controller so its Id can be
                    // compared with the node tags.
                    var nc = FentevoObjectCollection<Controller>.Get(jc.DeviceStatus.ControllerId);
                    foreach (TreeNode tn in treeHardware.Nodes[0].Nodes)
                    {
                        if (tn.Tag.GetType() == typeof(Controller))
                        {
                            Controller c = (Controller)tn.Tag;
                            if (c.Id == nc.Id)
                            {
                                if (jc.DeviceStatus.Status == FentevoDeviceStatus.Statuses.OK)
                                {
                                    tn.BackColor = Color.LightGreen;
                                }
                                else
                                {
                                    tn.BackColor = Color.Red;
                                }
                            }
                        }
                    }
                }
            }

        }

        #endregion

        #region CONTROLLER EVENT HANDLERS

        /// <summary>
        /// Stops the timer and shuts the manager down before the discovery dialog receives hm by
        /// reference. On OK, the chosen line is copied into the communication fields and saved;
        /// otherwise the manager is restarted here. On the OK path the restart comes from the save,
        /// because btnHwSave_Click ends in LoadHardware, which calls UpdateHardwareManager.
        /// </summary>
        private void btnFindCommunication_Click(object sender, EventArgs e)
        {
            timerHardwareStatus.Stop();
            hm.Shutdown();
            FindCommunicationLinesForm frm = new FindCommunicationLinesForm(ref hm);
            frm.isFirstRun = isFirstRun;
            frm.ShowDialog();
            
            if (frm.DialogResult == DialogResult.OK)
            {
                FentevoHardware.Manager.FentevoHardwareDiscoveryCommunicationLine newLine = frm.selectedLine;
                // Maps the discovered transport onto the radios the same way RefreshCommEdits
                // does: CommType.Serial is the USB option keyed by serial number, and ComPort is
                // the serial port option.
                switch (newLine.Transport)
                {
                    case CommType.Serial:
                        {
                            // Checking a radio raises CommDataChanged. With the editor Ready, that
                            // sets IsCommDataChanged, without which the save below writes nothing
                            // for the line.
                            rdoUSB.Checked = true;
                            ddlUSBId.Text = newLine.UsbSerial;
                            break;
                        }
                    case CommType.TcpIp:
                        {
                            rdoTcpIP.Checked = true;
                            txtIPAddress.Text = newLine.IP;
                            // The value must lie within the spinner's range of 1 to 64000;
                            // NumericUpDown throws ArgumentOutOfRangeException for anything
                            // outside it.
                            nudTCPPort.Value = newLine.Port;
                            break;
                        }
                    case CommType.ComPort:
                        {
                            rdoSerial.Checked = true;
                            ddlSerialPort.Text = newLine.ComPort;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                // Reuses the save handler with null arguments. It persists the line, reloads the
                // tree and restarts the manager.
                btnHwSave_Click(null, null);
                if (isFirstRun)
                {
                    // On first run, controller discovery follows at once on the freshly saved
                    // line.
                    btnFindControllers_Click(null, null);
                }
            }
            else
            {
                hm.Init(true);
            }
            timerHardwareStatus.Start();
        }

        /// <summary>
        /// Opens controller discovery on CommLine with the manager shut down. It then adds each
        /// chosen controller not already stored for that line, type and address. Each addition runs
        /// in its own transaction, so a failure rolls back only that controller and the loop goes
        /// on. The tree is reloaded whatever the dialog result, which also re-initialises the
        /// manager.
        /// </summary>
        private void btnFindControllers_Click(object sender, EventArgs e)
        {
            FindControllersForm frm = new FindControllersForm(CommLine, ref hm);
            frm.isFirstRun = this.isFirstRun;
            hm.Shutdown();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                foreach (var ctrlr in frm.controllersToAdd)
                {
                    ControllerType ctrlrType = HardwareRepository.GetControllerTypeFromModel(ctrlr.Model);
                    // The duplicate check keys on the line Id, the type derived from the model and
                    // the bus address. For example, a second controller of the same model at
                    // address 3 on this line is reported or logged instead of being added.
                    bool exists = (HardwareRepository.FindControllerById(CommLine.Id, ctrlrType, ctrlr.Address) != null);
                    if (!exists)
                    {
                        string setAddressModel = ctrlr.Model;
                        // Stays null when the prompt is skipped or cancelled, and is then passed
                        // on as the passage name.
                        string name = null;

                        InputMessageBoxForm iform = new InputMessageBoxForm("Controller " + setAddressModel + " details",
                            "Enter the name of the passage where it is installed",
                            "Discovered controller: " + ctrlr.Model + " address " + ctrlr.Address,
                            "",
                            CharacterCasing.Normal);
                        // First run asks nothing: its controllers get generated passage names.
                        if (!isFirstRun) iform.ShowDialog();
                        // On first run the dialog was never shown, so its DialogResult is still
                        // None and name remains null.
                        if (iform.DialogResult == DialogResult.OK)
                        {
                            name = iform.inputText;
                        }
                        iform.Dispose();

                        // -1 is passed when no default group was supplied.
                        int designatedGroupId = -1;
                        if (defaultGroup != null)
                        {
                            designatedGroupId = defaultGroup.Id;
                        }

                        // The using blocks dispose the connection and the transaction after commit
                        // or rollback.
                        using (IDbConnection conn = DBManager.dbHelper.GetConnection())
                        {
                            using (FentevoTransaction trans = DBManager.dbHelper.BeginTransaction())
                            {
                                try
                                {
                                    SimpleHardwareEditorRepository.AddControllerAndReader(ctrlr.Address, ctrlr.Model, setAddressModel, CommLine.Id, RootPlace.Id, name, designatedGroupId, defaultTimetableId);
                                    trans.Commit();
                                }
                                catch (Exception exc)
                                {
                                    // Rolls back and logs. A message box appears only outside
                                    // first run, so unattended setup never waits on a click.
                                    trans.Rollback();
                                    log.Error("Failed to add controller " + ctrlr.Model + " or readers to Codeks", exc);
                                    if (!isFirstRun) MessageBox.Show("Failed to add controller " + ctrlr.Model + " with address " + ctrlr.Address + ": " + exc.Message, "Can't add a controller", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    else if (exists && (!isFirstRun))
                    {
                        MessageBox.Show("Controller " + ctrlr.Model + " with address " + ctrlr.Address + " is already in database", "Can't add a controller", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (exists && (isFirstRun))
                    {
                        log.Info("FirstRun: Controller " + ctrlr.Model + " with address " + ctrlr.Address + " is already in database. Not adding.");
                    }
                }
            }
            // Reloading rebuilds the tree with the new controllers and re-initialises the manager
            // that was shut down above.
            this.LoadHardware();
        }

        /// <summary>
        /// Fills the controller type dd list.
        /// </summary>
        private void FillControllerTypeDdList()
        {
            // Replaces the designer's string items with ControllerType values, so SelectedItem can
            // be cast to ControllerType when saving.
            ddlCtrlType.Items.Clear();

            var supportedControllerTypes = HardwareDefaultsRepository.GetSupportedControllerTypes();
            foreach (var ct in supportedControllerTypes)
            {
                ddlCtrlType.Items.Add(ct);
            }
        }

        /// <summary>
        /// Fills the reader type dd list.
        /// </summary>
        private void FillReaderTypeDdList()
        {
            // Replaces the designer's strings with ReaderType values, so save can cast
            // SelectedItem to ReaderType; only these five types are offered.
            ddlReaderType.Items.Clear();

            ddlReaderType.Items.Add(ReaderType.WiegandReader_D_37);
            ddlReaderType.Items.Add(ReaderType.SimpleReader);
            ddlReaderType.Items.Add(ReaderType.FingerPrintReader_Direct);
            ddlReaderType.Items.Add(ReaderType.TIMEATTENDANCEBUTTON);
            ddlReaderType.Items.Add(ReaderType.CI500MAGNETICFIRST);
        }

        #endregion

        #region HARDWARE EVENT HANDLERS & HELPERS
        /// <summary>
        /// Rebuilds everything from the database after invalidating the repository cache, so the
        /// tree shows stored data and drops unsaved nodes with Id -1. With no line stored, it
        /// creates one TCP/IP line and writes its default parameters; otherwise only the first
        /// stored line is edited. Fields are refreshed under UpdatingEdits so the change handlers
        /// stay quiet, and the manager is re-initialised before the state returns to Ready.
        /// </summary>
        private void LoadHardware()
        {
            log.Debug("Loading hardware...");
            HardwareRepository.InvalidateCache();
            Communications = HardwareRepository.GetHardware();
            if (Communications.Count() < 1)
            {
                CommLine = HardwareRepository.AddCommunicationLine("Fentevo Communication", CommType.TcpIp);
                List<CommunicationParameter> cpList = HardwareDefaultsRepository.GetDefaultCommunicationParametersList(CommType.TcpIp);
                foreach (CommunicationParameter cp in cpList)
                {
                    HardwareRepository.AddCommunicationParameter(CommLine.Id, cp.Keyword, cp.Value);
                }
            }
            else
            {
                CommLine = Communications.First();
            }

            CurrentEditorState = SimpleEditorDefinitions.EditorState.UpdatingEdits;
            RefreshCommEdits();
            treeHardware.Nodes.Clear();
            // Clearing the tree discards node colours and the selection, so callers reselect the
            // root afterwards.
            treeHardware.Nodes.Add(new TreeNode("Hardware List"));
            treeHardware.TopNode = treeHardware.Nodes[0];
            // The root's Tag is the line; AfterSelect uses it to hide both parameter groups.
            treeHardware.Nodes[0].Tag = CommLine;
            LoadControllers();
            // Also sets RootPlace, which later additions of controllers and readers use.
            LoadPlaces();
            treeHardware.ExpandAll();
            UpdateHardwareManager();
            CurrentEditorState = SimpleEditorDefinitions.EditorState.Ready;
            UpdateStatusText("Hardware data successfully loaded.");
        }

        /// <summary>
        /// Adds one node per controller of CommLine, each with one child node per reader. Every
        /// node's Tag is its domain object, which the selection handlers cast back.
        /// </summary>
        private void LoadControllers()
        {
            log.Debug("Loading controllers...");
            UpdateStatusText("Loading controllers...");
            Application.DoEvents();
            Controllers = new List<Controller>();
            foreach (Controller ctrlr in CommLine.ControllersList)
            {
                TreeNode ctrlNode = new TreeNode(ctrlr.Name);
                ctrlNode.Tag = ctrlr;
                Controllers.Add(ctrlr);
                foreach (Reader rdr in ctrlr.Readers)
                {
                    TreeNode rdrNode = new TreeNode(rdr.Name);
                    rdrNode.Tag = rdr;
                    ctrlNode.Nodes.Add(rdrNode);
                }
                treeHardware.Nodes[0].Nodes.Add(ctrlNode);
            }
        }

        /// <summary>
        /// Picks the root place as one whose Parent is 0; with several such places, the last one in
        /// the list wins. With no places at all, it creates a type 1 place named from the
        /// company_name setting or the translated default building name, then reads it back as
        /// RootPlace.
        /// </summary>
        private void LoadPlaces()
        {
            log.Debug("Loading places...");
            UpdateStatusText("Loading places ...");
            Application.DoEvents();
            List<Place> placesList = FentevoObjectCollection<Place>.GetAll();
            if (placesList.Count() < 1)
            {
                string companyName = string.Empty;
                // The setting is read twice: once to test for null and again to use its value.
                if (SettingsRepository.GetValue("company_name") != null)
                {
                    companyName = SettingsRepository.GetValue("company_name");
                }
                else
                {
                    companyName = Fentevo.FentevoLib.Translations.TranslationManager.Translate("mm_building", "Building", language);
                }
                Place p = new Place
                {
                    Name = companyName,
                    Type = 1
                };
                RootPlace = PlacesRepository.GetPlace(PlacesRepository.AddPlace(p, 0, 0));
            }
            else
            {
                foreach (Place p in placesList)
                {
                    if (p.Parent == 0)
                        RootPlace = p;
                }
            }
        }

        #endregion

        #region COMMUNICATION EVENT HANDLERS & HELPER METHODS

        /// <summary>
        /// Copies the line type and parameters into the communication panel and shows only the
        /// parameter panel of the checked transport. A type outside the three cases leaves the
        /// radios as they were. Any exception, such as a stored port that is not a number, is
        /// logged and shown on the status line instead of stopping the load.
        /// </summary>
        private void RefreshCommEdits()
        {
            try
            {
                switch (CommLine.Type)
                {
                    case CommType.TcpIp:
                        {
                            rdoTcpIP.Checked = true;
                            txtIPAddress.Text = CommLine.GetParameterValue("Host");
                            string port = CommLine.GetParameterValue("Port");
                            // A stored port that is empty falls back to 100, the designer's
                            // default.
                            if (port == string.Empty) port = "100";
                            nudTCPPort.Value = Convert.ToInt32(port);
                            break;
                        }
                    case CommType.ComPort:
                        {
                            rdoSerial.Checked = true;
                            ddlSerialPort.Text = CommLine.GetParameterValue("ComPort");
                            break;
                        }
                    case CommType.Serial:
                        {
                            rdoUSB.Checked = true;
                            ddlUSBId.Text = CommLine.GetParameterValue("USBSerialNumber");
                            break;
                        }
                }
                pnlCommSerialParams.Visible = rdoSerial.Checked;
                pnlCommNetParams.Visible = rdoTcpIP.Checked;
                pnlCommUSBParams.Visible = rdoUSB.Checked;
            }
            catch (Exception exc)
            {
                log.Error("Unexpected error updating Communications parameters: ", exc);
                UpdateStatusText("Unexpected error updating Communications parameters");
            }
        }
        #endregion

        #region CONTROLLER & READER EVENT HANDLERS & HELPER METHODS
        /// <summary>
        /// Fills the controller fields from the object and its string parameters, then records the
        /// shown address in oldControllerAddress. An address that converts to 0 or less is shown as
        /// 1, the spinner minimum; a stored "0", for example, appears as 1. The timing values are
        /// converted with Convert.ToInt16, which throws FormatException for non-numeric text; this
        /// method does not catch it.
        /// </summary>
        private void RefreshControllerEdits(Controller ctrlr)
        {
            txtControllerName.Text = ctrlr.Name;
            ddlCtrlType.SelectedItem = ctrlr.Type;
            int ctrlrAdr = Convert.ToInt16(ctrlr.GetParameterValue("Address"));
            if (ctrlrAdr > 0)
            {
                nudControlerAddress.Value = ctrlrAdr;
            }
            else
            {
                nudControlerAddress.Value = 1;
            }
            // Read back from the spinner after the clamping above, so the KeyUp check compares
            // against what is displayed.
            oldControllerAddress = (int)nudControlerAddress.Value;
            nudOpenFor.Value = Convert.ToInt16(ctrlr.GetParameterValue("TimeOpenFor"));
            nudOpenIn.Value = Convert.ToInt16(ctrlr.GetParameterValue("TimeOpenIn"));
            nudAlarmIn.Value = Convert.ToInt16(ctrlr.GetParameterValue("TimeAlarmIn"));
        }

        /// <summary>
        /// Checks Door1 to Door16 in order and leaves the spinner on the highest number whose value
        /// is "true". If Door2 and Door5 are both "true" it shows 5, and with no match it keeps its
        /// previous value. Save writes exactly one DoorN as "true", so saved data gives a single
        /// match. Direction maps "1" to Entry, "2" to Exit and "3" to Pass; any other value leaves
        /// the radios unchanged.
        /// </summary>
        private void RefreshReaderEdits(Reader rdr)
        {
            txtReaderPlace.Text = rdr.Name;
            // ReaderNumber must lie between 1 and 4, the spinner's range, or the assignment
            // throws.
            nudReaderNumber.Value = rdr.ReaderNumber;
            ddlReaderType.SelectedItem = rdr.Type;
            if (rdr.GetParameterValue("Door1") == "true")
            {
                nudDoorNumber.Value = 1;
            }
            if (rdr.GetParameterValue("Door2") == "true")
            {
                nudDoorNumber.Value = 2;
            }
            if (rdr.GetParameterValue("Door3") == "true")
            {
                nudDoorNumber.Value = 3;
            }
            if (rdr.GetParameterValue("Door4") == "true")
            {
                nudDoorNumber.Value = 4;
            }
            if (rdr.GetParameterValue("Door5") == "true")
            {
                nudDoorNumber.Value = 5;
            }
            if (rdr.GetParameterValue("Door6") == "true")
            {
                nudDoorNumber.Value = 6;
            }
            if (rdr.GetParameterValue("Door7") == "true")
            {
                nudDoorNumber.Value = 7;
            }
            if (rdr.GetParameterValue("Door8") == "true")
            {
                nudDoorNumber.Value = 8;
            }
            if (rdr.GetParameterValue("Door9") == "true")
            {
                nudDoorNumber.Value = 9;
            }
            if (rdr.GetParameterValue("Door10") == "true")
            {
                nudDoorNumber.Value = 10;
            }
            if (rdr.GetParameterValue("Door11") == "true")
            {
                nudDoorNumber.Value = 11;
            }
            if (rdr.GetParameterValue("Door12") == "true")
            {
                nudDoorNumber.Value = 12;
            }
            if (rdr.GetParameterValue("Door13") == "true")
            {
                nudDoorNumber.Value = 13;
            }
            if (rdr.GetParameterValue("Door14") == "true")
            {
                nudDoorNumber.Value = 14;
            }
            if (rdr.GetParameterValue("Door15") == "true")
            {
                nudDoorNumber.Value = 15;
            }
            if (rdr.GetParameterValue("Door16") == "true")
            {
                nudDoorNumber.Value = 16;
            }

            switch (rdr.GetParameterValue("Direction"))
            {
                case "3":
                    {
                        radDirectionPass.Checked = true;
                        break;
                    }
                case "1":
                    {
                        radDirectionEntry.Checked = true;
                        break;
                    }
                case "2":
                    {
                        radDirectionExit.Checked = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates an unsaved controller marked by Id -1, adds its node and selects it, which runs
        /// AfterSelect. The tree stays locked until save or cancel. Save inserts the controller
        /// only once an edit has set IsCtrlDataChanged, and cancel drops the node by reloading.
        /// </summary>
        private void btnAddController_Click(object sender, EventArgs e)
        {
            UpdateStatusText("Adding controller. Enter new controller data and click Save");

            // Set before the selection, so the setHardwareTabButtons call inside AfterSelect
            // already shows the add-controller buttons.
            LastAdminAction = SimpleEditorDefinitions.AdminActions.AddController;
            pnlHwControllerTree.Enabled = false;
            Controller ctrlr = new Controller();
            ctrlr.Id = -1;
            ctrlr.Name = "New controller";
            ctrlr.Type = ControllerType.RexController;
            TreeNode newNode = new TreeNode(ctrlr.Name);
            newNode.Tag = ctrlr;
            treeHardware.Nodes[0].Nodes.Add(newNode);
            treeHardware.SelectedNode = newNode;
            // These run after AfterSelect has left the state Ready, so any assignment that changes
            // a field raises ctrlData_Changed and marks the controller dirty.
            txtControllerName.Text = ctrlr.Name;
            ddlCtrlType.SelectedItem = ctrlr.Type;
            nudAlarmIn.Value = 3;
            nudOpenFor.Value = 3;
            nudOpenIn.Value = 3;
        }
        #endregion

        #region SAVE/CANCEL EVENT HANDLERS
        /// <summary>
        /// Discards pending edits by reloading from the database, which also removes any unsaved
        /// node. It then unlocks every panel, reselects the root and clears all three flags.
        /// </summary>
        private void btnHwCancel_Click(object sender, EventArgs e)
        {
            LastAdminAction = SimpleEditorDefinitions.AdminActions.None;
            CurrentEditorState = SimpleEditorDefinitions.EditorState.Ready;
            LoadHardware();
            pnlHwControllerTree.Enabled = true;
            pnlHwCommData.Enabled = true;
            grbControllerData.Enabled = true;
            grbReaderData.Enabled = true;
            treeHardware.SelectedNode = treeHardware.Nodes[0];
            IsRdrDataChanged = false;
            IsCtrlDataChanged = false;
            IsCommDataChanged = false;
            setHardwareTabButtons();
        }

        /// <summary>
        /// Writes up to three sections in a fixed order: the line, then the controller, then the
        /// reader, each only when its flag is set. It then reloads, selects the root and resets the
        /// flags and buttons. Each change handler disables the other sections' controls, so a save
        /// normally carries one section.
        /// </summary>
        private void btnHwSave_Click(object sender, EventArgs e)
        {
            if (IsCommDataChanged)
            {
                // The serial radio stores ComPort. Otherwise Host and Port are written and the
                // type becomes TcpIp, and a checked USB radio then overrides the type to Serial
                // and stores the USB serial number. A USB save therefore also writes the current
                // Host and Port fields.
                if (rdoSerial.Checked)
                {
                    CommLine.Type = CommType.ComPort;
                    HardwareRepository.UpdateCommunicationParameter(CommLine.Id, "ComPort", ddlSerialPort.Text);
                }
                else
                {
                    CommLine.Type = CommType.TcpIp;
                    HardwareRepository.UpdateCommunicationParameter(CommLine.Id, "Host", txtIPAddress.Text);
                    HardwareRepository.UpdateCommunicationParameter(CommLine.Id, "Port", nudTCPPort.Value.ToString());
                }
                
                if (rdoUSB.Checked)
                {
                    CommLine.Type = CommType.Serial;
                    HardwareRepository.UpdateCommunicationParameter(CommLine.Id, "USBSerialNumber", ddlUSBId.Text);
                }
                // The line row is updated after its parameters, with the type decided above.
                HardwareRepository.UpdateCommunicationLine(CommLine.Id, CommLine.Name, CommLine.Type);
            }

            if (IsCtrlDataChanged && treeHardware.SelectedNode != null)
            {
                UpdateStatusText("Saving controller data. Please wait...");
                Controller ctrlr = new Controller();

                // Takes the controller from the selected node, or from its parent when a reader is
                // selected.
                if (treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
                {
                    ctrlr = (Controller)treeHardware.SelectedNode.Tag;
                }
                if (treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
                {
                    ctrlr = (Controller)treeHardware.SelectedNode.Parent.Tag;
                }
                // Id -1 marks a controller created by Add controller and not yet stored. The
                // repository insert returns the real Id, which the parameter updates below use.
                if (ctrlr.Id == -1)
                {
                    ctrlr.Id = 0;
                    ctrlr.Id = SimpleHardwareEditorRepository.AddControllerAndReader(ctrlr, (ControllerType)ddlCtrlType.SelectedItem, (byte)nudControlerAddress.Value, txtControllerName.Text, CommLine.Id, RootPlace.Id, Convert.ToInt16(nudOpenIn.Value), Convert.ToInt16(nudOpenFor.Value), Convert.ToInt16(nudAlarmIn.Value));
                }
                ctrlr.Type = (ControllerType)ddlCtrlType.SelectedItem;
                ctrlr.Name = txtControllerName.Text;
                // Parameters are stored as decimal strings of the spinner values; address 12, for
                // example, is stored as "12".
                HardwareRepository.UpdateControllerParameter(ctrlr.Id, "Address", nudControlerAddress.Value.ToString());
                HardwareRepository.UpdateControllerParameter(ctrlr.Id, "TimeOpenIn", nudOpenIn.Value.ToString());
                HardwareRepository.UpdateControllerParameter(ctrlr.Id, "TimeOpenFor", nudOpenFor.Value.ToString());
                HardwareRepository.UpdateControllerParameter(ctrlr.Id, "TimeAlarmIn", nudAlarmIn.Value.ToString());
                FentevoObjectCollection<Controller>.Save(ctrlr);
            }

            // Only a selected reader node is saved; any other selection skips this section.
            if (IsRdrDataChanged)
            {
                if (treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
                {
                    UpdateStatusText("Saving reader data. Please wait...");
                    Reader rdr = (Reader)treeHardware.SelectedNode.Tag;
                    // A reader with Id -1 is inserted together with its place under RootPlace in
                    // one transaction. On failure the method returns at once, so no reload follows
                    // and the flags stay set.
                    if (rdr.Id == -1)
                    {
                        Controller ctlr = (Controller)treeHardware.SelectedNode.Parent.Tag;
                        using (IDbConnection conn = DBManager.dbHelper.GetConnection())
                        {
                            using (FentevoTransaction trans = DBManager.dbHelper.BeginTransaction())
                            {
                                try
                                {
                                    // The stored reader returned here provides the Id that the
                                    // parameter updates below use.
                                    rdr = SimpleHardwareEditorRepository.AddReaderAndPlace(txtReaderPlace.Text, RootPlace.Id, ctlr.Id, (ReaderType)ddlReaderType.SelectedItem);
                                    trans.Commit();
                                }
                                catch (Exception exc)
                                {
                                    trans.Rollback();
                                    log.Error("Failed to save reader data", exc);
                                    UpdateStatusText("Failed to save reader data");
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An existing reader's name is also copied to its connected place, keeping
                        // the two names equal.
                        rdr.Name = txtReaderPlace.Text;
                        rdr.Type = (ReaderType)ddlReaderType.SelectedItem;
                        rdr.ReaderNumber = Convert.ToInt16(nudReaderNumber.Value);
                        FentevoObjectCollection<Reader>.Save(rdr);
                        Place rPlace = PlacesRepository.GetPlace(rdr.ConnectedPlaceId);
                        if (rPlace != null)
                        {
                            rPlace.Name = txtReaderPlace.Text;
                            FentevoObjectCollection<Place>.Save(rPlace);
                        }
                    }

                    using (IDbConnection conn1 = DBManager.dbHelper.GetConnection())
                    {
                        using (FentevoTransaction trans1 = DBManager.dbHelper.BeginTransaction())
                        {
                            try
                            {
                                // All sixteen door flags are cleared before the selected one is
                                // set, so exactly one DoorN is "true". Door spinner 7, for
                                // example, gives Door7 "true" and the other fifteen "false".
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door1", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door2", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door3", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door4", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door5", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door6", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door7", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door8", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door9", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door10", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door11", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door12", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door13", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door14", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door15", "false");
                                HardwareRepository.UpdateReaderParameter(rdr.Id, "Door16", "false");
                                string doorNoParameter = "Door" + nudDoorNumber.Value.ToString();
                                HardwareRepository.UpdateReaderParameter(rdr.Id, doorNoParameter, "true");

                                // Direction codes are 1 for Entry, 2 for Exit and 3 for Pass, the
                                // same mapping that RefreshReaderEdits reads back.
                                if (radDirectionEntry.Checked)
                                {
                                    HardwareRepository.UpdateReaderParameter(rdr.Id, "Direction", "1");
                                }
                                if (radDirectionPass.Checked)
                                {
                                    HardwareRepository.UpdateReaderParameter(rdr.Id, "Direction", "3");
                                }
                                if (radDirectionExit.Checked)
                                {
                                    HardwareRepository.UpdateReaderParameter(rdr.Id, "Direction", "2");
                                }

                                trans1.Commit();
                            }
                            catch (Exception exc)
                            {
                                // A failed parameter update is rolled back and logged, and the
                                // rest of the save carries on.
                                trans1.Rollback();
                                log.Error("Failed to update reader parameters", exc);
                            }
                        }
                    }
                }
                else
                {
                    //nesto nije u redu, reader nije selektovan a pozvan je update reader
                }
            }


            // The reload runs first, and the root is selected under UpdatingEdits, so refreshing
            // the fields raises no change flags.
            LoadHardware();
            CurrentEditorState = SimpleEditorDefinitions.EditorState.UpdatingEdits;
            treeHardware.SelectedNode = treeHardware.Nodes[0];
            CurrentEditorState = SimpleEditorDefinitions.EditorState.Ready;
            LastAdminAction = SimpleEditorDefinitions.AdminActions.None;
            pnlHwControllerTree.Enabled = true;
            pnlHwCommData.Enabled = true;
            grbControllerData.Enabled = true;
            grbReaderData.Enabled = true;
            IsRdrDataChanged = false;
            IsCtrlDataChanged = false;
            IsCommDataChanged = false;
            setHardwareTabButtons();
            UpdateStatusText("Changes successfully saved!");
        }

        /// <summary>
        /// Shared handler for every communication field and radio. Outside Ready it does nothing,
        /// so programmatic fills are ignored. When Ready, it marks the line dirty, locks the tree
        /// and the controller and reader groups, and shows only the panel of the checked transport.
        /// </summary>
        private void CommDataChanged(object sender, EventArgs e)
        {
            if (CurrentEditorState == SimpleEditorDefinitions.EditorState.Ready)
            {
                IsCommDataChanged = true;
                pnlHwControllerTree.Enabled = false;
                grbReaderData.Enabled = false;
                grbControllerData.Enabled = false;
                pnlCommSerialParams.Visible = rdoSerial.Checked;
                pnlCommNetParams.Visible = rdoTcpIP.Checked;
                pnlCommUSBParams.Visible = rdoUSB.Checked;
                LastAdminAction = SimpleEditorDefinitions.AdminActions.UpdateCommunication;
                setHardwareTabButtons();
            }
        }

        /// <summary>
        /// Wired to KeyUp. It forwards to ctrlData_Changed only when the spinner value differs from
        /// oldControllerAddress: loaded 5 and still showing 5 does nothing, while showing 6 marks
        /// the controller dirty.
        /// </summary>
        private void nudControlerAddress_Changed(object sender, EventArgs e)
        {
            if (oldControllerAddress != (int)nudControlerAddress.Value)
            {
                ctrlData_Changed(sender, e);
            }
        }

        /// <summary>
        /// When Ready, marks the controller data dirty and locks the tree, the communication panel
        /// and the reader group. The controller group stays editable until save or cancel.
        /// </summary>
        private void ctrlData_Changed(object sender, EventArgs e)
        {
            if (CurrentEditorState == SimpleEditorDefinitions.EditorState.Ready)
            {
                IsCtrlDataChanged = true;
                LastAdminAction = SimpleEditorDefinitions.AdminActions.UpdateController;
                pnlHwControllerTree.Enabled = false;
                pnlHwCommData.Enabled = false;
                grbReaderData.Enabled = false;
                setHardwareTabButtons();
            }
        }

        /// <summary>
        /// When Ready, marks the reader data dirty and locks the tree, the communication panel and
        /// the controller group.
        /// </summary>
        private void readerData_Changed(object sender, EventArgs e)
        {
            if (CurrentEditorState == SimpleEditorDefinitions.EditorState.Ready)
            {
                IsRdrDataChanged = true;
                LastAdminAction = SimpleEditorDefinitions.AdminActions.UpdateReader;
                pnlHwControllerTree.Enabled = false;
                pnlHwCommData.Enabled = false;
                grbControllerData.Enabled = false;
                setHardwareTabButtons();
            }
        }
        #endregion

        #region TREE CONTROL EVENT HANDLERS
        /// <summary>
        /// Shows the groups that suit the selected node and fills them under UpdatingEdits, so the
        /// fills raise no change flags. A reader node shows both groups and also loads its parent
        /// controller's values. Only a controller selection clears IsCtrlDataChanged here.
        /// </summary>
        private void treeHardware_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CurrentEditorState = SimpleEditorDefinitions.EditorState.UpdatingEdits;
            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
            {
                grbControllerData.Visible = true;
                grbReaderData.Visible = false;
                RefreshControllerEdits((Controller)treeHardware.SelectedNode.Tag);
                IsCtrlDataChanged = false;
            }

            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
            {
                grbControllerData.Visible = true;
                grbReaderData.Visible = true;
                RefreshReaderEdits((Reader)treeHardware.SelectedNode.Tag);
                RefreshControllerEdits((Controller)treeHardware.SelectedNode.Parent.Tag);
            }

            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Communication))
            {
                grbControllerData.Visible = false;
                grbReaderData.Visible = false;
            }

            CurrentEditorState = SimpleEditorDefinitions.EditorState.Ready;
            setHardwareTabButtons();
        }

        /// <summary>
        /// After confirmation, deletes each reader's connected place together with its children,
        /// then deletes the controller. It then reloads, selects the root and resets the buttons.
        /// Nothing happens unless a controller node is selected.
        /// </summary>
        private void btnRemoveController_Click(object sender, EventArgs e)
        {
            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
            {
                if (MessageBox.Show("Do you realy want to delete controller " + treeHardware.SelectedNode.Text + "? \n This will also delete all its readers and access permissions.", "Controller delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UpdateStatusText("Deleting controller...");
                    Application.DoEvents();
                    Controller ctrlr = (Controller)treeHardware.SelectedNode.Tag;
                    foreach (Reader rdr in ctrlr.Readers)
                    {
                        Place rp = PlacesRepository.GetPlace(rdr.ConnectedPlaceId);
                        if (rp != null)
                        {
                            PlacesRepository.DeletePlaceAndChildren(rp);
                        }
                    }
                    HardwareRepository.DeleteController(ctrlr.Id);
                    LoadHardware();
                    treeHardware.SelectedNode = treeHardware.Nodes[0];
                    LastAdminAction = SimpleEditorDefinitions.AdminActions.None;
                    setHardwareTabButtons();
                    UpdateStatusText("Controller successfuly deleted.");
                }
            }
        }

        /// <summary>
        /// Adds an unsaved reader with Id -1 and number 1 under the selected controller and selects
        /// it. IsRdrDataChanged is set directly, so Save inserts the reader even if no field is
        /// edited afterwards.
        /// </summary>
        private void btnAddReader_Click(object sender, EventArgs e)
        {
            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
            {
                UpdateStatusText("Adding rader. Enter new reader data and click Save");
                LastAdminAction = SimpleEditorDefinitions.AdminActions.AddReader;
                pnlHwControllerTree.Enabled = false;
                Controller ctrlr = (Controller)treeHardware.SelectedNode.Tag;
                Reader rdr = new Reader();
                rdr.Id = -1;
                rdr.Name = "New reader";
                rdr.Parent = ctrlr.Id;
                rdr.ReaderNumber = 1;
                // The default reader type comes from the device entry for the controller's type.
                rdr.Type = FentevoHardware.FentevoDevices.GetByControllerType(ctrlr.Type).readerType;
                TreeNode newNode = new TreeNode(rdr.Name);
                newNode.Tag = rdr;
                treeHardware.SelectedNode.Nodes.Add(newNode);
                treeHardware.SelectedNode = newNode;
                txtReaderPlace.Text = rdr.Name;
                ddlReaderType.SelectedItem = rdr.Type;
                IsRdrDataChanged = true;
                // Focus moves to the place name, which becomes both the reader name and the place
                // name on save.
                ActiveControl = txtReaderPlace;
            }
            else
            {
                //nesto je krivo, pokusja se add reader ali kontroler nije selektovan
            }
        }

        /// <summary>
        /// The reader and its place are deleted in one transaction. If it is rolled back, the tree
        /// node stays and the status tells of the failure.
        /// </summary>
        private void btnRemoveReader_Click(object sender, EventArgs e)
        {
            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
            {
                if (MessageBox.Show("Do you realy want to delete reader " + treeHardware.SelectedNode.Text + "? \n This will also delete access permissions.", "Reader delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    UpdateStatusText("Deleting reader...");
                    Application.DoEvents();
                    TreeNode tn = treeHardware.SelectedNode.Parent;
                    Reader rdr = (Reader)treeHardware.SelectedNode.Tag;
                    // The place is fetched before the transaction so it can be deleted right after
                    // the reader inside it.
                    Place rdrPlace = PlacesRepository.GetPlace(rdr.ConnectedPlaceId);
                    using (IDbConnection conn = DBManager.dbHelper.GetConnection())
                    {
                        using (FentevoTransaction trans = DBManager.dbHelper.BeginTransaction())
                        {
                            try
                            {
                                HardwareRepository.DeleteReader(rdr.Id);
                                if (rdrPlace != null)
                                {
                                    PlacesRepository.DeletePlaceAndChildren(rdrPlace);
                                }
                                trans.Commit();
                            }
                            catch (Exception exc)
                            {
                                trans.Rollback();
                                log.Error("Failed to delete reader", exc);
                                UpdateStatusText("Failed to delete reader");
                                return;
                            }
                        }
                    }

                    LastAdminAction = SimpleEditorDefinitions.AdminActions.None;
                    // Only the node is removed, with no reload, so the rest of the tree keeps its
                    // colours; the manager is then re-initialised.
                    treeHardware.Nodes.Remove(treeHardware.SelectedNode);
                    setHardwareTabButtons();
                    UpdateHardwareManager();
                    UpdateStatusText("Reader successfuly deleted.");
                }
            }

        }

        /// <summary>
        /// Enables buttons from LastAdminAction. A pending controller edit leaves only save, cancel
        /// and Change active. A communication or reader edit enables just save and cancel. Adding a
        /// controller or reader still allows both discovery buttons. With no action, discovery and
        /// add-controller are on; remove controller and add reader need a controller node, remove
        /// reader needs a reader node, and save and cancel are off.
        /// </summary>
        private void setHardwareTabButtons()
        {
            switch (LastAdminAction)
            {
                case SimpleEditorDefinitions.AdminActions.UpdateController:
                    {
                        btnFindControlelrs.Enabled = false;
                        btnFindCommunication.Enabled = false;
                        btnAddController.Enabled = false;
                        btnAddReader.Enabled = false;
                        btnRemoveController.Enabled = false;
                        btnRemoveReader.Enabled = false;
                        btnChangeControllerAddress.Enabled = true;
                        btnHwSave.Enabled = true;
                        btnHwCancel.Enabled = true;
                        break;
                    }
                case SimpleEditorDefinitions.AdminActions.UpdateCommunication:
                case SimpleEditorDefinitions.AdminActions.UpdateReader:
                    {
                        btnFindControlelrs.Enabled = false;
                        btnFindCommunication.Enabled = false;
                        btnAddController.Enabled = false;
                        btnAddReader.Enabled = false;
                        btnRemoveController.Enabled = false;
                        btnRemoveReader.Enabled = false;
                        btnChangeControllerAddress.Enabled = false;
                        btnHwSave.Enabled = true;
                        btnHwCancel.Enabled = true;
                        break;
                    }
                case SimpleEditorDefinitions.AdminActions.AddController:
                    {
                        btnFindControlelrs.Enabled = true;
                        btnFindCommunication.Enabled = true;
                        btnAddController.Enabled = false;
                        btnAddReader.Enabled = false;
                        btnRemoveController.Enabled = false;
                        btnRemoveReader.Enabled = false;
                        btnChangeControllerAddress.Enabled = false;
                        btnHwSave.Enabled = true;
                        btnHwCancel.Enabled = true;
                        break;
                    }
                case SimpleEditorDefinitions.AdminActions.AddReader:
                    {
                        btnFindControlelrs.Enabled = true;
                        btnFindCommunication.Enabled = true;
                        btnAddController.Enabled = false;
                        btnAddReader.Enabled = false;
                        btnRemoveController.Enabled = false;
                        btnRemoveReader.Enabled = false;
                        btnChangeControllerAddress.Enabled = false;
                        btnHwSave.Enabled = true;
                        btnHwCancel.Enabled = true;
                        break;
                    }
                case SimpleEditorDefinitions.AdminActions.None:
                default:
                    {
                        btnFindControlelrs.Enabled = true;
                        btnFindCommunication.Enabled = true;
                        btnAddController.Enabled = true;
                        btnChangeControllerAddress.Enabled = false;
                        if (treeHardware.SelectedNode != null && treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
                        {
                            btnRemoveController.Enabled = true;
                            btnAddReader.Enabled = true;
                        }
                        else
                        {
                            btnRemoveController.Enabled = false;
                            btnAddReader.Enabled = false;
                        }
                        if (treeHardware.SelectedNode != null && treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
                        {
                            btnRemoveReader.Enabled = true;
                        }
                        else
                        {
                            btnRemoveReader.Enabled = false;
                        }
                        btnHwSave.Enabled = false;
                        btnHwCancel.Enabled = false;
                        break;
                    }
            }
        }

        #endregion

        /// <summary>
        /// Handles the Click event of the btnChangeControllerAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnChangeControllerAddress_Click(object sender, EventArgs e)
        {
            // Takes the controller from the selected node, or from its parent when a reader is
            // selected.
            Controller ctrlr = new Controller();
            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Controller))
            {
                ctrlr = (Controller)treeHardware.SelectedNode.Tag;
            }

            if (treeHardware.SelectedNode.Tag.GetType() == typeof(Reader))
            {
                ctrlr = (Controller)treeHardware.SelectedNode.Parent.Tag;
            }
            // Pauses the status timer while the address-change operation is built for the spinner
            // value and the pending edits are saved through btnHwSave_Click.
            timerHardwareStatus.Stop();

            var changeAddressOperation = new FentevoOperationChangeAddress(Convert.ToInt32(nudControlerAddress.Value));
            var operationGroup = new FentevoOperationGroup(changeAddressOperation, ctrlr.Id, 10000, HardwareManager.Instance.JHM);
            btnHwSave_Click(null, null);

            timerHardwareStatus.Start();
        }

        /// <summary>
        /// Stops the timer first so no tick reaches the manager after it is shut down. Clearing hm
        /// makes the null checks elsewhere skip it.
        /// </summary>
        private void SimpleHardwareEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerHardwareStatus.Stop();
            if (hm != null)
            {
                hm.Shutdown();
                hm = null;
            }
        }

        /// <summary>
        /// First run is unattended. Timetable 1 is set for discovered controllers, communication
        /// discovery runs once the window is visible, and the form closes when discovery returns,
        /// whatever its result.
        /// </summary>
        private void SimpleHardwareEditorForm_Shown(object sender, EventArgs e)
        {
            if (isFirstRun)
            {
                defaultTimetableId = 1;
                btnFindCommunication_Click(null, null);
                Close();
            }
        }
    }
}

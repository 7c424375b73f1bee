/*
 * Drives the hardware editor form against a freshly created database of one type and checks, by
 * SQL queries and by the tree view's text, what it stores for the communication line, controllers,
 * readers and their places. Each test first calls Harness.UseDatabase and then Open, which
 * replaces any shown form. Click presses a named button while Harness.WithDialogs answers, in
 * order, the modal dialogs it opens, and it returns their message texts. The constructor rewrites
 * devices.txt before every test, so discovery, status and address changes all start from the same
 * device list, and Dispose closes the form last opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CodeksServiceManager.SimpleHardwareEditor;
using Fentevo.FentevoLib.Utils;
using FentevoHardware;
using Xunit;

namespace CodeksServiceManager.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the constructor and Dispose run around every
    /// single test.
    /// </summary>
    public class HardwareEditorTests : IDisposable
    {
        /// <summary>
        /// The form last opened by Open, kept so that Open and Dispose can close it before it is
        /// replaced or when the test ends.
        /// </summary>
        private SimpleHardwareEditorForm form;

        /// <summary>
        /// Path of devices.txt next to the executing assembly; the constructor writes it, and some
        /// tests read it back or rewrite a controller's address in it.
        /// </summary>
        private static readonly string DevicesFile = JDirectory.GetExecutingAssemblyLocation("devices.txt");

        public HardwareEditorTests()
        {
            // A line record is followed by the controllers on it, so CI500S and RexController are
            // on the TCP line and CI502S is on the USB line; the tests expect discovery to add
            // only the first two and the line finder to list the USB line second.
            File.WriteAllText(DevicesFile, "line tcp localhost 100\ncontroller CI500S 1 5.2\ncontroller RexController 2 3.0\nline usb FT4711\ncontroller CI502S 1 5.3\n");
        }

        public void Dispose()
        {
            form?.Close();
            form?.Dispose();
        }

        /// <summary>
        /// Closes any earlier form first, so reopening reloads everything from the database;
        /// DoEvents then handles pending window messages before tests read controls.
        /// </summary>
        private void Open()
        {
            form?.Close();
            form = new SimpleHardwareEditorForm(false, "en");
            form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a field of the current form by name through reflection, walking up the base types
        /// until a field of that name is found.
        /// </summary>
        private T Control<T>(string name) => Harness.Get<T>(form, name);

        /// <summary>
        /// Each answer is given to the next modal dialog in turn, and any dialog left without an
        /// answer is cancelled; the returned list holds the message box texts in the order shown.
        /// </summary>
        private System.Collections.Generic.List<string> Click(string button, params Func<Form, bool>[] answers)
        {
            return Harness.WithDialogs(() => Control<Button>(button).PerformClick(), answers);
        }

        /// <summary>
        /// Starts at the tree's first root node and follows the child indexes, so Node() is the
        /// root, Node(0) its first controller and Node(0, 1) that controller's second reader.
        /// </summary>
        private TreeNode Node(params int[] path)
        {
            TreeNode node = Control<TreeView>("treeHardware").Nodes[0];
            foreach (int i in path)
                node = node.Nodes[i];
            return node;
        }

        private void Select(params int[] path)
        {
            Control<TreeView>("treeHardware").SelectedNode = Node(path);
        }

        /// <summary>
        /// Renders the root's children as "Name (child, child)" joined by commas: a controller Gate
        /// with two readers gives "Gate (GateReader 1, GateReader 2)", and an empty root gives an
        /// empty string.
        /// </summary>
        private string Tree()
        {
            return string.Join(", ", Node().Nodes.Cast<TreeNode>().Select(c => c.Text + " (" + string.Join(", ", c.Nodes.Cast<TreeNode>().Select(r => r.Text)) + ")"));
        }

        /// <summary>
        /// The add button is pressed first, so the fields that follow describe a new controller;
        /// btnHwSave then stores what they hold.
        /// </summary>
        private void AddControllerByHand(string name, ControllerType type, int address)
        {
            Click("btnAddController");
            Control<TextBox>("txtControllerName").Text = name;
            Control<ComboBox>("ddlCtrlType").SelectedItem = type;
            Control<NumericUpDown>("nudControlerAddress").Value = address;
            Click("btnHwSave");
        }

        private static string Parameter(string table, string parentSql, string keyword)
        {
            return Harness.Scalar("SELECT Value FROM " + table + " WHERE Keyword = @p0 AND Parent = (" + parentSql + ")", keyword);
        }

        /// <summary>
        /// Runs once for each database type named in the InlineData attributes.
        /// </summary>
        [Theory]
        [InlineData("SQLite")]
        [InlineData("PostgreSQL")]
        [InlineData("MySQL")]
        public void ControllersAndReadersAddedByHandAreStoredWithTheirPlaces(string type)
        {
            Harness.UseDatabase(type);
            Open();
            // A new database opened in the editor is expected to hold one communication with two
            // parameters, host then port, and exactly one top-level place.
            Assert.Equal(new[] { "Fentevo Communication" }, Harness.Query("SELECT Name FROM Communications"));
            Assert.Equal(new[] { "localhost", "100" }, Harness.Query("SELECT Value FROM CommunicationParameters ORDER BY Id"));
            Assert.Equal(new[] { "Building" }, Harness.Query("SELECT Name FROM Places WHERE Parent = 0"));

            // Adding a CI502S by hand is expected to create two readers named after the
            // controller, to store address 5 and a TimeOpenFor of 3 for it, and to set Door2 to
            // true for its second reader.
            AddControllerByHand("Gate", ControllerType.CI502S, 5);
            Assert.Equal("Gate (GateReader 1, GateReader 2)", Tree());
            Assert.Equal("5", Parameter("ControllerParameters", "SELECT Id FROM Controllers WHERE Name = 'Gate'", "Address"));
            Assert.Equal("3", Parameter("ControllerParameters", "SELECT Id FROM Controllers WHERE Name = 'Gate'", "TimeOpenFor"));
            Assert.Equal("true", Parameter("ReaderParameters", "SELECT Id FROM Readers WHERE Name = 'GateReader 2'", "Door2"));

            Select(0);
            // A third reader added under the selected controller takes the typed place name; the
            // join requires each reader's place to point back to that same reader and to sit under
            // place 1.
            Click("btnAddReader");
            Control<TextBox>("txtReaderPlace").Text = "Side door";
            Click("btnHwSave");
            Assert.Equal(new[] { "GateReader 1", "GateReader 2", "Side door" },
                Harness.Query("SELECT p.Name FROM Readers r JOIN Places p ON p.Id = r.ConnectedPlaceId AND p.ConnectedReader = r.Id WHERE p.Parent = 1 ORDER BY r.Id"));

            Open();
            Assert.Equal("Gate (GateReader 1, GateReader 2, Side door)", Tree());

            // The Places table is dropped after the new reader form opens, so saving must fail
            // with the status line text and leave no reader parameter rows whose Parent is -1.
            Select(0);
            Click("btnAddReader");
            Harness.Execute("DROP TABLE Places");
            Click("btnHwSave");
            Assert.Equal("Failed to save reader data", Control<ToolStripStatusLabel>("tssStatusLine").Text);
            Assert.Equal(new[] { "0" }, Harness.Query("SELECT COUNT(*) FROM ReaderParameters WHERE Parent = -1"));
        }

        [Fact]
        public void EditedControllersAndReadersAreSavedAndTheReaderPlaceRenamed()
        {
            Harness.UseDatabase();
            Open();
            // Renaming the controller and raising its open time to 7 must update TimeOpenFor under
            // the new name.
            AddControllerByHand("Gate", ControllerType.RexController, 5);
            Select(0);
            Control<TextBox>("txtControllerName").Text = "Main gate";
            Control<NumericUpDown>("nudOpenFor").Value = 7;
            Click("btnHwSave");
            Assert.Equal("7", Parameter("ControllerParameters", "SELECT Id FROM Controllers WHERE Name = 'Main gate'", "TimeOpenFor"));

            // Editing the controller's second reader: door number 3 is expected to give Door3 true
            // and Door2 false, and the reader's name follows its renamed place, Lobby.
            Select(0, 1);
            Control<TextBox>("txtReaderPlace").Text = "Lobby";
            Control<ComboBox>("ddlReaderType").SelectedItem = ReaderType.FingerPrintReader_Direct;
            Control<NumericUpDown>("nudDoorNumber").Value = 3;
            Control<RadioButton>("radDirectionExit").Checked = true;
            Click("btnHwSave");
            string reader = "SELECT Id FROM Readers WHERE Name = 'Lobby'";
            Assert.Equal(new[] { "false", "true", "2" }, new[] { "Door2", "Door3", "Direction" }.Select(k => Parameter("ReaderParameters", reader, k)));
            Assert.Equal(new[] { "Lobby" }, Harness.Query("SELECT Name FROM Places WHERE Id = (SELECT ConnectedPlaceId FROM Readers WHERE Name = 'Lobby')"));
            // The reader type is stored as the enum's integer value, written as text.
            Assert.Equal(new[] { ((int)ReaderType.FingerPrintReader_Direct).ToString() }, Harness.Query("SELECT Type FROM Readers WHERE Name = 'Lobby'"));

            Open();
            Assert.Equal("Main gate (GateReader 1, Lobby)", Tree());
        }

        [Fact]
        public void RemovedReadersAndControllersTakeTheirPlaces()
        {
            Harness.UseDatabase();
            Open();
            AddControllerByHand("Gate", ControllerType.RexController, 5);
            Select(0, 0);
            // Removing the first reader, once the Yes answer confirms it, deletes both the reader
            // and its place, and leaves the other reader with its place.
            Click("btnRemoveReader", Harness.Answer(DialogResult.Yes));
            Assert.Equal(new[] { "Building", "GateReader 2" }, Harness.Query("SELECT Name FROM Places ORDER BY Id"));
            Assert.Equal(new[] { "GateReader 2" }, Harness.Query("SELECT Name FROM Readers"));

            Select(0);
            // Removing the controller also removes its remaining reader, that reader's place and
            // every parameter row, so the UNION query returns no Ids and the tree is empty.
            Click("btnRemoveController", Harness.Answer(DialogResult.Yes));
            Assert.Equal(new[] { "Building" }, Harness.Query("SELECT Name FROM Places"));
            Assert.Empty(Harness.Query("SELECT Id FROM Readers UNION SELECT Id FROM Controllers UNION SELECT Id FROM ReaderParameters UNION SELECT Id FROM ControllerParameters"));
            Assert.Equal("", Tree());
        }

        [Fact]
        public void TheLineIsSavedAndAPendingEditCancelled()
        {
            Harness.UseDatabase();
            // The company name is set before the editor opens, and the top place is then expected
            // to be named after it rather than "Building".
            SettingsRepository_SetCompany();
            Open();
            Assert.Equal(new[] { "Acme" }, Harness.Query("SELECT Name FROM Places"));
            Control<TextBox>("txtIPAddress").Text = "10.0.0.9";
            // Cancel drops the typed IP address and restores the stored one.
            Click("btnHwCancel");
            Assert.Equal("localhost", Control<TextBox>("txtIPAddress").Text);

            Control<RadioButton>("rdoUSB").Checked = true;
            Control<ComboBox>("ddlUSBId").Text = "FT4711";
            // Switching to USB is expected to store communication type 0 and the serial number
            // under USBSerialNumber.
            Click("btnHwSave");
            Assert.Equal(new[] { "0" }, Harness.Query("SELECT Type FROM Communications"));
            Assert.Equal("FT4711", Parameter("CommunicationParameters", "SELECT Id FROM Communications", "USBSerialNumber"));
            Open();
            Assert.True(Control<RadioButton>("rdoUSB").Checked);
            Assert.Equal("FT4711", Control<ComboBox>("ddlUSBId").Text);
        }

        private static void SettingsRepository_SetCompany()
        {
            Fentevo.Application.Repositories.SettingsRepository.SetValue("company_name", "Acme");
        }

        [Fact]
        public void FoundControllersAreAddedOnceAndColouredByTheirDevice()
        {
            Harness.UseDatabase();
            Open();
            // Answers in order: press Add all once the scan dialog enables it, type Front door
            // into the first place prompt, and leave the second one empty; CI500S then gets one
            // reader named Front door, and RexController keeps its two default readers.
            Click("btnFindControlelrs", Harness.Press("btnAddAll"), Harness.Type("Front door"), Harness.Type(""));
            Assert.Equal("CI500S (Front door), RexController (RexControllerReader 1, RexControllerReader 2)", Tree());

            // A second scan finds both controllers already stored, so each one raises a message
            // box that is answered OK, and the controller count stays at 2.
            var messages = Click("btnFindControlelrs", Harness.Press("btnAddAll"), Harness.Answer(DialogResult.OK), Harness.Answer(DialogResult.OK));
            Assert.Equal(new[] { "Controller CI500S with address 1 is already in database", "Controller RexController with address 2 is already in database" }, messages);
            Assert.Equal(new[] { "2" }, Harness.Query("SELECT COUNT(*) FROM Controllers"));

            // Harness.Call runs the private timer handler at once, with a null sender and empty
            // arguments, instead of waiting for the timer.
            Harness.Call(form, "timerHardwareStatus_Tick");
            Assert.Equal(new[] { Color.LightGreen, Color.LightGreen }, Node().Nodes.Cast<TreeNode>().Select(n => n.BackColor));
            // Moving RexController to address 9 in the device list makes it differ from its stored
            // address 2, so its node is expected to turn red while CI500S stays green.
            File.WriteAllText(DevicesFile, File.ReadAllText(DevicesFile).Replace("RexController 2", "RexController 9"));
            Harness.Call(form, "timerHardwareStatus_Tick");
            Assert.Equal(new[] { Color.LightGreen, Color.Red }, Node().Nodes.Cast<TreeNode>().Select(n => n.BackColor));
        }

        [Fact]
        public void AReaderThatTheEditorAddedIsRenamedAndKeepsItsType()
        {
            Harness.UseDatabase();
            Open();
            // The second controller's first reader is renamed; its stored type must stay
            // TIMEATTENDANCEBUTTON, as set when it was discovered.
            Click("btnFindControlelrs", Harness.Press("btnAddAll"), Harness.Type("Front door"), Harness.Type(""));
            Select(1, 0);
            Control<TextBox>("txtReaderPlace").Text = "Back door";
            Click("btnHwSave");
            Assert.Equal(new[] { "Back door" }, Harness.Query("SELECT p.Name FROM Readers r JOIN Places p ON p.Id = r.ConnectedPlaceId WHERE r.Name = 'Back door'"));
            Assert.Equal(new[] { ((int)ReaderType.TIMEATTENDANCEBUTTON).ToString() }, Harness.Query("SELECT Type FROM Readers WHERE Name = 'Back door'"));
        }

        [Fact]
        public void ChangeAddressSendsTheNewAddressToTheDeviceAndSavesIt()
        {
            Harness.UseDatabase();
            Open();
            Click("btnFindControlelrs", Harness.Press("btnAddAll"), Harness.Type("Front door"), Harness.Type(""));
            Select(0);
            Control<NumericUpDown>("nudControlerAddress").Value = 4;
            // The new address is expected both in the device list line and in the stored Address
            // parameter, so the status check that follows finds them equal and colours the node
            // green.
            Click("btnChangeControllerAddress");

            Assert.Contains("controller CI500S 4 5.2", File.ReadAllLines(DevicesFile));
            Assert.Equal("4", Parameter("ControllerParameters", "SELECT Id FROM Controllers WHERE Name = 'CI500S'", "Address"));
            Harness.Call(form, "timerHardwareStatus_Tick");
            Assert.Equal(Color.LightGreen, Node(0).BackColor);
        }

        [Fact]
        public void TheChosenFoundLineIsSavedAsTheLine()
        {
            Harness.UseDatabase();
            Open();
            // Returns false while the list holds fewer than two lines, so WithDialogs asks again
            // on its next tick until the scan has filled the list; it then picks the second entry,
            // the USB line, and presses OK.
            Click("btnFindCommunication", f =>
            {
                ListView lines = Harness.Get<ListView>(f, "lstDiscoveredLines");
                if (lines.Items.Count < 2)
                    return false;
                lines.Items[1].Selected = true;
                Harness.Get<Button>(f, "btnOK").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "0" }, Harness.Query("SELECT Type FROM Communications"));
            Assert.Equal("FT4711", Parameter("CommunicationParameters", "SELECT Id FROM Communications", "USBSerialNumber"));
            Assert.True(Control<RadioButton>("rdoUSB").Checked);
        }
    }
}

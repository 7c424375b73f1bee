namespace CodeksServiceManager.SimpleHardwareEditor
{
    partial class SimpleHardwareEditorForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Hardware list");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleHardwareEditorForm));
            this.pnlHardwareContainer = new System.Windows.Forms.Panel();
            this.pnlHwButtonsRight = new System.Windows.Forms.Panel();
            this.btnFindControlelrs = new System.Windows.Forms.Button();
            this.btnAddReader = new System.Windows.Forms.Button();
            this.btnRemoveReader = new System.Windows.Forms.Button();
            this.btnAddController = new System.Windows.Forms.Button();
            this.btnRemoveController = new System.Windows.Forms.Button();
            this.btnHwSave = new System.Windows.Forms.Button();
            this.btnHwCancel = new System.Windows.Forms.Button();
            this.pnlHwCommData = new System.Windows.Forms.Panel();
            this.pnlCommUSBParams = new System.Windows.Forms.Panel();
            this.ddlUSBId = new System.Windows.Forms.ComboBox();
            this.lblUSBId = new System.Windows.Forms.Label();
            this.btnFindCommunication = new System.Windows.Forms.Button();
            this.pnlCommNetParams = new System.Windows.Forms.Panel();
            this.nudTCPPort = new System.Windows.Forms.NumericUpDown();
            this.lblTCPPort = new System.Windows.Forms.Label();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.pnlCommSerialParams = new System.Windows.Forms.Panel();
            this.ddlSerialPort = new System.Windows.Forms.ComboBox();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.pnlCommTypeSelect = new System.Windows.Forms.Panel();
            this.rdoUSB = new System.Windows.Forms.RadioButton();
            this.lblCommParams = new System.Windows.Forms.Label();
            this.rdoTcpIP = new System.Windows.Forms.RadioButton();
            this.rdoSerial = new System.Windows.Forms.RadioButton();
            this.grbReaderData = new System.Windows.Forms.GroupBox();
            this.txtReaderPlace = new System.Windows.Forms.TextBox();
            this.lblReaderPlace = new System.Windows.Forms.Label();
            this.chkNCPushButton = new System.Windows.Forms.CheckBox();
            this.chkNCDoorSwitch = new System.Windows.Forms.CheckBox();
            this.chkNegateOutput = new System.Windows.Forms.CheckBox();
            this.grbDirection = new System.Windows.Forms.GroupBox();
            this.radDirectionExit = new System.Windows.Forms.RadioButton();
            this.radDirectionEntry = new System.Windows.Forms.RadioButton();
            this.radDirectionPass = new System.Windows.Forms.RadioButton();
            this.nudDoorNumber = new System.Windows.Forms.NumericUpDown();
            this.lblDoorNo = new System.Windows.Forms.Label();
            this.nudReaderNumber = new System.Windows.Forms.NumericUpDown();
            this.lblReaderNo = new System.Windows.Forms.Label();
            this.lblRdrType = new System.Windows.Forms.Label();
            this.ddlReaderType = new System.Windows.Forms.ComboBox();
            this.grbControllerData = new System.Windows.Forms.GroupBox();
            this.btnChangeControllerAddress = new System.Windows.Forms.Button();
            this.lblSeconds3 = new System.Windows.Forms.Label();
            this.lblSeconds2 = new System.Windows.Forms.Label();
            this.lblSeconds1 = new System.Windows.Forms.Label();
            this.txtControllerName = new System.Windows.Forms.TextBox();
            this.lblControllerName = new System.Windows.Forms.Label();
            this.nudAlarmIn = new System.Windows.Forms.NumericUpDown();
            this.lblAlarmIn = new System.Windows.Forms.Label();
            this.nudOpenFor = new System.Windows.Forms.NumericUpDown();
            this.lblOpenFor = new System.Windows.Forms.Label();
            this.nudOpenIn = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCtrlType = new System.Windows.Forms.Label();
            this.ddlCtrlType = new System.Windows.Forms.ComboBox();
            this.nudControlerAddress = new System.Windows.Forms.NumericUpDown();
            this.lblControllerAddress = new System.Windows.Forms.Label();
            this.pnlHwControllerTree = new System.Windows.Forms.Panel();
            this.treeHardware = new System.Windows.Forms.TreeView();
            this.timerHardwareStatus = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssStatusLine = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlHardwareContainer.SuspendLayout();
            this.pnlHwButtonsRight.SuspendLayout();
            this.pnlHwCommData.SuspendLayout();
            this.pnlCommUSBParams.SuspendLayout();
            this.pnlCommNetParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTCPPort)).BeginInit();
            this.pnlCommSerialParams.SuspendLayout();
            this.pnlCommTypeSelect.SuspendLayout();
            this.grbReaderData.SuspendLayout();
            this.grbDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoorNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReaderNumber)).BeginInit();
            this.grbControllerData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlarmIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenFor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudControlerAddress)).BeginInit();
            this.pnlHwControllerTree.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHardwareContainer
            // 
            this.pnlHardwareContainer.AutoSize = true;
            this.pnlHardwareContainer.Controls.Add(this.pnlHwButtonsRight);
            this.pnlHardwareContainer.Controls.Add(this.pnlHwCommData);
            this.pnlHardwareContainer.Controls.Add(this.grbReaderData);
            this.pnlHardwareContainer.Controls.Add(this.grbControllerData);
            this.pnlHardwareContainer.Controls.Add(this.pnlHwControllerTree);
            this.pnlHardwareContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHardwareContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlHardwareContainer.Name = "pnlHardwareContainer";
            this.pnlHardwareContainer.Size = new System.Drawing.Size(884, 457);
            this.pnlHardwareContainer.TabIndex = 5;
            // 
            // pnlHwButtonsRight
            // 
            this.pnlHwButtonsRight.Controls.Add(this.btnFindControlelrs);
            this.pnlHwButtonsRight.Controls.Add(this.btnAddReader);
            this.pnlHwButtonsRight.Controls.Add(this.btnRemoveReader);
            this.pnlHwButtonsRight.Controls.Add(this.btnAddController);
            this.pnlHwButtonsRight.Controls.Add(this.btnRemoveController);
            this.pnlHwButtonsRight.Controls.Add(this.btnHwSave);
            this.pnlHwButtonsRight.Controls.Add(this.btnHwCancel);
            this.pnlHwButtonsRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlHwButtonsRight.Location = new System.Drawing.Point(721, 0);
            this.pnlHwButtonsRight.Name = "pnlHwButtonsRight";
            this.pnlHwButtonsRight.Size = new System.Drawing.Size(163, 457);
            this.pnlHwButtonsRight.TabIndex = 10;
            // 
            // btnFindControlelrs
            // 
            this.btnFindControlelrs.Location = new System.Drawing.Point(35, 12);
            this.btnFindControlelrs.Name = "btnFindControlelrs";
            this.btnFindControlelrs.Size = new System.Drawing.Size(108, 31);
            this.btnFindControlelrs.TabIndex = 9;
            this.btnFindControlelrs.Text = "Find hardware";
            this.btnFindControlelrs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFindControlelrs.UseVisualStyleBackColor = true;
            this.btnFindControlelrs.Click += new System.EventHandler(this.btnFindControllers_Click);
            // 
            // btnAddReader
            // 
            this.btnAddReader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddReader.ImageKey = "hwAdd128.png";
            this.btnAddReader.Location = new System.Drawing.Point(35, 111);
            this.btnAddReader.Name = "btnAddReader";
            this.btnAddReader.Size = new System.Drawing.Size(108, 31);
            this.btnAddReader.TabIndex = 4;
            this.btnAddReader.Text = "Add reader";
            this.btnAddReader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddReader.UseVisualStyleBackColor = true;
            this.btnAddReader.Click += new System.EventHandler(this.btnAddReader_Click);
            // 
            // btnRemoveReader
            // 
            this.btnRemoveReader.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveReader.ImageKey = "delete.png";
            this.btnRemoveReader.Location = new System.Drawing.Point(35, 215);
            this.btnRemoveReader.Name = "btnRemoveReader";
            this.btnRemoveReader.Size = new System.Drawing.Size(108, 31);
            this.btnRemoveReader.TabIndex = 5;
            this.btnRemoveReader.Text = "Remove reader";
            this.btnRemoveReader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveReader.UseVisualStyleBackColor = true;
            this.btnRemoveReader.Click += new System.EventHandler(this.btnRemoveReader_Click);
            // 
            // btnAddController
            // 
            this.btnAddController.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddController.ImageKey = "hwAdd128.png";
            this.btnAddController.Location = new System.Drawing.Point(35, 74);
            this.btnAddController.Name = "btnAddController";
            this.btnAddController.Size = new System.Drawing.Size(108, 31);
            this.btnAddController.TabIndex = 0;
            this.btnAddController.Text = "Add controller";
            this.btnAddController.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddController.UseVisualStyleBackColor = true;
            this.btnAddController.Click += new System.EventHandler(this.btnAddController_Click);
            // 
            // btnRemoveController
            // 
            this.btnRemoveController.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveController.ImageKey = "delete.png";
            this.btnRemoveController.Location = new System.Drawing.Point(35, 178);
            this.btnRemoveController.Name = "btnRemoveController";
            this.btnRemoveController.Size = new System.Drawing.Size(108, 31);
            this.btnRemoveController.TabIndex = 3;
            this.btnRemoveController.Text = "Remove controller";
            this.btnRemoveController.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemoveController.UseVisualStyleBackColor = true;
            this.btnRemoveController.Click += new System.EventHandler(this.btnRemoveController_Click);
            // 
            // btnHwSave
            // 
            this.btnHwSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHwSave.ImageKey = "com_ok.png";
            this.btnHwSave.Location = new System.Drawing.Point(35, 310);
            this.btnHwSave.Name = "btnHwSave";
            this.btnHwSave.Size = new System.Drawing.Size(108, 31);
            this.btnHwSave.TabIndex = 4;
            this.btnHwSave.Text = "Save changes";
            this.btnHwSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHwSave.UseVisualStyleBackColor = true;
            this.btnHwSave.Click += new System.EventHandler(this.btnHwSave_Click);
            // 
            // btnHwCancel
            // 
            this.btnHwCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHwCancel.ImageKey = "com_error.png";
            this.btnHwCancel.Location = new System.Drawing.Point(35, 350);
            this.btnHwCancel.Name = "btnHwCancel";
            this.btnHwCancel.Size = new System.Drawing.Size(108, 31);
            this.btnHwCancel.TabIndex = 3;
            this.btnHwCancel.Text = "Cancel changes";
            this.btnHwCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHwCancel.UseVisualStyleBackColor = true;
            this.btnHwCancel.Click += new System.EventHandler(this.btnHwCancel_Click);
            // 
            // pnlHwCommData
            // 
            this.pnlHwCommData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHwCommData.Controls.Add(this.pnlCommUSBParams);
            this.pnlHwCommData.Controls.Add(this.btnFindCommunication);
            this.pnlHwCommData.Controls.Add(this.pnlCommNetParams);
            this.pnlHwCommData.Controls.Add(this.pnlCommSerialParams);
            this.pnlHwCommData.Controls.Add(this.pnlCommTypeSelect);
            this.pnlHwCommData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHwCommData.Location = new System.Drawing.Point(200, 0);
            this.pnlHwCommData.Name = "pnlHwCommData";
            this.pnlHwCommData.Size = new System.Drawing.Size(200, 457);
            this.pnlHwCommData.TabIndex = 9;
            // 
            // pnlCommUSBParams
            // 
            this.pnlCommUSBParams.Controls.Add(this.ddlUSBId);
            this.pnlCommUSBParams.Controls.Add(this.lblUSBId);
            this.pnlCommUSBParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommUSBParams.Location = new System.Drawing.Point(0, 193);
            this.pnlCommUSBParams.Name = "pnlCommUSBParams";
            this.pnlCommUSBParams.Size = new System.Drawing.Size(196, 37);
            this.pnlCommUSBParams.TabIndex = 7;
            // 
            // ddlUSBId
            // 
            this.ddlUSBId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlUSBId.FormattingEnabled = true;
            this.ddlUSBId.Location = new System.Drawing.Point(60, 6);
            this.ddlUSBId.Name = "ddlUSBId";
            this.ddlUSBId.Size = new System.Drawing.Size(133, 21);
            this.ddlUSBId.TabIndex = 1;
            this.ddlUSBId.SelectedIndexChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // lblUSBId
            // 
            this.lblUSBId.AutoSize = true;
            this.lblUSBId.Location = new System.Drawing.Point(13, 9);
            this.lblUSBId.Name = "lblUSBId";
            this.lblUSBId.Size = new System.Drawing.Size(41, 13);
            this.lblUSBId.TabIndex = 0;
            this.lblUSBId.Text = "USB Id";
            // 
            // btnFindCommunication
            // 
            this.btnFindCommunication.Location = new System.Drawing.Point(37, 278);
            this.btnFindCommunication.Name = "btnFindCommunication";
            this.btnFindCommunication.Size = new System.Drawing.Size(125, 23);
            this.btnFindCommunication.TabIndex = 6;
            this.btnFindCommunication.Text = "Find communication";
            this.btnFindCommunication.UseVisualStyleBackColor = true;
            this.btnFindCommunication.Click += new System.EventHandler(this.btnFindCommunication_Click);
            // 
            // pnlCommNetParams
            // 
            this.pnlCommNetParams.Controls.Add(this.nudTCPPort);
            this.pnlCommNetParams.Controls.Add(this.lblTCPPort);
            this.pnlCommNetParams.Controls.Add(this.txtIPAddress);
            this.pnlCommNetParams.Controls.Add(this.lblIPAddress);
            this.pnlCommNetParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommNetParams.Location = new System.Drawing.Point(0, 131);
            this.pnlCommNetParams.Name = "pnlCommNetParams";
            this.pnlCommNetParams.Size = new System.Drawing.Size(196, 62);
            this.pnlCommNetParams.TabIndex = 5;
            // 
            // nudTCPPort
            // 
            this.nudTCPPort.Location = new System.Drawing.Point(81, 32);
            this.nudTCPPort.Maximum = new decimal(new int[] { 64000, 0, 0, 0 });
            this.nudTCPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTCPPort.Name = "nudTCPPort";
            this.nudTCPPort.Size = new System.Drawing.Size(62, 20);
            this.nudTCPPort.TabIndex = 21;
            this.nudTCPPort.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudTCPPort.ValueChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // lblTCPPort
            // 
            this.lblTCPPort.AutoSize = true;
            this.lblTCPPort.Location = new System.Drawing.Point(13, 34);
            this.lblTCPPort.Name = "lblTCPPort";
            this.lblTCPPort.Size = new System.Drawing.Size(49, 13);
            this.lblTCPPort.TabIndex = 2;
            this.lblTCPPort.Text = "TCP port";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Location = new System.Drawing.Point(81, 6);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(100, 20);
            this.txtIPAddress.TabIndex = 1;
            this.txtIPAddress.TextChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(13, 9);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(58, 13);
            this.lblIPAddress.TabIndex = 0;
            this.lblIPAddress.Text = "IP Address";
            // 
            // pnlCommSerialParams
            // 
            this.pnlCommSerialParams.Controls.Add(this.ddlSerialPort);
            this.pnlCommSerialParams.Controls.Add(this.lblSerialPort);
            this.pnlCommSerialParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommSerialParams.Location = new System.Drawing.Point(0, 94);
            this.pnlCommSerialParams.Name = "pnlCommSerialParams";
            this.pnlCommSerialParams.Size = new System.Drawing.Size(196, 37);
            this.pnlCommSerialParams.TabIndex = 4;
            // 
            // ddlSerialPort
            // 
            this.ddlSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlSerialPort.FormattingEnabled = true;
            this.ddlSerialPort.Location = new System.Drawing.Point(81, 6);
            this.ddlSerialPort.Name = "ddlSerialPort";
            this.ddlSerialPort.Size = new System.Drawing.Size(100, 21);
            this.ddlSerialPort.TabIndex = 1;
            this.ddlSerialPort.SelectedIndexChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.AutoSize = true;
            this.lblSerialPort.Location = new System.Drawing.Point(13, 9);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(54, 13);
            this.lblSerialPort.TabIndex = 0;
            this.lblSerialPort.Text = "Serial port";
            // 
            // pnlCommTypeSelect
            // 
            this.pnlCommTypeSelect.Controls.Add(this.rdoUSB);
            this.pnlCommTypeSelect.Controls.Add(this.lblCommParams);
            this.pnlCommTypeSelect.Controls.Add(this.rdoTcpIP);
            this.pnlCommTypeSelect.Controls.Add(this.rdoSerial);
            this.pnlCommTypeSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCommTypeSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlCommTypeSelect.Name = "pnlCommTypeSelect";
            this.pnlCommTypeSelect.Size = new System.Drawing.Size(196, 94);
            this.pnlCommTypeSelect.TabIndex = 3;
            // 
            // rdoUSB
            // 
            this.rdoUSB.AutoSize = true;
            this.rdoUSB.Location = new System.Drawing.Point(16, 70);
            this.rdoUSB.Name = "rdoUSB";
            this.rdoUSB.Size = new System.Drawing.Size(50, 17);
            this.rdoUSB.TabIndex = 6;
            this.rdoUSB.TabStop = true;
            this.rdoUSB.Text = "USB ";
            this.rdoUSB.UseVisualStyleBackColor = true;
            this.rdoUSB.CheckedChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // lblCommParams
            // 
            this.lblCommParams.AutoSize = true;
            this.lblCommParams.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCommParams.Location = new System.Drawing.Point(2, 13);
            this.lblCommParams.Name = "lblCommParams";
            this.lblCommParams.Size = new System.Drawing.Size(192, 18);
            this.lblCommParams.TabIndex = 5;
            this.lblCommParams.Text = "Communication parameters";
            // 
            // rdoTcpIP
            // 
            this.rdoTcpIP.AutoSize = true;
            this.rdoTcpIP.Location = new System.Drawing.Point(16, 50);
            this.rdoTcpIP.Name = "rdoTcpIP";
            this.rdoTcpIP.Size = new System.Drawing.Size(104, 17);
            this.rdoTcpIP.TabIndex = 4;
            this.rdoTcpIP.Text = "Network TCP/IP";
            this.rdoTcpIP.UseVisualStyleBackColor = true;
            this.rdoTcpIP.CheckedChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // rdoSerial
            // 
            this.rdoSerial.AutoSize = true;
            this.rdoSerial.Checked = true;
            this.rdoSerial.Location = new System.Drawing.Point(16, 34);
            this.rdoSerial.Name = "rdoSerial";
            this.rdoSerial.Size = new System.Drawing.Size(51, 17);
            this.rdoSerial.TabIndex = 3;
            this.rdoSerial.TabStop = true;
            this.rdoSerial.Text = "Serial";
            this.rdoSerial.UseVisualStyleBackColor = true;
            this.rdoSerial.CheckedChanged += new System.EventHandler(this.CommDataChanged);
            // 
            // grbReaderData
            // 
            this.grbReaderData.Controls.Add(this.txtReaderPlace);
            this.grbReaderData.Controls.Add(this.lblReaderPlace);
            this.grbReaderData.Controls.Add(this.chkNCPushButton);
            this.grbReaderData.Controls.Add(this.chkNCDoorSwitch);
            this.grbReaderData.Controls.Add(this.chkNegateOutput);
            this.grbReaderData.Controls.Add(this.grbDirection);
            this.grbReaderData.Controls.Add(this.nudDoorNumber);
            this.grbReaderData.Controls.Add(this.lblDoorNo);
            this.grbReaderData.Controls.Add(this.nudReaderNumber);
            this.grbReaderData.Controls.Add(this.lblReaderNo);
            this.grbReaderData.Controls.Add(this.lblRdrType);
            this.grbReaderData.Controls.Add(this.ddlReaderType);
            this.grbReaderData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grbReaderData.Location = new System.Drawing.Point(406, 178);
            this.grbReaderData.Name = "grbReaderData";
            this.grbReaderData.Size = new System.Drawing.Size(306, 236);
            this.grbReaderData.TabIndex = 8;
            this.grbReaderData.TabStop = false;
            this.grbReaderData.Text = "Reader parameters";
            // 
            // txtReaderPlace
            // 
            this.txtReaderPlace.Location = new System.Drawing.Point(103, 21);
            this.txtReaderPlace.Name = "txtReaderPlace";
            this.txtReaderPlace.Size = new System.Drawing.Size(167, 22);
            this.txtReaderPlace.TabIndex = 46;
            this.txtReaderPlace.TextChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // lblReaderPlace
            // 
            this.lblReaderPlace.AutoSize = true;
            this.lblReaderPlace.Location = new System.Drawing.Point(6, 27);
            this.lblReaderPlace.Name = "lblReaderPlace";
            this.lblReaderPlace.Size = new System.Drawing.Size(96, 16);
            this.lblReaderPlace.TabIndex = 45;
            this.lblReaderPlace.Text = "Place installed";
            // 
            // chkNCPushButton
            // 
            this.chkNCPushButton.AutoSize = true;
            this.chkNCPushButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkNCPushButton.Location = new System.Drawing.Point(149, 151);
            this.chkNCPushButton.Name = "chkNCPushButton";
            this.chkNCPushButton.Size = new System.Drawing.Size(110, 19);
            this.chkNCPushButton.TabIndex = 44;
            this.chkNCPushButton.Text = "NC push button";
            this.chkNCPushButton.UseVisualStyleBackColor = true;
            this.chkNCPushButton.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // chkNCDoorSwitch
            // 
            this.chkNCDoorSwitch.AutoSize = true;
            this.chkNCDoorSwitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkNCDoorSwitch.Location = new System.Drawing.Point(149, 135);
            this.chkNCDoorSwitch.Name = "chkNCDoorSwitch";
            this.chkNCDoorSwitch.Size = new System.Drawing.Size(108, 19);
            this.chkNCDoorSwitch.TabIndex = 43;
            this.chkNCDoorSwitch.Text = "NC door switch";
            this.chkNCDoorSwitch.UseVisualStyleBackColor = true;
            this.chkNCDoorSwitch.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // chkNegateOutput
            // 
            this.chkNegateOutput.AutoSize = true;
            this.chkNegateOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkNegateOutput.Location = new System.Drawing.Point(149, 119);
            this.chkNegateOutput.Name = "chkNegateOutput";
            this.chkNegateOutput.Size = new System.Drawing.Size(103, 19);
            this.chkNegateOutput.TabIndex = 42;
            this.chkNegateOutput.Text = "Negate output";
            this.chkNegateOutput.UseVisualStyleBackColor = true;
            this.chkNegateOutput.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // grbDirection
            // 
            this.grbDirection.Controls.Add(this.radDirectionExit);
            this.grbDirection.Controls.Add(this.radDirectionEntry);
            this.grbDirection.Controls.Add(this.radDirectionPass);
            this.grbDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grbDirection.Location = new System.Drawing.Point(9, 102);
            this.grbDirection.Name = "grbDirection";
            this.grbDirection.Size = new System.Drawing.Size(104, 76);
            this.grbDirection.TabIndex = 40;
            this.grbDirection.TabStop = false;
            this.grbDirection.Text = "Direction";
            // 
            // radDirectionExit
            // 
            this.radDirectionExit.AutoSize = true;
            this.radDirectionExit.Location = new System.Drawing.Point(6, 49);
            this.radDirectionExit.Name = "radDirectionExit";
            this.radDirectionExit.Size = new System.Drawing.Size(45, 19);
            this.radDirectionExit.TabIndex = 2;
            this.radDirectionExit.TabStop = true;
            this.radDirectionExit.Text = "Exit";
            this.radDirectionExit.UseVisualStyleBackColor = true;
            this.radDirectionExit.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // radDirectionEntry
            // 
            this.radDirectionEntry.AutoSize = true;
            this.radDirectionEntry.Location = new System.Drawing.Point(6, 33);
            this.radDirectionEntry.Name = "radDirectionEntry";
            this.radDirectionEntry.Size = new System.Drawing.Size(52, 19);
            this.radDirectionEntry.TabIndex = 1;
            this.radDirectionEntry.TabStop = true;
            this.radDirectionEntry.Text = "Entry";
            this.radDirectionEntry.UseVisualStyleBackColor = true;
            this.radDirectionEntry.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // radDirectionPass
            // 
            this.radDirectionPass.AutoSize = true;
            this.radDirectionPass.Checked = true;
            this.radDirectionPass.Location = new System.Drawing.Point(6, 17);
            this.radDirectionPass.Name = "radDirectionPass";
            this.radDirectionPass.Size = new System.Drawing.Size(52, 19);
            this.radDirectionPass.TabIndex = 0;
            this.radDirectionPass.TabStop = true;
            this.radDirectionPass.Text = "Pass";
            this.radDirectionPass.UseVisualStyleBackColor = true;
            this.radDirectionPass.CheckedChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // nudDoorNumber
            // 
            this.nudDoorNumber.Location = new System.Drawing.Point(232, 76);
            this.nudDoorNumber.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.nudDoorNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDoorNumber.Name = "nudDoorNumber";
            this.nudDoorNumber.Size = new System.Drawing.Size(38, 22);
            this.nudDoorNumber.TabIndex = 39;
            this.nudDoorNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDoorNumber.ValueChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // lblDoorNo
            // 
            this.lblDoorNo.AutoSize = true;
            this.lblDoorNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDoorNo.Location = new System.Drawing.Point(146, 80);
            this.lblDoorNo.Name = "lblDoorNo";
            this.lblDoorNo.Size = new System.Drawing.Size(80, 15);
            this.lblDoorNo.TabIndex = 38;
            this.lblDoorNo.Text = "Door number";
            // 
            // nudReaderNumber
            // 
            this.nudReaderNumber.Location = new System.Drawing.Point(103, 76);
            this.nudReaderNumber.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudReaderNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudReaderNumber.Name = "nudReaderNumber";
            this.nudReaderNumber.Size = new System.Drawing.Size(38, 22);
            this.nudReaderNumber.TabIndex = 37;
            this.nudReaderNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudReaderNumber.ValueChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // lblReaderNo
            // 
            this.lblReaderNo.AutoSize = true;
            this.lblReaderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblReaderNo.Location = new System.Drawing.Point(6, 78);
            this.lblReaderNo.Name = "lblReaderNo";
            this.lblReaderNo.Size = new System.Drawing.Size(94, 15);
            this.lblReaderNo.TabIndex = 36;
            this.lblReaderNo.Text = "Reader number";
            // 
            // lblRdrType
            // 
            this.lblRdrType.AutoSize = true;
            this.lblRdrType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRdrType.Location = new System.Drawing.Point(6, 53);
            this.lblRdrType.Name = "lblRdrType";
            this.lblRdrType.Size = new System.Drawing.Size(73, 15);
            this.lblRdrType.TabIndex = 35;
            this.lblRdrType.Text = "Reader type";
            // 
            // ddlReaderType
            // 
            this.ddlReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlReaderType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ddlReaderType.FormattingEnabled = true;
            this.ddlReaderType.Items.AddRange(new object[] {
            "Direct",
            "Wiegand",
            "R1D"});
            this.ddlReaderType.Location = new System.Drawing.Point(103, 49);
            this.ddlReaderType.Name = "ddlReaderType";
            this.ddlReaderType.Size = new System.Drawing.Size(167, 23);
            this.ddlReaderType.TabIndex = 34;
            this.ddlReaderType.SelectedIndexChanged += new System.EventHandler(this.readerData_Changed);
            // 
            // grbControllerData
            // 
            this.grbControllerData.Controls.Add(this.btnChangeControllerAddress);
            this.grbControllerData.Controls.Add(this.lblSeconds3);
            this.grbControllerData.Controls.Add(this.lblSeconds2);
            this.grbControllerData.Controls.Add(this.lblSeconds1);
            this.grbControllerData.Controls.Add(this.txtControllerName);
            this.grbControllerData.Controls.Add(this.lblControllerName);
            this.grbControllerData.Controls.Add(this.nudAlarmIn);
            this.grbControllerData.Controls.Add(this.lblAlarmIn);
            this.grbControllerData.Controls.Add(this.nudOpenFor);
            this.grbControllerData.Controls.Add(this.lblOpenFor);
            this.grbControllerData.Controls.Add(this.nudOpenIn);
            this.grbControllerData.Controls.Add(this.label1);
            this.grbControllerData.Controls.Add(this.lblCtrlType);
            this.grbControllerData.Controls.Add(this.ddlCtrlType);
            this.grbControllerData.Controls.Add(this.nudControlerAddress);
            this.grbControllerData.Controls.Add(this.lblControllerAddress);
            this.grbControllerData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grbControllerData.Location = new System.Drawing.Point(406, 6);
            this.grbControllerData.Name = "grbControllerData";
            this.grbControllerData.Size = new System.Drawing.Size(306, 167);
            this.grbControllerData.TabIndex = 7;
            this.grbControllerData.TabStop = false;
            this.grbControllerData.Text = "Controller parameters";
            // 
            // btnChangeControllerAddress
            // 
            this.btnChangeControllerAddress.Location = new System.Drawing.Point(182, 65);
            this.btnChangeControllerAddress.Name = "btnChangeControllerAddress";
            this.btnChangeControllerAddress.Size = new System.Drawing.Size(88, 23);
            this.btnChangeControllerAddress.TabIndex = 44;
            this.btnChangeControllerAddress.Text = "Change";
            this.btnChangeControllerAddress.UseVisualStyleBackColor = true;
            this.btnChangeControllerAddress.Click += new System.EventHandler(this.btnChangeControllerAddress_Click);
            // 
            // lblSeconds3
            // 
            this.lblSeconds3.AutoSize = true;
            this.lblSeconds3.Location = new System.Drawing.Point(166, 136);
            this.lblSeconds3.Name = "lblSeconds3";
            this.lblSeconds3.Size = new System.Drawing.Size(62, 16);
            this.lblSeconds3.TabIndex = 43;
            this.lblSeconds3.Text = "Seconds";
            // 
            // lblSeconds2
            // 
            this.lblSeconds2.AutoSize = true;
            this.lblSeconds2.Location = new System.Drawing.Point(166, 111);
            this.lblSeconds2.Name = "lblSeconds2";
            this.lblSeconds2.Size = new System.Drawing.Size(62, 16);
            this.lblSeconds2.TabIndex = 42;
            this.lblSeconds2.Text = "Seconds";
            // 
            // lblSeconds1
            // 
            this.lblSeconds1.AutoSize = true;
            this.lblSeconds1.Location = new System.Drawing.Point(166, 89);
            this.lblSeconds1.Name = "lblSeconds1";
            this.lblSeconds1.Size = new System.Drawing.Size(62, 16);
            this.lblSeconds1.TabIndex = 41;
            this.lblSeconds1.Text = "Seconds";
            // 
            // txtControllerName
            // 
            this.txtControllerName.Location = new System.Drawing.Point(100, 15);
            this.txtControllerName.Name = "txtControllerName";
            this.txtControllerName.Size = new System.Drawing.Size(170, 22);
            this.txtControllerName.TabIndex = 40;
            this.txtControllerName.TextChanged += new System.EventHandler(this.ctrlData_Changed);
            // 
            // lblControllerName
            // 
            this.lblControllerName.AutoSize = true;
            this.lblControllerName.Location = new System.Drawing.Point(3, 18);
            this.lblControllerName.Name = "lblControllerName";
            this.lblControllerName.Size = new System.Drawing.Size(45, 16);
            this.lblControllerName.TabIndex = 39;
            this.lblControllerName.Text = "Name";
            // 
            // nudAlarmIn
            // 
            this.nudAlarmIn.Location = new System.Drawing.Point(100, 136);
            this.nudAlarmIn.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudAlarmIn.Name = "nudAlarmIn";
            this.nudAlarmIn.Size = new System.Drawing.Size(61, 22);
            this.nudAlarmIn.TabIndex = 38;
            this.nudAlarmIn.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudAlarmIn.ValueChanged += new System.EventHandler(this.ctrlData_Changed);
            // 
            // lblAlarmIn
            // 
            this.lblAlarmIn.AutoSize = true;
            this.lblAlarmIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblAlarmIn.Location = new System.Drawing.Point(3, 140);
            this.lblAlarmIn.Name = "lblAlarmIn";
            this.lblAlarmIn.Size = new System.Drawing.Size(52, 15);
            this.lblAlarmIn.TabIndex = 37;
            this.lblAlarmIn.Text = "Alarm in";
            // 
            // nudOpenFor
            // 
            this.nudOpenFor.Location = new System.Drawing.Point(100, 112);
            this.nudOpenFor.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudOpenFor.Name = "nudOpenFor";
            this.nudOpenFor.Size = new System.Drawing.Size(61, 22);
            this.nudOpenFor.TabIndex = 36;
            this.nudOpenFor.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudOpenFor.ValueChanged += new System.EventHandler(this.ctrlData_Changed);
            // 
            // lblOpenFor
            // 
            this.lblOpenFor.AutoSize = true;
            this.lblOpenFor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOpenFor.Location = new System.Drawing.Point(3, 116);
            this.lblOpenFor.Name = "lblOpenFor";
            this.lblOpenFor.Size = new System.Drawing.Size(54, 15);
            this.lblOpenFor.TabIndex = 35;
            this.lblOpenFor.Text = "Open for";
            // 
            // nudOpenIn
            // 
            this.nudOpenIn.Location = new System.Drawing.Point(100, 89);
            this.nudOpenIn.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudOpenIn.Name = "nudOpenIn";
            this.nudOpenIn.Size = new System.Drawing.Size(61, 22);
            this.nudOpenIn.TabIndex = 34;
            this.nudOpenIn.Value = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudOpenIn.ValueChanged += new System.EventHandler(this.ctrlData_Changed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(3, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 15);
            this.label1.TabIndex = 33;
            this.label1.Text = "Open in";
            // 
            // lblCtrlType
            // 
            this.lblCtrlType.AutoSize = true;
            this.lblCtrlType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCtrlType.Location = new System.Drawing.Point(3, 43);
            this.lblCtrlType.Name = "lblCtrlType";
            this.lblCtrlType.Size = new System.Drawing.Size(33, 15);
            this.lblCtrlType.TabIndex = 32;
            this.lblCtrlType.Text = "Type";
            // 
            // ddlCtrlType
            // 
            this.ddlCtrlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCtrlType.FormattingEnabled = true;
            this.ddlCtrlType.Items.AddRange(new object[] {
            "Rex",
            "RegisH",
            "Populus 1",
            "Populus 2",
            "Populus 4"});
            this.ddlCtrlType.Location = new System.Drawing.Point(100, 39);
            this.ddlCtrlType.Name = "ddlCtrlType";
            this.ddlCtrlType.Size = new System.Drawing.Size(170, 24);
            this.ddlCtrlType.TabIndex = 31;
            this.ddlCtrlType.SelectedIndexChanged += new System.EventHandler(this.ctrlData_Changed);
            // 
            // nudControlerAddress
            // 
            this.nudControlerAddress.Location = new System.Drawing.Point(100, 66);
            this.nudControlerAddress.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudControlerAddress.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudControlerAddress.Name = "nudControlerAddress";
            this.nudControlerAddress.Size = new System.Drawing.Size(62, 22);
            this.nudControlerAddress.TabIndex = 30;
            this.nudControlerAddress.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudControlerAddress.ValueChanged += new System.EventHandler(this.ctrlData_Changed);
            this.nudControlerAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudControlerAddress_Changed);
            // 
            // lblControllerAddress
            // 
            this.lblControllerAddress.AutoSize = true;
            this.lblControllerAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblControllerAddress.Location = new System.Drawing.Point(3, 68);
            this.lblControllerAddress.Name = "lblControllerAddress";
            this.lblControllerAddress.Size = new System.Drawing.Size(51, 15);
            this.lblControllerAddress.TabIndex = 29;
            this.lblControllerAddress.Text = "Address";
            // 
            // pnlHwControllerTree
            // 
            this.pnlHwControllerTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlHwControllerTree.Controls.Add(this.treeHardware);
            this.pnlHwControllerTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHwControllerTree.Location = new System.Drawing.Point(0, 0);
            this.pnlHwControllerTree.Name = "pnlHwControllerTree";
            this.pnlHwControllerTree.Size = new System.Drawing.Size(200, 457);
            this.pnlHwControllerTree.TabIndex = 4;
            // 
            // treeHardware
            // 
            this.treeHardware.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeHardware.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeHardware.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.treeHardware.Location = new System.Drawing.Point(0, 0);
            this.treeHardware.Name = "treeHardware";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Hardware list";
            this.treeHardware.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeHardware.Size = new System.Drawing.Size(196, 453);
            this.treeHardware.TabIndex = 3;
            this.treeHardware.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeHardware_AfterSelect);
            // 
            // timerHardwareStatus
            // 
            this.timerHardwareStatus.Interval = 1500;
            this.timerHardwareStatus.Tick += new System.EventHandler(this.timerHardwareStatus_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssStatusLine});
            this.statusStrip1.Location = new System.Drawing.Point(0, 457);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tssStatusLine
            // 
            this.tssStatusLine.AutoSize = false;
            this.tssStatusLine.Name = "tssStatusLine";
            this.tssStatusLine.Size = new System.Drawing.Size(500, 17);
            this.tssStatusLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SimpleHardwareEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 479);
            this.Controls.Add(this.pnlHardwareContainer);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SimpleHardwareEditorForm";
            this.Text = "Hardware Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleHardwareEditorForm_FormClosing);
            this.Shown += new System.EventHandler(this.SimpleHardwareEditorForm_Shown);
            this.pnlHardwareContainer.ResumeLayout(false);
            this.pnlHwButtonsRight.ResumeLayout(false);
            this.pnlHwCommData.ResumeLayout(false);
            this.pnlCommUSBParams.ResumeLayout(false);
            this.pnlCommUSBParams.PerformLayout();
            this.pnlCommNetParams.ResumeLayout(false);
            this.pnlCommNetParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTCPPort)).EndInit();
            this.pnlCommSerialParams.ResumeLayout(false);
            this.pnlCommSerialParams.PerformLayout();
            this.pnlCommTypeSelect.ResumeLayout(false);
            this.pnlCommTypeSelect.PerformLayout();
            this.grbReaderData.ResumeLayout(false);
            this.grbReaderData.PerformLayout();
            this.grbDirection.ResumeLayout(false);
            this.grbDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoorNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReaderNumber)).EndInit();
            this.grbControllerData.ResumeLayout(false);
            this.grbControllerData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlarmIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenFor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpenIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudControlerAddress)).EndInit();
            this.pnlHwControllerTree.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlHardwareContainer;
        private System.Windows.Forms.Panel pnlHwButtonsRight;
        private System.Windows.Forms.Button btnFindControlelrs;
        private System.Windows.Forms.Button btnAddReader;
        private System.Windows.Forms.Button btnRemoveReader;
        private System.Windows.Forms.Button btnAddController;
        private System.Windows.Forms.Button btnRemoveController;
        private System.Windows.Forms.Button btnHwSave;
        private System.Windows.Forms.Button btnHwCancel;
        private System.Windows.Forms.Panel pnlHwCommData;
        private System.Windows.Forms.Panel pnlCommUSBParams;
        private System.Windows.Forms.Label lblUSBId;
        private System.Windows.Forms.Button btnFindCommunication;
        private System.Windows.Forms.Panel pnlCommNetParams;
        private System.Windows.Forms.NumericUpDown nudTCPPort;
        private System.Windows.Forms.Label lblTCPPort;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Panel pnlCommSerialParams;
        private System.Windows.Forms.ComboBox ddlSerialPort;
        private System.Windows.Forms.Label lblSerialPort;
        private System.Windows.Forms.Panel pnlCommTypeSelect;
        private System.Windows.Forms.RadioButton rdoUSB;
        private System.Windows.Forms.Label lblCommParams;
        private System.Windows.Forms.RadioButton rdoTcpIP;
        private System.Windows.Forms.RadioButton rdoSerial;
        private System.Windows.Forms.GroupBox grbReaderData;
        private System.Windows.Forms.TextBox txtReaderPlace;
        private System.Windows.Forms.Label lblReaderPlace;
        private System.Windows.Forms.CheckBox chkNCPushButton;
        private System.Windows.Forms.CheckBox chkNCDoorSwitch;
        private System.Windows.Forms.CheckBox chkNegateOutput;
        private System.Windows.Forms.GroupBox grbDirection;
        private System.Windows.Forms.RadioButton radDirectionExit;
        private System.Windows.Forms.RadioButton radDirectionEntry;
        private System.Windows.Forms.RadioButton radDirectionPass;
        private System.Windows.Forms.NumericUpDown nudDoorNumber;
        private System.Windows.Forms.Label lblDoorNo;
        private System.Windows.Forms.NumericUpDown nudReaderNumber;
        private System.Windows.Forms.Label lblReaderNo;
        private System.Windows.Forms.Label lblRdrType;
        private System.Windows.Forms.ComboBox ddlReaderType;
        private System.Windows.Forms.GroupBox grbControllerData;
        private System.Windows.Forms.Button btnChangeControllerAddress;
        private System.Windows.Forms.Label lblSeconds3;
        private System.Windows.Forms.Label lblSeconds2;
        private System.Windows.Forms.Label lblSeconds1;
        private System.Windows.Forms.TextBox txtControllerName;
        private System.Windows.Forms.Label lblControllerName;
        private System.Windows.Forms.NumericUpDown nudAlarmIn;
        private System.Windows.Forms.Label lblAlarmIn;
        private System.Windows.Forms.NumericUpDown nudOpenFor;
        private System.Windows.Forms.Label lblOpenFor;
        private System.Windows.Forms.NumericUpDown nudOpenIn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCtrlType;
        private System.Windows.Forms.ComboBox ddlCtrlType;
        private System.Windows.Forms.NumericUpDown nudControlerAddress;
        private System.Windows.Forms.Label lblControllerAddress;
        private System.Windows.Forms.Panel pnlHwControllerTree;
        private System.Windows.Forms.TreeView treeHardware;
        private System.Windows.Forms.Timer timerHardwareStatus;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tssStatusLine;
        private System.Windows.Forms.ComboBox ddlUSBId;
    }
}

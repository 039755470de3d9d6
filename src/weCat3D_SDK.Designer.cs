namespace EthernetScannnerDemo
    {
    partial class weCat3D_SDK
        {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(weCat3D_SDK));
            this.textBoxDllVersion = new System.Windows.Forms.TextBox();
            this.labelDllVersion = new System.Windows.Forms.Label();
            this.m_pictureBoxScanView = new System.Windows.Forms.PictureBox();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.labelConnectionStatus = new System.Windows.Forms.Label();
            this.buttonDllFiFoReset = new System.Windows.Forms.Button();
            this.buttonResetStatistic = new System.Windows.Forms.Button();
            this.labelTimeoutUnit = new System.Windows.Forms.Label();
            this.textBoxTimeOut = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxGUIVersion = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLinearizationTableSerialNumber1 = new System.Windows.Forms.TextBox();
            this.textBoxLinearizationTableSerialNumber2 = new System.Windows.Forms.TextBox();
            this.textBoxLinearizationTableSerialNumber3 = new System.Windows.Forms.TextBox();
            this.checkBoxViewDisable = new System.Windows.Forms.CheckBox();
            this.buttonExpert = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxHTLEncoder = new System.Windows.Forms.TextBox();
            this.textBoxTTLEncoder = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.buttonSaveOnce = new System.Windows.Forms.Button();
            this.label1NumberOfProfileToSave = new System.Windows.Forms.Label();
            this.textBoxNumberOfProfilesToSave = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelMeasurementRateState = new System.Windows.Forms.Label();
            this.textBoxFIFO = new System.Windows.Forms.TextBox();
            this.labelMeasurementRate = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxGetValue = new System.Windows.Forms.TextBox();
            this.buttonGetValue = new System.Windows.Forms.Button();
            this.textBoxCacheTime = new System.Windows.Forms.TextBox();
            this.textBoxPropertyName = new System.Windows.Forms.TextBox();
            this.labelCacheTime = new System.Windows.Forms.Label();
            this.labelPropertyName = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxScanView)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxDllVersion
            // 
            this.textBoxDllVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDllVersion.Location = new System.Drawing.Point(6, 32);
            this.textBoxDllVersion.Name = "textBoxDllVersion";
            this.textBoxDllVersion.Size = new System.Drawing.Size(270, 20);
            this.textBoxDllVersion.TabIndex = 10;
            this.textBoxDllVersion.Text = "...";
            // 
            // labelDllVersion
            // 
            this.labelDllVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDllVersion.AutoSize = true;
            this.labelDllVersion.Location = new System.Drawing.Point(6, 16);
            this.labelDllVersion.Name = "labelDllVersion";
            this.labelDllVersion.Size = new System.Drawing.Size(60, 13);
            this.labelDllVersion.TabIndex = 9;
            this.labelDllVersion.Text = "Dll-Version:";
            // 
            // m_pictureBoxScanView
            // 
            this.m_pictureBoxScanView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictureBoxScanView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pictureBoxScanView.Location = new System.Drawing.Point(12, 38);
            this.m_pictureBoxScanView.Name = "m_pictureBoxScanView";
            this.m_pictureBoxScanView.Size = new System.Drawing.Size(349, 399);
            this.m_pictureBoxScanView.TabIndex = 11;
            this.m_pictureBoxScanView.TabStop = false;
            // 
            // buttonConnect
            // 
            this.buttonConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonConnect.Location = new System.Drawing.Point(23, 62);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(139, 28);
            this.buttonConnect.TabIndex = 14;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxIPAddress.Location = new System.Drawing.Point(40, 22);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(139, 20);
            this.textBoxIPAddress.TabIndex = 13;
            this.textBoxIPAddress.Text = "192.168.100.1";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(20, 26);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(20, 13);
            this.labelIPAddress.TabIndex = 12;
            this.labelIPAddress.Text = "IP:";
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDisconnect.Location = new System.Drawing.Point(23, 117);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(139, 28);
            this.buttonDisconnect.TabIndex = 15;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // labelConnectionStatus
            // 
            this.labelConnectionStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelConnectionStatus.Location = new System.Drawing.Point(303, 22);
            this.labelConnectionStatus.Name = "labelConnectionStatus";
            this.labelConnectionStatus.Size = new System.Drawing.Size(98, 20);
            this.labelConnectionStatus.TabIndex = 22;
            this.labelConnectionStatus.Text = "Disconnected";
            this.labelConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonDllFiFoReset
            // 
            this.buttonDllFiFoReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDllFiFoReset.Location = new System.Drawing.Point(450, 117);
            this.buttonDllFiFoReset.Name = "buttonDllFiFoReset";
            this.buttonDllFiFoReset.Size = new System.Drawing.Size(90, 28);
            this.buttonDllFiFoReset.TabIndex = 19;
            this.buttonDllFiFoReset.Text = "DLL-FiFo-Reset";
            this.buttonDllFiFoReset.UseVisualStyleBackColor = true;
            this.buttonDllFiFoReset.Click += new System.EventHandler(this.buttonDllFiFoReset_Click);
            // 
            // buttonResetStatistic
            // 
            this.buttonResetStatistic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonResetStatistic.Location = new System.Drawing.Point(450, 62);
            this.buttonResetStatistic.Name = "buttonResetStatistic";
            this.buttonResetStatistic.Size = new System.Drawing.Size(90, 28);
            this.buttonResetStatistic.TabIndex = 18;
            this.buttonResetStatistic.Text = "Reset Statistic";
            this.buttonResetStatistic.UseVisualStyleBackColor = true;
            this.buttonResetStatistic.Click += new System.EventHandler(this.buttonResetStatistic_Click);
            // 
            // labelTimeoutUnit
            // 
            this.labelTimeoutUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeoutUnit.AutoSize = true;
            this.labelTimeoutUnit.Location = new System.Drawing.Point(282, 26);
            this.labelTimeoutUnit.Name = "labelTimeoutUnit";
            this.labelTimeoutUnit.Size = new System.Drawing.Size(20, 13);
            this.labelTimeoutUnit.TabIndex = 17;
            this.labelTimeoutUnit.Text = "ms";
            // 
            // textBoxTimeOut
            // 
            this.textBoxTimeOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTimeOut.Location = new System.Drawing.Point(232, 22);
            this.textBoxTimeOut.Name = "textBoxTimeOut";
            this.textBoxTimeOut.Size = new System.Drawing.Size(44, 20);
            this.textBoxTimeOut.TabIndex = 16;
            this.textBoxTimeOut.Text = "0";
            // 
            // labelTimeout
            // 
            this.labelTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(187, 26);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(48, 13);
            this.labelTimeout.TabIndex = 15;
            this.labelTimeout.Text = "Timeout:";
            // 
            // textBoxGUIVersion
            // 
            this.textBoxGUIVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGUIVersion.Location = new System.Drawing.Point(289, 32);
            this.textBoxGUIVersion.Name = "textBoxGUIVersion";
            this.textBoxGUIVersion.Size = new System.Drawing.Size(273, 20);
            this.textBoxGUIVersion.TabIndex = 24;
            this.textBoxGUIVersion.Text = "v1.8.0";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(286, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "GUI-Version:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Info-Scanner:";
            // 
            // textBoxLinearizationTableSerialNumber1
            // 
            this.textBoxLinearizationTableSerialNumber1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinearizationTableSerialNumber1.Location = new System.Drawing.Point(6, 76);
            this.textBoxLinearizationTableSerialNumber1.Multiline = true;
            this.textBoxLinearizationTableSerialNumber1.Name = "textBoxLinearizationTableSerialNumber1";
            this.textBoxLinearizationTableSerialNumber1.ReadOnly = true;
            this.textBoxLinearizationTableSerialNumber1.Size = new System.Drawing.Size(556, 20);
            this.textBoxLinearizationTableSerialNumber1.TabIndex = 26;
            this.textBoxLinearizationTableSerialNumber1.Text = "...";
            // 
            // textBoxLinearizationTableSerialNumber2
            // 
            this.textBoxLinearizationTableSerialNumber2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinearizationTableSerialNumber2.Location = new System.Drawing.Point(6, 102);
            this.textBoxLinearizationTableSerialNumber2.Multiline = true;
            this.textBoxLinearizationTableSerialNumber2.Name = "textBoxLinearizationTableSerialNumber2";
            this.textBoxLinearizationTableSerialNumber2.ReadOnly = true;
            this.textBoxLinearizationTableSerialNumber2.Size = new System.Drawing.Size(556, 20);
            this.textBoxLinearizationTableSerialNumber2.TabIndex = 27;
            this.textBoxLinearizationTableSerialNumber2.Text = "...";
            // 
            // textBoxLinearizationTableSerialNumber3
            // 
            this.textBoxLinearizationTableSerialNumber3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLinearizationTableSerialNumber3.Location = new System.Drawing.Point(6, 128);
            this.textBoxLinearizationTableSerialNumber3.Multiline = true;
            this.textBoxLinearizationTableSerialNumber3.Name = "textBoxLinearizationTableSerialNumber3";
            this.textBoxLinearizationTableSerialNumber3.ReadOnly = true;
            this.textBoxLinearizationTableSerialNumber3.Size = new System.Drawing.Size(556, 20);
            this.textBoxLinearizationTableSerialNumber3.TabIndex = 28;
            this.textBoxLinearizationTableSerialNumber3.Text = "...";
            // 
            // checkBoxViewDisable
            // 
            this.checkBoxViewDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxViewDisable.AutoSize = true;
            this.checkBoxViewDisable.Location = new System.Drawing.Point(12, 15);
            this.checkBoxViewDisable.Name = "checkBoxViewDisable";
            this.checkBoxViewDisable.Size = new System.Drawing.Size(84, 17);
            this.checkBoxViewDisable.TabIndex = 29;
            this.checkBoxViewDisable.Text = "view disable";
            this.checkBoxViewDisable.UseVisualStyleBackColor = true;
            // 
            // buttonExpert
            // 
            this.buttonExpert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExpert.Location = new System.Drawing.Point(23, 173);
            this.buttonExpert.Name = "buttonExpert";
            this.buttonExpert.Size = new System.Drawing.Size(139, 28);
            this.buttonExpert.TabIndex = 16;
            this.buttonExpert.Text = "Settings";
            this.buttonExpert.UseVisualStyleBackColor = true;
            this.buttonExpert.Click += new System.EventHandler(this.buttonExpert_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.textBoxGUIVersion);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.textBoxDllVersion);
            this.groupBox5.Controls.Add(this.textBoxLinearizationTableSerialNumber1);
            this.groupBox5.Controls.Add(this.textBoxLinearizationTableSerialNumber2);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.textBoxLinearizationTableSerialNumber3);
            this.groupBox5.Controls.Add(this.labelDllVersion);
            this.groupBox5.Location = new System.Drawing.Point(384, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(568, 157);
            this.groupBox5.TabIndex = 33;
            this.groupBox5.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 451);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "HTL-Encoder:";
            // 
            // textBoxHTLEncoder
            // 
            this.textBoxHTLEncoder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHTLEncoder.Location = new System.Drawing.Point(96, 448);
            this.textBoxHTLEncoder.Name = "textBoxHTLEncoder";
            this.textBoxHTLEncoder.Size = new System.Drawing.Size(90, 20);
            this.textBoxHTLEncoder.TabIndex = 24;
            this.textBoxHTLEncoder.Text = "...";
            // 
            // textBoxTTLEncoder
            // 
            this.textBoxTTLEncoder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTTLEncoder.Location = new System.Drawing.Point(271, 448);
            this.textBoxTTLEncoder.Name = "textBoxTTLEncoder";
            this.textBoxTTLEncoder.Size = new System.Drawing.Size(90, 20);
            this.textBoxTTLEncoder.TabIndex = 35;
            this.textBoxTTLEncoder.Text = "...";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 451);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "TTL-Encoder:";
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFrequency.Location = new System.Drawing.Point(168, 66);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(276, 20);
            this.textBoxFrequency.TabIndex = 24;
            this.textBoxFrequency.Text = "...";
            // 
            // buttonSaveOnce
            // 
            this.buttonSaveOnce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveOnce.Location = new System.Drawing.Point(450, 173);
            this.buttonSaveOnce.Name = "buttonSaveOnce";
            this.buttonSaveOnce.Size = new System.Drawing.Size(90, 28);
            this.buttonSaveOnce.TabIndex = 16;
            this.buttonSaveOnce.Text = "Save Profile(s)";
            this.buttonSaveOnce.UseVisualStyleBackColor = true;
            this.buttonSaveOnce.Click += new System.EventHandler(this.buttonSaveOnce_Click);
            // 
            // label1NumberOfProfileToSave
            // 
            this.label1NumberOfProfileToSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1NumberOfProfileToSave.Location = new System.Drawing.Point(230, 177);
            this.label1NumberOfProfileToSave.Name = "label1NumberOfProfileToSave";
            this.label1NumberOfProfileToSave.Size = new System.Drawing.Size(136, 20);
            this.label1NumberOfProfileToSave.TabIndex = 17;
            this.label1NumberOfProfileToSave.Text = "Number of profiles to save:";
            this.label1NumberOfProfileToSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxNumberOfProfilesToSave
            // 
            this.textBoxNumberOfProfilesToSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxNumberOfProfilesToSave.Location = new System.Drawing.Point(372, 178);
            this.textBoxNumberOfProfilesToSave.Name = "textBoxNumberOfProfilesToSave";
            this.textBoxNumberOfProfilesToSave.Size = new System.Drawing.Size(72, 20);
            this.textBoxNumberOfProfilesToSave.TabIndex = 18;
            this.textBoxNumberOfProfilesToSave.Text = "1";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.labelMeasurementRateState);
            this.groupBox1.Controls.Add(this.textBoxFIFO);
            this.groupBox1.Controls.Add(this.buttonDllFiFoReset);
            this.groupBox1.Controls.Add(this.buttonExpert);
            this.groupBox1.Controls.Add(this.labelConnectionStatus);
            this.groupBox1.Controls.Add(this.buttonDisconnect);
            this.groupBox1.Controls.Add(this.buttonResetStatistic);
            this.groupBox1.Controls.Add(this.textBoxNumberOfProfilesToSave);
            this.groupBox1.Controls.Add(this.labelTimeoutUnit);
            this.groupBox1.Controls.Add(this.label1NumberOfProfileToSave);
            this.groupBox1.Controls.Add(this.textBoxIPAddress);
            this.groupBox1.Controls.Add(this.textBoxFrequency);
            this.groupBox1.Controls.Add(this.labelIPAddress);
            this.groupBox1.Controls.Add(this.labelMeasurementRate);
            this.groupBox1.Controls.Add(this.textBoxTimeOut);
            this.groupBox1.Controls.Add(this.labelTimeout);
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Controls.Add(this.buttonSaveOnce);
            this.groupBox1.Location = new System.Drawing.Point(384, 175);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(568, 215);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // labelMeasurementRateState
            // 
            this.labelMeasurementRateState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelMeasurementRateState.Location = new System.Drawing.Point(504, 22);
            this.labelMeasurementRateState.Name = "labelMeasurementRateState";
            this.labelMeasurementRateState.Size = new System.Drawing.Size(36, 20);
            this.labelMeasurementRateState.TabIndex = 26;
            this.labelMeasurementRateState.Text = "...";
            this.labelMeasurementRateState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFIFO
            // 
            this.textBoxFIFO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFIFO.Location = new System.Drawing.Point(168, 121);
            this.textBoxFIFO.Name = "textBoxFIFO";
            this.textBoxFIFO.Size = new System.Drawing.Size(276, 20);
            this.textBoxFIFO.TabIndex = 25;
            this.textBoxFIFO.Text = "...";
            // 
            // labelMeasurementRate
            // 
            this.labelMeasurementRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMeasurementRate.AutoSize = true;
            this.labelMeasurementRate.Location = new System.Drawing.Point(407, 26);
            this.labelMeasurementRate.Name = "labelMeasurementRate";
            this.labelMeasurementRate.Size = new System.Drawing.Size(92, 13);
            this.labelMeasurementRate.TabIndex = 21;
            this.labelMeasurementRate.Text = "Measurementrate:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.textBoxGetValue);
            this.groupBox2.Controls.Add(this.buttonGetValue);
            this.groupBox2.Controls.Add(this.textBoxCacheTime);
            this.groupBox2.Controls.Add(this.textBoxPropertyName);
            this.groupBox2.Controls.Add(this.labelCacheTime);
            this.groupBox2.Controls.Add(this.labelPropertyName);
            this.groupBox2.Location = new System.Drawing.Point(384, 396);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 90);
            this.groupBox2.TabIndex = 37;
            this.groupBox2.TabStop = false;
            // 
            // textBoxGetValue
            // 
            this.textBoxGetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGetValue.Location = new System.Drawing.Point(344, 21);
            this.textBoxGetValue.Multiline = true;
            this.textBoxGetValue.Name = "textBoxGetValue";
            this.textBoxGetValue.ReadOnly = true;
            this.textBoxGetValue.Size = new System.Drawing.Size(196, 20);
            this.textBoxGetValue.TabIndex = 5;
            // 
            // buttonGetValue
            // 
            this.buttonGetValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetValue.Location = new System.Drawing.Point(246, 17);
            this.buttonGetValue.Name = "buttonGetValue";
            this.buttonGetValue.Size = new System.Drawing.Size(75, 28);
            this.buttonGetValue.TabIndex = 4;
            this.buttonGetValue.Text = "Get value";
            this.buttonGetValue.UseVisualStyleBackColor = true;
            this.buttonGetValue.Click += new System.EventHandler(this.buttonGetValue_Click);
            // 
            // textBoxCacheTime
            // 
            this.textBoxCacheTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCacheTime.Location = new System.Drawing.Point(97, 58);
            this.textBoxCacheTime.Name = "textBoxCacheTime";
            this.textBoxCacheTime.Size = new System.Drawing.Size(133, 20);
            this.textBoxCacheTime.TabIndex = 3;
            this.textBoxCacheTime.Text = "100";
            // 
            // textBoxPropertyName
            // 
            this.textBoxPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPropertyName.Location = new System.Drawing.Point(97, 22);
            this.textBoxPropertyName.Name = "textBoxPropertyName";
            this.textBoxPropertyName.Size = new System.Drawing.Size(133, 20);
            this.textBoxPropertyName.TabIndex = 2;
            this.textBoxPropertyName.Text = "GetTemperature";
            // 
            // labelCacheTime
            // 
            this.labelCacheTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCacheTime.Location = new System.Drawing.Point(16, 57);
            this.labelCacheTime.Name = "labelCacheTime";
            this.labelCacheTime.Size = new System.Drawing.Size(82, 20);
            this.labelCacheTime.TabIndex = 1;
            this.labelCacheTime.Text = "Cache time[ms]:";
            this.labelCacheTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPropertyName
            // 
            this.labelPropertyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPropertyName.Location = new System.Drawing.Point(16, 20);
            this.labelPropertyName.Name = "labelPropertyName";
            this.labelPropertyName.Size = new System.Drawing.Size(78, 20);
            this.labelPropertyName.TabIndex = 0;
            this.labelPropertyName.Text = "Property name:";
            this.labelPropertyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBoxViewDisable);
            this.groupBox3.Controls.Add(this.m_pictureBoxScanView);
            this.groupBox3.Controls.Add(this.textBoxTTLEncoder);
            this.groupBox3.Controls.Add(this.textBoxHTLEncoder);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(12, 9);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(367, 477);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Profile (not scaled)";
            // 
            // weCat3D_SDK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 497);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(975, 535);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(975, 535);
            this.Name = "weCat3D_SDK";
            this.Text = "weCat3D_SDK_Windows_C#";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDemo_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxScanView)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

            }

        #endregion

        private System.Windows.Forms.TextBox textBoxDllVersion;
        private System.Windows.Forms.Label labelDllVersion;
        private System.Windows.Forms.PictureBox m_pictureBoxScanView;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label labelIPAddress;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Label labelConnectionStatus;
        private System.Windows.Forms.Button buttonDllFiFoReset;
        private System.Windows.Forms.Button buttonResetStatistic;
        private System.Windows.Forms.Label labelTimeoutUnit;
        private System.Windows.Forms.TextBox textBoxTimeOut;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.TextBox textBoxGUIVersion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxLinearizationTableSerialNumber1;
        private System.Windows.Forms.TextBox textBoxLinearizationTableSerialNumber2;
        private System.Windows.Forms.TextBox textBoxLinearizationTableSerialNumber3;
        private System.Windows.Forms.CheckBox checkBoxViewDisable;
        private System.Windows.Forms.Button buttonExpert;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxHTLEncoder;
        private System.Windows.Forms.TextBox textBoxTTLEncoder;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFrequency;
        private System.Windows.Forms.Button buttonSaveOnce;
        private System.Windows.Forms.Label label1NumberOfProfileToSave;
        private System.Windows.Forms.TextBox textBoxNumberOfProfilesToSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxFIFO;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxGetValue;
        private System.Windows.Forms.Button buttonGetValue;
        private System.Windows.Forms.TextBox textBoxCacheTime;
        private System.Windows.Forms.TextBox textBoxPropertyName;
        private System.Windows.Forms.Label labelCacheTime;
        private System.Windows.Forms.Label labelPropertyName;
        private System.Windows.Forms.Label labelMeasurementRate;
        private System.Windows.Forms.Label labelMeasurementRateState;
        private System.Windows.Forms.GroupBox groupBox3;
		}
	}

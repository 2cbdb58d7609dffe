namespace MiviVio
{
    partial class DeviceListForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceListForm));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.device_discover_progressBar = new System.Windows.Forms.ProgressBar();
            this.lbl_device_search = new System.Windows.Forms.Label();
            this.button_collect_data = new System.Windows.Forms.Button();
            this.database1DataSet = new MiviVio.Database1DataSet();
            this.devicedataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.devicedataTableAdapter = new MiviVio.Database1DataSetTableAdapters.devicedataTableAdapter();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.dataGridView_data_display = new System.Windows.Forms.DataGridView();
            this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Server = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.macaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter1hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter1state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter2hours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter2state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.din1value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.din2value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.din3value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.din4value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ain1value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ain2value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ain3value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ain4values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relaystate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputvoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAXG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_deleteDevicedatalog = new System.Windows.Forms.Button();
            this.button_exportAllActiveDataLog = new System.Windows.Forms.Button();
            this.button_add_device = new System.Windows.Forms.Button();
            this.discover_device_btn = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.database1DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicedataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_data_display)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.flowLayoutPanel1.Controls.Add(this.button4);
            this.flowLayoutPanel1.Controls.Add(this.button5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(211, 481);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = global::MiviVio.Properties.Resources.htm11;
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(207, 145);
            this.button1.TabIndex = 5;
            this.button1.TabStop = false;
            this.button1.Text = "Manual Device List";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Image = global::MiviVio.Properties.Resources.dg2;
            this.button4.Location = new System.Drawing.Point(3, 154);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(207, 161);
            this.button4.TabIndex = 3;
            this.button4.TabStop = false;
            this.button4.Text = "Data Display";
            this.button4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.Image = global::MiviVio.Properties.Resources.app_set31;
            this.button5.Location = new System.Drawing.Point(3, 321);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(207, 160);
            this.button5.TabIndex = 4;
            this.button5.TabStop = false;
            this.button5.Text = "App Settings";
            this.button5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView2.CausesValidation = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView2.Location = new System.Drawing.Point(237, 154);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 400;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.Size = new System.Drawing.Size(993, 341);
            this.dataGridView2.TabIndex = 5;
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(624, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(261, 31);
            this.label1.TabIndex = 7;
            this.label1.Text = "Manual Device List";
            // 
            // device_discover_progressBar
            // 
            this.device_discover_progressBar.Location = new System.Drawing.Point(620, 107);
            this.device_discover_progressBar.Name = "device_discover_progressBar";
            this.device_discover_progressBar.Size = new System.Drawing.Size(175, 23);
            this.device_discover_progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.device_discover_progressBar.TabIndex = 8;
            this.device_discover_progressBar.Visible = false;
            // 
            // lbl_device_search
            // 
            this.lbl_device_search.AutoSize = true;
            this.lbl_device_search.Location = new System.Drawing.Point(678, 91);
            this.lbl_device_search.Name = "lbl_device_search";
            this.lbl_device_search.Size = new System.Drawing.Size(59, 13);
            this.lbl_device_search.TabIndex = 9;
            this.lbl_device_search.Text = "Updating...";
            this.lbl_device_search.Visible = false;
            // 
            // button_collect_data
            // 
            this.button_collect_data.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_collect_data.Location = new System.Drawing.Point(996, 107);
            this.button_collect_data.Name = "button_collect_data";
            this.button_collect_data.Size = new System.Drawing.Size(190, 41);
            this.button_collect_data.TabIndex = 11;
            this.button_collect_data.TabStop = false;
            this.button_collect_data.Text = "Display Data";
            this.button_collect_data.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_collect_data.UseVisualStyleBackColor = true;
            this.button_collect_data.Visible = false;
            this.button_collect_data.Click += new System.EventHandler(this.button_collect_data_Click);
            // 
            // database1DataSet
            // 
            this.database1DataSet.DataSetName = "Database1DataSet";
            this.database1DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // devicedataBindingSource
            // 
            this.devicedataBindingSource.DataMember = "devicedata";
            this.devicedataBindingSource.DataSource = this.database1DataSet;
            // 
            // devicedataTableAdapter
            // 
            this.devicedataTableAdapter.ClearBeforeFill = true;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // dataGridView_data_display
            // 
            this.dataGridView_data_display.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridView_data_display.AllowUserToAddRows = false;
            this.dataGridView_data_display.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_data_display.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_data_display.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridView_data_display.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView_data_display.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_data_display.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_data_display.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_data_display.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_data_display.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_data_display.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.select,
            this.Address,
            this.Server,
            this.LogDateTime,
            this.macaddress,
            this.meter1hour,
            this.meter1state,
            this.meter2hours,
            this.meter2state,
            this.din1value,
            this.din2value,
            this.din3value,
            this.din4value,
            this.ain1value,
            this.ain2value,
            this.ain3value,
            this.ain4values,
            this.relaystate,
            this.inputvoltage,
            this.temp,
            this.MAXG});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_data_display.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_data_display.Location = new System.Drawing.Point(475, 55);
            this.dataGridView_data_display.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_data_display.Name = "dataGridView_data_display";
            this.dataGridView_data_display.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_data_display.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_data_display.RowHeadersVisible = false;
            this.dataGridView_data_display.RowHeadersWidth = 400;
            this.dataGridView_data_display.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_data_display.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_data_display.Size = new System.Drawing.Size(112, 84);
            this.dataGridView_data_display.TabIndex = 16;
            this.dataGridView_data_display.Visible = false;
            // 
            // select
            // 
            this.select.HeaderText = "Select";
            this.select.Name = "select";
            this.select.ReadOnly = true;
            this.select.Width = 49;
            // 
            // Address
            // 
            this.Address.HeaderText = "IP Address";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 94;
            // 
            // Server
            // 
            this.Server.HeaderText = "Server Name";
            this.Server.Name = "Server";
            this.Server.ReadOnly = true;
            this.Server.Width = 106;
            // 
            // LogDateTime
            // 
            this.LogDateTime.HeaderText = "LogDateTime";
            this.LogDateTime.Name = "LogDateTime";
            this.LogDateTime.ReadOnly = true;
            this.LogDateTime.Width = 107;
            // 
            // macaddress
            // 
            this.macaddress.HeaderText = "MAC Address";
            this.macaddress.Name = "macaddress";
            this.macaddress.ReadOnly = true;
            this.macaddress.Width = 109;
            // 
            // meter1hour
            // 
            this.meter1hour.HeaderText = "Meter 1 Hours";
            this.meter1hour.Name = "meter1hour";
            this.meter1hour.ReadOnly = true;
            this.meter1hour.Width = 112;
            // 
            // meter1state
            // 
            this.meter1state.HeaderText = "Meter 1 State";
            this.meter1state.Name = "meter1state";
            this.meter1state.ReadOnly = true;
            this.meter1state.Width = 108;
            // 
            // meter2hours
            // 
            this.meter2hours.HeaderText = "Meter 2 Hours";
            this.meter2hours.Name = "meter2hours";
            this.meter2hours.ReadOnly = true;
            this.meter2hours.Width = 112;
            // 
            // meter2state
            // 
            this.meter2state.HeaderText = "Meter 2 State";
            this.meter2state.Name = "meter2state";
            this.meter2state.ReadOnly = true;
            this.meter2state.Width = 108;
            // 
            // din1value
            // 
            this.din1value.HeaderText = "DIN 1 Values";
            this.din1value.Name = "din1value";
            this.din1value.ReadOnly = true;
            this.din1value.Width = 102;
            // 
            // din2value
            // 
            this.din2value.HeaderText = "DIN 2 Values";
            this.din2value.Name = "din2value";
            this.din2value.ReadOnly = true;
            this.din2value.Width = 102;
            // 
            // din3value
            // 
            this.din3value.HeaderText = "DIN 3 Values";
            this.din3value.Name = "din3value";
            this.din3value.ReadOnly = true;
            this.din3value.Width = 102;
            // 
            // din4value
            // 
            this.din4value.HeaderText = "DIN 4 Values";
            this.din4value.Name = "din4value";
            this.din4value.ReadOnly = true;
            this.din4value.Width = 102;
            // 
            // ain1value
            // 
            this.ain1value.HeaderText = "AIN 1 Values";
            this.ain1value.Name = "ain1value";
            this.ain1value.ReadOnly = true;
            this.ain1value.Width = 102;
            // 
            // ain2value
            // 
            this.ain2value.HeaderText = "AIN 2 Values";
            this.ain2value.Name = "ain2value";
            this.ain2value.ReadOnly = true;
            this.ain2value.Width = 102;
            // 
            // ain3value
            // 
            this.ain3value.HeaderText = "AIN 3 Values";
            this.ain3value.Name = "ain3value";
            this.ain3value.ReadOnly = true;
            this.ain3value.Width = 102;
            // 
            // ain4values
            // 
            this.ain4values.HeaderText = "AIN 4 Values";
            this.ain4values.Name = "ain4values";
            this.ain4values.ReadOnly = true;
            this.ain4values.Width = 102;
            // 
            // relaystate
            // 
            this.relaystate.HeaderText = "Relay Sate";
            this.relaystate.Name = "relaystate";
            this.relaystate.ReadOnly = true;
            this.relaystate.Width = 92;
            // 
            // inputvoltage
            // 
            this.inputvoltage.HeaderText = "Input Voltage";
            this.inputvoltage.Name = "inputvoltage";
            this.inputvoltage.ReadOnly = true;
            this.inputvoltage.Width = 105;
            // 
            // temp
            // 
            this.temp.HeaderText = "Temperature";
            this.temp.Name = "temp";
            this.temp.ReadOnly = true;
            this.temp.Width = 105;
            // 
            // MAXG
            // 
            this.MAXG.HeaderText = "MAXG";
            this.MAXG.Name = "MAXG";
            this.MAXG.ReadOnly = true;
            this.MAXG.Width = 66;
            // 
            // button_deleteDevicedatalog
            // 
            this.button_deleteDevicedatalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_deleteDevicedatalog.Image = global::MiviVio.Properties.Resources.delete;
            this.button_deleteDevicedatalog.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_deleteDevicedatalog.Location = new System.Drawing.Point(219, 100);
            this.button_deleteDevicedatalog.Name = "button_deleteDevicedatalog";
            this.button_deleteDevicedatalog.Size = new System.Drawing.Size(241, 48);
            this.button_deleteDevicedatalog.TabIndex = 17;
            this.button_deleteDevicedatalog.TabStop = false;
            this.button_deleteDevicedatalog.Text = "Delete Deivce Data Log";
            this.button_deleteDevicedatalog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_deleteDevicedatalog.UseVisualStyleBackColor = true;
            this.button_deleteDevicedatalog.Click += new System.EventHandler(this.button_deleteDevicedatalog_Click);
            // 
            // button_exportAllActiveDataLog
            // 
            this.button_exportAllActiveDataLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_exportAllActiveDataLog.Image = global::MiviVio.Properties.Resources.floppy_save;
            this.button_exportAllActiveDataLog.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_exportAllActiveDataLog.Location = new System.Drawing.Point(953, 107);
            this.button_exportAllActiveDataLog.Name = "button_exportAllActiveDataLog";
            this.button_exportAllActiveDataLog.Size = new System.Drawing.Size(277, 41);
            this.button_exportAllActiveDataLog.TabIndex = 12;
            this.button_exportAllActiveDataLog.TabStop = false;
            this.button_exportAllActiveDataLog.Text = "Export Manual Device Data Log";
            this.button_exportAllActiveDataLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_exportAllActiveDataLog.UseVisualStyleBackColor = true;
            this.button_exportAllActiveDataLog.Click += new System.EventHandler(this.button_exportAllActiveDataLog_Click);
            // 
            // button_add_device
            // 
            this.button_add_device.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_add_device.Image = global::MiviVio.Properties.Resources.Devicadd1;
            this.button_add_device.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_add_device.Location = new System.Drawing.Point(219, 55);
            this.button_add_device.Name = "button_add_device";
            this.button_add_device.Size = new System.Drawing.Size(241, 39);
            this.button_add_device.TabIndex = 10;
            this.button_add_device.TabStop = false;
            this.button_add_device.Text = "Add Device";
            this.button_add_device.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add_device.UseVisualStyleBackColor = true;
            this.button_add_device.Click += new System.EventHandler(this.button_add_device_Click);
            // 
            // discover_device_btn
            // 
            this.discover_device_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discover_device_btn.Image = global::MiviVio.Properties.Resources.small_refresh2;
            this.discover_device_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.discover_device_btn.Location = new System.Drawing.Point(953, 63);
            this.discover_device_btn.Name = "discover_device_btn";
            this.discover_device_btn.Size = new System.Drawing.Size(277, 41);
            this.discover_device_btn.TabIndex = 6;
            this.discover_device_btn.TabStop = false;
            this.discover_device_btn.Text = "Refresh Data";
            this.discover_device_btn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.discover_device_btn.UseVisualStyleBackColor = true;
            this.discover_device_btn.Click += new System.EventHandler(this.button3_Click);
            // 
            // DeviceListForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 533);
            this.Controls.Add(this.button_deleteDevicedatalog);
            this.Controls.Add(this.dataGridView_data_display);
            this.Controls.Add(this.button_exportAllActiveDataLog);
            this.Controls.Add(this.button_collect_data);
            this.Controls.Add(this.button_add_device);
            this.Controls.Add(this.lbl_device_search);
            this.Controls.Add(this.device_discover_progressBar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.discover_device_btn);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeviceListForm";
            this.Text = "Data Collector";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DeviceListForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.database1DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicedataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_data_display)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button discover_device_btn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar device_discover_progressBar;
        private System.Windows.Forms.Label lbl_device_search;
        private System.Windows.Forms.Button button_add_device;
        private System.Windows.Forms.Button button_collect_data;
        private Database1DataSet database1DataSet;
        private System.Windows.Forms.BindingSource devicedataBindingSource;
        private MiviVio.Database1DataSetTableAdapters.devicedataTableAdapter devicedataTableAdapter;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button button_exportAllActiveDataLog;
        private System.Windows.Forms.DataGridView dataGridView_data_display;
        private System.Windows.Forms.DataGridViewCheckBoxColumn select;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Server;
        private System.Windows.Forms.DataGridViewTextBoxColumn LogDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn macaddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter1hour;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter1state;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter2hours;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter2state;
        private System.Windows.Forms.DataGridViewTextBoxColumn din1value;
        private System.Windows.Forms.DataGridViewTextBoxColumn din2value;
        private System.Windows.Forms.DataGridViewTextBoxColumn din3value;
        private System.Windows.Forms.DataGridViewTextBoxColumn din4value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ain1value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ain2value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ain3value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ain4values;
        private System.Windows.Forms.DataGridViewTextBoxColumn relaystate;
        private System.Windows.Forms.DataGridViewTextBoxColumn inputvoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAXG;
        private System.Windows.Forms.Button button_deleteDevicedatalog;
    }
}

namespace MiviVio
{
    partial class DatadisplayForm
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl_datadisplayfrom = new System.Windows.Forms.Label();
            this.dataGridView_data_display = new System.Windows.Forms.DataGridView();
            this.IP_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.macaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter1hour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.meter2hours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input_Values = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.relaystate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inputvoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.data_update_btn = new System.Windows.Forms.Button();
            this.data_display_gpbox = new System.Windows.Forms.GroupBox();
            this.temp_chkbox = new System.Windows.Forms.CheckBox();
            this.inputvoltage_chkbox = new System.Windows.Forms.CheckBox();
            this.relay_state_chkbox = new System.Windows.Forms.CheckBox();
            this.ainvalues4_chkbox = new System.Windows.Forms.CheckBox();
            this.meter2hours_chkbox = new System.Windows.Forms.CheckBox();
            this.meter1hours_chkbox = new System.Windows.Forms.CheckBox();
            this.macaddres_chkbox = new System.Windows.Forms.CheckBox();
            this.tdm_chkbox = new System.Windows.Forms.CheckBox();
            this.servernm_chkbox = new System.Windows.Forms.CheckBox();
            this.ipaddress_chkbox = new System.Windows.Forms.CheckBox();
            this.label_data_display_updating = new System.Windows.Forms.Label();
            this.progressBar_data_display = new System.Windows.Forms.ProgressBar();
            this.button_export_to_CSV = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_data_display)).BeginInit();
            this.data_display_gpbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_datadisplayfrom
            // 
            this.lbl_datadisplayfrom.AutoSize = true;
            this.lbl_datadisplayfrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_datadisplayfrom.ForeColor = System.Drawing.Color.Gray;
            this.lbl_datadisplayfrom.Location = new System.Drawing.Point(598, 3);
            this.lbl_datadisplayfrom.Name = "lbl_datadisplayfrom";
            this.lbl_datadisplayfrom.Size = new System.Drawing.Size(181, 31);
            this.lbl_datadisplayfrom.TabIndex = 8;
            this.lbl_datadisplayfrom.Text = "Data Display";
            // 
            // dataGridView_data_display
            // 
            this.dataGridView_data_display.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dataGridView_data_display.AllowUserToAddRows = false;
            this.dataGridView_data_display.AllowUserToDeleteRows = false;
            this.dataGridView_data_display.AllowUserToOrderColumns = true;
            alternatingRowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_data_display.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridView_data_display.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dataGridView_data_display.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_data_display.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_data_display.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView_data_display.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_data_display.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView_data_display.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_data_display.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IP_Address,
            this.hostname,
            this.timedate,
            this.macaddress,
            this.meter1hour,
            this.meter2hours,
            this.Input_Values,
            this.relaystate,
            this.inputvoltage,
            this.portno});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_data_display.DefaultCellStyle = defaultCellStyle;
            this.dataGridView_data_display.Location = new System.Drawing.Point(26, 206);
            this.dataGridView_data_display.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView_data_display.Name = "dataGridView_data_display";
            this.dataGridView_data_display.ReadOnly = true;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_data_display.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView_data_display.RowHeadersVisible = false;
            this.dataGridView_data_display.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView_data_display.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_data_display.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_data_display.Size = new System.Drawing.Size(1226, 370);
            this.dataGridView_data_display.TabIndex = 9;
            // 
            // IP_Address
            // 
            this.IP_Address.HeaderText = "IP Address";
            this.IP_Address.Name = "IP_Address";
            this.IP_Address.ReadOnly = true;
            // 
            // hostname
            // 
            this.hostname.HeaderText = "Meter Name";
            this.hostname.Name = "hostname";
            this.hostname.ReadOnly = true;
            // 
            // timedate
            // 
            this.timedate.HeaderText = "Time & Date";
            this.timedate.Name = "timedate";
            this.timedate.ReadOnly = true;
            // 
            // macaddress
            // 
            this.macaddress.HeaderText = "MAC Address";
            this.macaddress.Name = "macaddress";
            this.macaddress.ReadOnly = true;
            // 
            // meter1hour
            // 
            this.meter1hour.HeaderText = "Meter 1 Hours";
            this.meter1hour.Name = "meter1hour";
            this.meter1hour.ReadOnly = true;
            // 
            // meter2hours
            // 
            this.meter2hours.HeaderText = "Meter 2 Hours";
            this.meter2hours.Name = "meter2hours";
            this.meter2hours.ReadOnly = true;
            // 
            // Input_Values
            // 
            this.Input_Values.HeaderText = "Inputs";
            this.Input_Values.Name = "Input_Values";
            this.Input_Values.ReadOnly = true;
            // 
            // relaystate
            // 
            this.relaystate.HeaderText = "Relays State";
            this.relaystate.Name = "relaystate";
            this.relaystate.ReadOnly = true;
            // 
            // inputvoltage
            // 
            this.inputvoltage.HeaderText = "Input Voltage & Temp.";
            this.inputvoltage.Name = "inputvoltage";
            this.inputvoltage.ReadOnly = true;
            // 
            // portno
            // 
            this.portno.HeaderText = "Port No.";
            this.portno.Name = "portno";
            this.portno.ReadOnly = true;
            // 
            // data_update_btn
            // 
            this.data_update_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.data_update_btn.Image = global::MiviVio.Properties.Resources.small_refresh2;
            this.data_update_btn.Location = new System.Drawing.Point(147, 52);
            this.data_update_btn.Name = "data_update_btn";
            this.data_update_btn.Size = new System.Drawing.Size(165, 39);
            this.data_update_btn.TabIndex = 10;
            this.data_update_btn.Text = "Refresh Data";
            this.data_update_btn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.data_update_btn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.data_update_btn.UseVisualStyleBackColor = true;
            this.data_update_btn.Click += new System.EventHandler(this.button3_Click);
            // 
            // data_display_gpbox
            // 
            this.data_display_gpbox.Controls.Add(this.temp_chkbox);
            this.data_display_gpbox.Controls.Add(this.inputvoltage_chkbox);
            this.data_display_gpbox.Controls.Add(this.relay_state_chkbox);
            this.data_display_gpbox.Controls.Add(this.ainvalues4_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter2hours_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter1hours_chkbox);
            this.data_display_gpbox.Controls.Add(this.macaddres_chkbox);
            this.data_display_gpbox.Controls.Add(this.tdm_chkbox);
            this.data_display_gpbox.Controls.Add(this.servernm_chkbox);
            this.data_display_gpbox.Controls.Add(this.ipaddress_chkbox);
            this.data_display_gpbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.data_display_gpbox.Location = new System.Drawing.Point(431, 52);
            this.data_display_gpbox.Name = "data_display_gpbox";
            this.data_display_gpbox.Size = new System.Drawing.Size(633, 79);
            this.data_display_gpbox.TabIndex = 11;
            this.data_display_gpbox.TabStop = false;
            this.data_display_gpbox.Text = "Display Options";
            // 
            // temp_chkbox
            // 
            this.temp_chkbox.AutoSize = true;
            this.temp_chkbox.Checked = true;
            this.temp_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.temp_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.temp_chkbox.ForeColor = System.Drawing.Color.Black;
            this.temp_chkbox.Location = new System.Drawing.Point(503, 56);
            this.temp_chkbox.Name = "temp_chkbox";
            this.temp_chkbox.Size = new System.Drawing.Size(85, 17);
            this.temp_chkbox.TabIndex = 30;
            this.temp_chkbox.Text = "Port Number";
            this.temp_chkbox.UseVisualStyleBackColor = true;
            this.temp_chkbox.CheckedChanged += new System.EventHandler(this.temp_chkbox_CheckedChanged);
            // 
            // inputvoltage_chkbox
            // 
            this.inputvoltage_chkbox.AutoSize = true;
            this.inputvoltage_chkbox.Checked = true;
            this.inputvoltage_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inputvoltage_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputvoltage_chkbox.ForeColor = System.Drawing.Color.Black;
            this.inputvoltage_chkbox.Location = new System.Drawing.Point(362, 56);
            this.inputvoltage_chkbox.Name = "inputvoltage_chkbox";
            this.inputvoltage_chkbox.Size = new System.Drawing.Size(127, 17);
            this.inputvoltage_chkbox.TabIndex = 29;
            this.inputvoltage_chkbox.Text = "Input Voltage / Temp";
            this.inputvoltage_chkbox.UseVisualStyleBackColor = true;
            this.inputvoltage_chkbox.CheckedChanged += new System.EventHandler(this.inputvoltage_chkbox_CheckedChanged);
            // 
            // relay_state_chkbox
            // 
            this.relay_state_chkbox.AutoSize = true;
            this.relay_state_chkbox.Checked = true;
            this.relay_state_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.relay_state_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.relay_state_chkbox.ForeColor = System.Drawing.Color.Black;
            this.relay_state_chkbox.Location = new System.Drawing.Point(236, 56);
            this.relay_state_chkbox.Name = "relay_state_chkbox";
            this.relay_state_chkbox.Size = new System.Drawing.Size(81, 17);
            this.relay_state_chkbox.TabIndex = 28;
            this.relay_state_chkbox.Text = "Relay State";
            this.relay_state_chkbox.UseVisualStyleBackColor = true;
            this.relay_state_chkbox.CheckedChanged += new System.EventHandler(this.relay_state_chkbox_CheckedChanged);
            // 
            // ainvalues4_chkbox
            // 
            this.ainvalues4_chkbox.AutoSize = true;
            this.ainvalues4_chkbox.Checked = true;
            this.ainvalues4_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ainvalues4_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ainvalues4_chkbox.ForeColor = System.Drawing.Color.Black;
            this.ainvalues4_chkbox.Location = new System.Drawing.Point(121, 56);
            this.ainvalues4_chkbox.Name = "ainvalues4_chkbox";
            this.ainvalues4_chkbox.Size = new System.Drawing.Size(55, 17);
            this.ainvalues4_chkbox.TabIndex = 27;
            this.ainvalues4_chkbox.Text = "Inputs";
            this.ainvalues4_chkbox.UseVisualStyleBackColor = true;
            this.ainvalues4_chkbox.CheckedChanged += new System.EventHandler(this.ainvalues4_chkbox_CheckedChanged);
            // 
            // meter2hours_chkbox
            // 
            this.meter2hours_chkbox.AutoSize = true;
            this.meter2hours_chkbox.Checked = true;
            this.meter2hours_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.meter2hours_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meter2hours_chkbox.ForeColor = System.Drawing.Color.Black;
            this.meter2hours_chkbox.Location = new System.Drawing.Point(6, 56);
            this.meter2hours_chkbox.Name = "meter2hours_chkbox";
            this.meter2hours_chkbox.Size = new System.Drawing.Size(93, 17);
            this.meter2hours_chkbox.TabIndex = 18;
            this.meter2hours_chkbox.Text = "Meter 2 Hours";
            this.meter2hours_chkbox.UseVisualStyleBackColor = true;
            this.meter2hours_chkbox.CheckedChanged += new System.EventHandler(this.meter2hours_chkbox_CheckedChanged);
            // 
            // meter1hours_chkbox
            // 
            this.meter1hours_chkbox.AutoSize = true;
            this.meter1hours_chkbox.Checked = true;
            this.meter1hours_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.meter1hours_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meter1hours_chkbox.ForeColor = System.Drawing.Color.Black;
            this.meter1hours_chkbox.Location = new System.Drawing.Point(503, 22);
            this.meter1hours_chkbox.Name = "meter1hours_chkbox";
            this.meter1hours_chkbox.Size = new System.Drawing.Size(93, 17);
            this.meter1hours_chkbox.TabIndex = 16;
            this.meter1hours_chkbox.Text = "Meter 1 Hours";
            this.meter1hours_chkbox.UseVisualStyleBackColor = true;
            this.meter1hours_chkbox.CheckedChanged += new System.EventHandler(this.meter1hours_chkbox_CheckedChanged);
            // 
            // macaddres_chkbox
            // 
            this.macaddres_chkbox.AutoSize = true;
            this.macaddres_chkbox.Checked = true;
            this.macaddres_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.macaddres_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.macaddres_chkbox.ForeColor = System.Drawing.Color.Black;
            this.macaddres_chkbox.Location = new System.Drawing.Point(362, 22);
            this.macaddres_chkbox.Name = "macaddres_chkbox";
            this.macaddres_chkbox.Size = new System.Drawing.Size(90, 17);
            this.macaddres_chkbox.TabIndex = 15;
            this.macaddres_chkbox.Text = "MAC Address";
            this.macaddres_chkbox.UseVisualStyleBackColor = true;
            this.macaddres_chkbox.CheckedChanged += new System.EventHandler(this.macaddres_chkbox_CheckedChanged);
            // 
            // tdm_chkbox
            // 
            this.tdm_chkbox.AutoSize = true;
            this.tdm_chkbox.Checked = true;
            this.tdm_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tdm_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tdm_chkbox.ForeColor = System.Drawing.Color.Black;
            this.tdm_chkbox.Location = new System.Drawing.Point(236, 22);
            this.tdm_chkbox.Name = "tdm_chkbox";
            this.tdm_chkbox.Size = new System.Drawing.Size(96, 17);
            this.tdm_chkbox.TabIndex = 14;
            this.tdm_chkbox.Text = "Time and Date";
            this.tdm_chkbox.UseVisualStyleBackColor = true;
            this.tdm_chkbox.CheckedChanged += new System.EventHandler(this.tdm_chkbox_CheckedChanged);
            // 
            // servernm_chkbox
            // 
            this.servernm_chkbox.AutoSize = true;
            this.servernm_chkbox.Checked = true;
            this.servernm_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.servernm_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.servernm_chkbox.ForeColor = System.Drawing.Color.Black;
            this.servernm_chkbox.Location = new System.Drawing.Point(121, 22);
            this.servernm_chkbox.Name = "servernm_chkbox";
            this.servernm_chkbox.Size = new System.Drawing.Size(84, 17);
            this.servernm_chkbox.TabIndex = 13;
            this.servernm_chkbox.Text = "Meter Name";
            this.servernm_chkbox.UseVisualStyleBackColor = true;
            this.servernm_chkbox.CheckedChanged += new System.EventHandler(this.servernm_chkbox_CheckedChanged);
            // 
            // ipaddress_chkbox
            // 
            this.ipaddress_chkbox.AutoSize = true;
            this.ipaddress_chkbox.Checked = true;
            this.ipaddress_chkbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ipaddress_chkbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ipaddress_chkbox.ForeColor = System.Drawing.Color.Black;
            this.ipaddress_chkbox.Location = new System.Drawing.Point(6, 22);
            this.ipaddress_chkbox.Name = "ipaddress_chkbox";
            this.ipaddress_chkbox.Size = new System.Drawing.Size(77, 17);
            this.ipaddress_chkbox.TabIndex = 12;
            this.ipaddress_chkbox.Text = "IP Address";
            this.ipaddress_chkbox.UseVisualStyleBackColor = true;
            this.ipaddress_chkbox.CheckedChanged += new System.EventHandler(this.ipaddress_chkbox_CheckedChanged);
            // 
            // label_data_display_updating
            // 
            this.label_data_display_updating.AutoSize = true;
            this.label_data_display_updating.Location = new System.Drawing.Point(644, 164);
            this.label_data_display_updating.Name = "label_data_display_updating";
            this.label_data_display_updating.Size = new System.Drawing.Size(59, 13);
            this.label_data_display_updating.TabIndex = 12;
            this.label_data_display_updating.Text = "Updating...";
            this.label_data_display_updating.Visible = false;
            // 
            // progressBar_data_display
            // 
            this.progressBar_data_display.Location = new System.Drawing.Point(604, 180);
            this.progressBar_data_display.Name = "progressBar_data_display";
            this.progressBar_data_display.Size = new System.Drawing.Size(144, 23);
            this.progressBar_data_display.TabIndex = 13;
            this.progressBar_data_display.Visible = false;
            // 
            // button_export_to_CSV
            // 
            this.button_export_to_CSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_export_to_CSV.Location = new System.Drawing.Point(147, 97);
            this.button_export_to_CSV.Name = "button_export_to_CSV";
            this.button_export_to_CSV.Size = new System.Drawing.Size(165, 39);
            this.button_export_to_CSV.TabIndex = 14;
            this.button_export_to_CSV.Text = "Export to CSV";
            this.button_export_to_CSV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_export_to_CSV.UseVisualStyleBackColor = true;
            this.button_export_to_CSV.Click += new System.EventHandler(this.button_export_to_CSV_Click);
            // 
            // DatadisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1295, 624);
            this.Controls.Add(this.button_export_to_CSV);
            this.Controls.Add(this.progressBar_data_display);
            this.Controls.Add(this.label_data_display_updating);
            this.Controls.Add(this.data_display_gpbox);
            this.Controls.Add(this.data_update_btn);
            this.Controls.Add(this.dataGridView_data_display);
            this.Controls.Add(this.lbl_datadisplayfrom);
            this.Name = "DatadisplayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form3";
            this.Load += new System.EventHandler(this.DatadisplayForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_data_display)).EndInit();
            this.data_display_gpbox.ResumeLayout(false);
            this.data_display_gpbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_datadisplayfrom;
        private System.Windows.Forms.DataGridView dataGridView_data_display;
        private System.Windows.Forms.Button data_update_btn;
        private System.Windows.Forms.GroupBox data_display_gpbox;
        private System.Windows.Forms.CheckBox tdm_chkbox;
        private System.Windows.Forms.CheckBox servernm_chkbox;
        private System.Windows.Forms.CheckBox ipaddress_chkbox;
        private System.Windows.Forms.CheckBox meter1hours_chkbox;
        private System.Windows.Forms.CheckBox macaddres_chkbox;
        private System.Windows.Forms.CheckBox meter2hours_chkbox;
        private System.Windows.Forms.CheckBox inputvoltage_chkbox;
        private System.Windows.Forms.CheckBox relay_state_chkbox;
        private System.Windows.Forms.CheckBox temp_chkbox;
        private System.Windows.Forms.Label label_data_display_updating;
        private System.Windows.Forms.ProgressBar progressBar_data_display;
        private System.Windows.Forms.CheckBox ainvalues4_chkbox;
        private System.Windows.Forms.Button button_export_to_CSV;
        private System.Windows.Forms.DataGridViewTextBoxColumn IP_Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn hostname;
        private System.Windows.Forms.DataGridViewTextBoxColumn timedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn macaddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter1hour;
        private System.Windows.Forms.DataGridViewTextBoxColumn meter2hours;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input_Values;
        private System.Windows.Forms.DataGridViewTextBoxColumn relaystate;
        private System.Windows.Forms.DataGridViewTextBoxColumn inputvoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn portno;
    }
}

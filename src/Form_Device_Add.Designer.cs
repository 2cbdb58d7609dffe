namespace MiviVio
{
    partial class Form_Device_Add
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Device_Add));
            this.comboBox_Device_Drop = new System.Windows.Forms.ComboBox();
            this.label_device_type = new System.Windows.Forms.Label();
            this.data_update_btn = new System.Windows.Forms.Button();
            this.lbl_add_device = new System.Windows.Forms.Label();
            this.textBox_Device_Name = new System.Windows.Forms.TextBox();
            this.label_device_name = new System.Windows.Forms.Label();
            this.textBox_passwd = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.textBox_user_name = new System.Windows.Forms.TextBox();
            this.label_user_name = new System.Windows.Forms.Label();
            this.textBox_port_number = new System.Windows.Forms.TextBox();
            this.label_port_number = new System.Windows.Forms.Label();
            this.textBox_ipaddress = new System.Windows.Forms.TextBox();
            this.label_ip_address = new System.Windows.Forms.Label();
            this.textBox_MQTT_topic = new System.Windows.Forms.TextBox();
            this.label_mqtttopic = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_Device_Drop
            // 
            this.comboBox_Device_Drop.AllowDrop = true;
            this.comboBox_Device_Drop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Device_Drop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_Device_Drop.FormattingEnabled = true;
            this.comboBox_Device_Drop.Items.AddRange(new object[] {
            "Network Hourmeter",
            "Wifi Hourmeter",
            "MQTT Wifi Hourmeter"});
            this.comboBox_Device_Drop.Location = new System.Drawing.Point(268, 92);
            this.comboBox_Device_Drop.Name = "comboBox_Device_Drop";
            this.comboBox_Device_Drop.Size = new System.Drawing.Size(265, 28);
            this.comboBox_Device_Drop.TabIndex = 39;
            this.comboBox_Device_Drop.Text = "Select Device Type";
            this.comboBox_Device_Drop.SelectedIndexChanged += new System.EventHandler(this.comboBox_Device_Drop_SelectedIndexChanged);
            // 
            // label_device_type
            // 
            this.label_device_type.AutoSize = true;
            this.label_device_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_device_type.Location = new System.Drawing.Point(113, 98);
            this.label_device_type.Name = "label_device_type";
            this.label_device_type.Size = new System.Drawing.Size(140, 17);
            this.label_device_type.TabIndex = 38;
            this.label_device_type.Text = "Connection Type :";
            // 
            // data_update_btn
            // 
            this.data_update_btn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.data_update_btn.Image = global::MiviVio.Properties.Resources.savedata1;
            this.data_update_btn.Location = new System.Drawing.Point(268, 359);
            this.data_update_btn.Name = "data_update_btn";
            this.data_update_btn.Size = new System.Drawing.Size(109, 38);
            this.data_update_btn.TabIndex = 37;
            this.data_update_btn.Text = "Save";
            this.data_update_btn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.data_update_btn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.data_update_btn.UseVisualStyleBackColor = true;
            this.data_update_btn.Click += new System.EventHandler(this.data_save_btn_Click);
            // 
            // lbl_add_device
            // 
            this.lbl_add_device.AutoSize = true;
            this.lbl_add_device.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_add_device.ForeColor = System.Drawing.Color.Gray;
            this.lbl_add_device.Location = new System.Drawing.Point(209, 9);
            this.lbl_add_device.Name = "lbl_add_device";
            this.lbl_add_device.Size = new System.Drawing.Size(335, 31);
            this.lbl_add_device.TabIndex = 36;
            this.lbl_add_device.Text = "Add Manual Device Data";
            // 
            // textBox_Device_Name
            // 
            this.textBox_Device_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_Device_Name.Location = new System.Drawing.Point(268, 132);
            this.textBox_Device_Name.Name = "textBox_Device_Name";
            this.textBox_Device_Name.Size = new System.Drawing.Size(265, 26);
            this.textBox_Device_Name.TabIndex = 35;
            // 
            // label_device_name
            // 
            this.label_device_name.AutoSize = true;
            this.label_device_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_device_name.Location = new System.Drawing.Point(139, 138);
            this.label_device_name.Name = "label_device_name";
            this.label_device_name.Size = new System.Drawing.Size(113, 17);
            this.label_device_name.TabIndex = 34;
            this.label_device_name.Text = "Device Name :";
            // 
            // textBox_passwd
            // 
            this.textBox_passwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_passwd.Location = new System.Drawing.Point(268, 301);
            this.textBox_passwd.Name = "textBox_passwd";
            this.textBox_passwd.PasswordChar = '*';
            this.textBox_passwd.Size = new System.Drawing.Size(265, 26);
            this.textBox_passwd.TabIndex = 33;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_password.Location = new System.Drawing.Point(155, 307);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(92, 17);
            this.label_password.TabIndex = 32;
            this.label_password.Text = "Password : ";
            // 
            // textBox_user_name
            // 
            this.textBox_user_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_user_name.Location = new System.Drawing.Point(268, 263);
            this.textBox_user_name.Name = "textBox_user_name";
            this.textBox_user_name.Size = new System.Drawing.Size(265, 26);
            this.textBox_user_name.TabIndex = 31;
            // 
            // label_user_name
            // 
            this.label_user_name.AutoSize = true;
            this.label_user_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_user_name.Location = new System.Drawing.Point(147, 269);
            this.label_user_name.Name = "label_user_name";
            this.label_user_name.Size = new System.Drawing.Size(103, 17);
            this.label_user_name.TabIndex = 30;
            this.label_user_name.Text = "User Name : ";
            // 
            // textBox_port_number
            // 
            this.textBox_port_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_port_number.Location = new System.Drawing.Point(268, 221);
            this.textBox_port_number.Name = "textBox_port_number";
            this.textBox_port_number.Size = new System.Drawing.Size(265, 26);
            this.textBox_port_number.TabIndex = 29;
            // 
            // label_port_number
            // 
            this.label_port_number.AutoSize = true;
            this.label_port_number.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_port_number.Location = new System.Drawing.Point(139, 227);
            this.label_port_number.Name = "label_port_number";
            this.label_port_number.Size = new System.Drawing.Size(114, 17);
            this.label_port_number.TabIndex = 28;
            this.label_port_number.Text = "Port Number : ";
            // 
            // textBox_ipaddress
            // 
            this.textBox_ipaddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ipaddress.Location = new System.Drawing.Point(268, 177);
            this.textBox_ipaddress.Name = "textBox_ipaddress";
            this.textBox_ipaddress.Size = new System.Drawing.Size(265, 26);
            this.textBox_ipaddress.TabIndex = 27;
            // 
            // label_ip_address
            // 
            this.label_ip_address.AutoSize = true;
            this.label_ip_address.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ip_address.Location = new System.Drawing.Point(68, 177);
            this.label_ip_address.Name = "label_ip_address";
            this.label_ip_address.Size = new System.Drawing.Size(165, 17);
            this.label_ip_address.TabIndex = 26;
            this.label_ip_address.Text = "Address / Web URL : ";
            // 
            // textBox_MQTT_topic
            // 
            this.textBox_MQTT_topic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_MQTT_topic.Location = new System.Drawing.Point(268, 263);
            this.textBox_MQTT_topic.Name = "textBox_MQTT_topic";
            this.textBox_MQTT_topic.Size = new System.Drawing.Size(265, 26);
            this.textBox_MQTT_topic.TabIndex = 42;
            this.textBox_MQTT_topic.Visible = false;
            // 
            // label_mqtttopic
            // 
            this.label_mqtttopic.AutoSize = true;
            this.label_mqtttopic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_mqtttopic.Location = new System.Drawing.Point(149, 269);
            this.label_mqtttopic.Name = "label_mqtttopic";
            this.label_mqtttopic.Size = new System.Drawing.Size(107, 17);
            this.label_mqtttopic.TabIndex = 41;
            this.label_mqtttopic.Text = "MQTT Topic :";
            this.label_mqtttopic.Visible = false;
            // 
            // Form_Device_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 443);
            this.Controls.Add(this.textBox_MQTT_topic);
            this.Controls.Add(this.label_mqtttopic);
            this.Controls.Add(this.comboBox_Device_Drop);
            this.Controls.Add(this.label_device_type);
            this.Controls.Add(this.data_update_btn);
            this.Controls.Add(this.lbl_add_device);
            this.Controls.Add(this.textBox_Device_Name);
            this.Controls.Add(this.label_device_name);
            this.Controls.Add(this.textBox_passwd);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.textBox_user_name);
            this.Controls.Add(this.label_user_name);
            this.Controls.Add(this.textBox_port_number);
            this.Controls.Add(this.label_port_number);
            this.Controls.Add(this.textBox_ipaddress);
            this.Controls.Add(this.label_ip_address);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Device_Add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device Data Add";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Device_Drop;
        private System.Windows.Forms.Label label_device_type;
        private System.Windows.Forms.Button data_update_btn;
        private System.Windows.Forms.Label lbl_add_device;
        private System.Windows.Forms.TextBox textBox_Device_Name;
        private System.Windows.Forms.Label label_device_name;
        private System.Windows.Forms.TextBox textBox_passwd;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.TextBox textBox_user_name;
        private System.Windows.Forms.Label label_user_name;
        private System.Windows.Forms.TextBox textBox_port_number;
        private System.Windows.Forms.Label label_port_number;
        private System.Windows.Forms.TextBox textBox_ipaddress;
        private System.Windows.Forms.Label label_ip_address;
        private System.Windows.Forms.TextBox textBox_MQTT_topic;
        private System.Windows.Forms.Label label_mqtttopic;
    }
}

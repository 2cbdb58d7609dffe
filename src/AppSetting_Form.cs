/*
 * A Windows Forms settings screen that reads and writes four application settings, each kept as
 * the row with id '1' in its own SQL table: the date-time format, manual or automatic device data
 * acquisition, CSV auto-save Yes/No, and an update interval in minutes. On Load, four loader
 * methods each read their row and set the matching control. Setting a control fires its change
 * handler, which reads the stored value again and calls a stored procedure only when the control's
 * value differs from it, so loading never writes back what is already stored. All methods share
 * one connection and one command field, opening and closing the connection around each query, so a
 * method must close the connection before anything it triggers opens it again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace MiviVio
{
    public class AppSetting_Form : Form
    {
        /// <summary>
        /// Shared by every query method and replaced with a new command each time; only
        /// button_freqnsave_Click builds its own command.
        /// </summary>
        SqlCommand com;
        /// <summary>
        /// One connection for the whole form, built from the application's settings; each method
        /// opens and closes it, and opening it while it is already open throws, so every Open must
        /// be paired with a Close before the next Open.
        /// </summary>
        SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
        private Label lbl_appsettings;
        private GroupBox dtm_groupBox;
        private GroupBox setactive_passive_grpbox;
        private RadioButton passivedevice_data_radio;
        private RadioButton device_datatype_actively_radio;
        private GroupBox groupBox2;
        private TextBox textBox_freqninterval;
        private Label lbl_update;
        private GroupBox groupBox_dataSaveAutomatically;
        private RadioButton radioButton_noNeedautoSave;
        private RadioButton radioButton_dataSaveAutoYes;
        private ComboBox comboBox_timeformat;
        private Button button_freqnsave;
        private System.ComponentModel.IContainer components = null;

        public AppSetting_Form()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Shows a DeviceListForm alongside this form; this form stays visible.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DeviceListForm show = new DeviceListForm();
            show.Show();
        }

        /// <summary>
        /// Hides this form and shows a fresh settings form; when that new form closes, the delegate
        /// closes this hidden instance too, so it does not stay alive unseen.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.Hide();
            AppSetting_Form show = new AppSetting_Form();
            show.Closed += delegate (object s, EventArgs args) { this.Close(); };
            show.Show();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            DatadisplayForm show = new DatadisplayForm();
            show.Show();
        }
        

        /// <summary>
        /// Runs when this button becomes checked and also when it becomes unchecked; the unchecked
        /// case does nothing because the test below requires Checked. If the table holds several
        /// rows with id '1', the last row read decides check_device_op.
        /// </summary>
        private void device_datatype_actively_radio_CheckedChanged(object sender, EventArgs e)
        {
            string check_device_op = "";

            //check last app terminate device type 
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from data_collect_active_passive where id='1' ";
            con.Open();
            SqlDataReader sdr = com.ExecuteReader();
            if (sdr.HasRows)
            {
                // check either text found in table
                while (sdr.Read())
                {
                    // get display type from table in database
                    check_device_op = sdr["device_displaytype"].ToString();
                }
            }
            con.Close();

            // The button's Text "Manually" is the value stored, so it must match this literal and
            // the one in device_datadisplayoption. Example: stored "Automatically" and the user
            // picks Manually, so both tests pass and the procedure writes "Manually"; when the
            // loader checks this button because "Manually" is already stored, nothing is written.
            if (device_datatype_actively_radio.Checked && check_device_op != "Manually")
            {
                string device_datatype_actively_radio_val = device_datatype_actively_radio.Text;
                com = new SqlCommand("sp_DataDisplayActiveOrPassive", con);
                com.Connection = con;
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.AddWithValue("@id", "1");
                com.Parameters.AddWithValue("@device_displaytype", device_datatype_actively_radio_val);
                DateTime date = DateTime.Now;
                com.Parameters.AddWithValue("@updated_at", date);
                con.Open();
                // n is the count ExecuteNonQuery reports; only zero suppresses the message.
                int n = com.ExecuteNonQuery();
                con.Close();
                if (n != 0)
                {
                    MessageBox.Show("Device data has set manual successfully.");
                }
            }

        }

        /// <summary>
        /// Mirror of the Manually handler: writes the Text "Automatically" through the same
        /// procedure, and only when this button is checked and the stored value is not already
        /// "Automatically".
        /// </summary>
        private void passivedevice_data_radio_CheckedChanged(object sender, EventArgs e)
        {
            string check_device_op = "";
            //check last app terminate device type 
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from data_collect_active_passive where id='1' ";
            con.Open();
            SqlDataReader sdr = com.ExecuteReader();
            if (sdr.HasRows)
            {
                // check either text found in table
                while (sdr.Read())
                {
                    // get display type from table in database
                    check_device_op = sdr["device_displaytype"].ToString();
                }
            }
            con.Close();
            if (passivedevice_data_radio.Checked && check_device_op != "Automatically")
            {
                string passivedevice_data_radio_val = passivedevice_data_radio.Text;
                com = new SqlCommand("sp_DataDisplayActiveOrPassive", con);
                com.Connection = con;
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.AddWithValue("@id", "1");
                com.Parameters.AddWithValue("@device_displaytype", passivedevice_data_radio_val);
                DateTime date = DateTime.Now;
                com.Parameters.AddWithValue("@updated_at", date);
                con.Open();
                int n = com.ExecuteNonQuery();
                con.Close();
                if (n != 0)
                {
                    MessageBox.Show("Device data has set automatic successfully.");
                }
            }

        }

        /// <summary>
        /// Each loader opens and closes the connection in turn; the control changes they make fire
        /// handlers that open it again, which works only because each loader has closed it first.
        /// </summary>
        private void AppSetting_Form_Load(object sender, EventArgs e)
        {
            datetime_setting();
            device_datadisplayoption();

            SetAutoSaveCSV();
            frequency_interval();

        }

        /// <summary>
        /// Puts freqn_time from row id '1' into the text box as text; with no row the box is set to
        /// empty.
        /// </summary>
        private void frequency_interval()
        {
            try
            {
                string freqn = "";
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from frequency_time where id='1' ";
                con.Open();
                SqlDataReader sdr = com.ExecuteReader();
                if (sdr.HasRows)
                {
                    // check either text found in table
                    while (sdr.Read())
                    {
                        // get frequency interval from table in database
                        freqn = sdr["freqn_time"].ToString();
                    }
                    // The finally block closes again; closing an already closed SqlConnection does
                    // not throw.
                    con.Close();
                }
                textBox_freqninterval.Text = freqn;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Selects the stored dtm_type in the combo box. A value matching none of the seven items
        /// leaves the placeholder text "Select Date Time Format", and so does an empty value when
        /// no row exists.
        /// </summary>
        private void datetime_setting()
        {

            try
            {
                string dtm = "";
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from dtm_setting where id='1' ";
                con.Open();
                SqlDataReader sdr = com.ExecuteReader();
                if (sdr.HasRows)
                {
                    // check either text found in table
                    while (sdr.Read())
                    {
                        // get date time format from table in database
                        dtm = sdr["dtm_type"].ToString();
                    }
                    // Closed before the combo box is set, because setting its Text to a list item
                    // can raise SelectedIndexChanged, whose handler opens this same connection.
                    con.Close();
                }
                // Each literal must equal an entry in the Items list in InitializeComponent
                // character for character, including the double spaces in the later formats, or
                // the stored format is not shown.
                if (dtm == "MM/dd/yyyy hh:mm:ss tt (Ex: 05/29/2015 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;

                }
                if (dtm == "dd/MM/yyyy hh:mm:ss tt (Ex: 29/05/2015 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }
                if (dtm == "yyyy/MM/dd hh:mm:ss tt (Ex: 2015/05/29 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }
                if (dtm == "dddd, dd MMMM yyyy hh:mm:ss tt (Ex: Friday, 29 May 2015 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }
                if (dtm == "dddd,MMMM  dd  yyyy hh:mm:ss tt (Ex: Friday, May 29 2015 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }
                if (dtm == "dddd, yyyy MMMM  dd hh:mm:ss tt (Ex: Friday, 2015 May 29  05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }
                if (dtm == "dddd, yyyy dd MMMM hh:mm:ss tt (Ex: Friday, 2015  29 May 05:50 AM)")
                {
                    comboBox_timeformat.Text = dtm;
                }

            }
            finally
            {
                con.Close();
            }

        }
        /// <summary>
        /// Maps the stored device_displaytype to a radio button: "Manually" checks
        /// device_datatype_actively_radio and "Automatically" checks passivedevice_data_radio; any
        /// other value leaves both as they are.
        /// </summary>
        private void device_datadisplayoption()
        {
            try
            {
                string device_datadisplayoption_text = "";
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from data_collect_active_passive where id='1' ";
                con.Open();
                SqlDataReader sdr = com.ExecuteReader();
                if (sdr.HasRows)
                {
                    // check either text found in table
                    while (sdr.Read())
                    {
                        // get display type from table in database
                        device_datadisplayoption_text = sdr["device_displaytype"].ToString();
                    }
                    // Closed before Checked is set, because that fires the CheckedChanged handler,
                    // which opens this connection.
                    con.Close();
                }
                if (device_datadisplayoption_text == "Manually")
                {
                    device_datatype_actively_radio.Checked = true;
                }
                if (device_datadisplayoption_text == "Automatically")
                {
                    passivedevice_data_radio.Checked = true;
                }

            }
            finally
            {
                con.Close();
            }

        }



        /// <summary>
        /// Maps is_autosave "Yes" or "No" to the matching radio button; any other value, or no row,
        /// leaves both unchecked.
        /// </summary>
        private void SetAutoSaveCSV()
        {
            try
            {
                string is_AutoSave = "";
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from set_csvautologsave where id='1' ";
                con.Open();
                SqlDataReader sdr = com.ExecuteReader();
                if (sdr.HasRows)
                {
                    // check either text found in table
                    while (sdr.Read())
                    {
                        // get is_autosave from table in database
                        is_AutoSave = sdr["is_autosave"].ToString();
                    }
                    // Closed before a radio button is checked, for the same reason as in
                    // device_datadisplayoption.
                    con.Close();
                }
                if (is_AutoSave == "Yes")
                {
                    radioButton_dataSaveAutoYes.Checked = true;
                }
                if (is_AutoSave == "No")
                {
                    radioButton_noNeedautoSave.Checked = true;
                }

            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Writes the button's Text "Yes" through sp_setCSVisautoSave only when the button is
        /// checked and the stored is_autosave is not already "Yes"; when the button is unchecked,
        /// it writes nothing.
        /// </summary>
        private void radioButton_dataSaveAutoYes_CheckedChanged(object sender, EventArgs e)
        {
            string check_autosave = "";

            //check autosave from table
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from set_csvautologsave where id='1' ";
            con.Open();

            SqlDataReader sdr = com.ExecuteReader();
            if (sdr.HasRows)
            {
                // check either text found in table
                while (sdr.Read())
                {
                    // get is autosave from table in database
                    check_autosave = sdr["is_autosave"].ToString();
                }
            }
            con.Close();
            // Checking Yes unchecks No, and No's handler then sees Checked false and writes
            // nothing, so one click causes at most one write.
            if (radioButton_dataSaveAutoYes.Checked && check_autosave != "Yes")
            {
                string dataset = radioButton_dataSaveAutoYes.Text;
                com = new SqlCommand("sp_setCSVisautoSave", con);
                com.Connection = con;
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.AddWithValue("@id", "1");
                com.Parameters.AddWithValue("@is_autosave", dataset);
                DateTime date = DateTime.Now;
                com.Parameters.AddWithValue("@updated_at", date);
                con.Open();
                int n = com.ExecuteNonQuery();
                con.Close();
                if (n != 0)
                {
                    MessageBox.Show("Updated successfully.");
                }
            }

        }

        /// <summary>
        /// Mirror of the Yes handler, writing the Text "No" when it differs from the stored value.
        /// </summary>
        private void radioButton_noNeedautoSave_CheckedChanged(object sender, EventArgs e)
        {
            string check_autosave = "";

            //check autosave from table
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from set_csvautologsave where id='1' ";
            con.Open();

            SqlDataReader sdr = com.ExecuteReader();
            if (sdr.HasRows)
            {
                // check either text found in table
                while (sdr.Read())
                {
                    // get is autosave from table in database
                    check_autosave = sdr["is_autosave"].ToString();
                }
            }
            con.Close();
            if (radioButton_noNeedautoSave.Checked && check_autosave != "No")
            {
                string dataset = radioButton_noNeedautoSave.Text;
                com = new SqlCommand("sp_setCSVisautoSave", con);
                com.Connection = con;
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.AddWithValue("@id", "1");
                com.Parameters.AddWithValue("@is_autosave", dataset);
                DateTime date = DateTime.Now;
                com.Parameters.AddWithValue("@updated_at", date);
                con.Open();
                int n = com.ExecuteNonQuery();
                con.Close();
                if (n != 0)
                {
                    MessageBox.Show("Updated successfully.");
                }
            }
        }

        /// <summary>
        /// Runs when the user picks a format and also when datetime_setting selects one on load.
        /// </summary>
        private void comboBox_timeformat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // get current selected combobox text
            string combobox_selectedval = comboBox_timeformat.Text;
            string check_timestamp = "";

            //check dtm from table
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from dtm_setting where id='1' ";
            con.Open();
            SqlDataReader sdr = com.ExecuteReader();
            if (sdr.HasRows)
            {
                // check either text found in table
                while (sdr.Read())
                {
                    // get date time format from table in database
                    check_timestamp = sdr["dtm_type"].ToString();
                }
            }
            con.Close();
            // Skips an empty selection and a format equal to the stored one; the second test stops
            // the load-time selection from writing. Example: stored "dd/MM/yyyy ..." and the user
            // picks the first item, so the strings differ and sp_dtm_update stores the full item
            // text, including its example part.
            if (combobox_selectedval != "" && combobox_selectedval != check_timestamp)
            {
                com = new SqlCommand("sp_dtm_update", con);
                com.Connection = con;
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.AddWithValue("@id", "1");
                com.Parameters.AddWithValue("@dtm_type", combobox_selectedval);
                DateTime date = DateTime.Now;
                com.Parameters.AddWithValue("@updated_at", date);
                con.Open();
                int n = com.ExecuteNonQuery();
                con.Close();
                if (n != 0)
                {
                    MessageBox.Show("Date Time Format Saved Successfully.");
                }
            }




        }

        /// <summary>
        /// Saves the interval text as typed; the only check made here is for an empty box, which
        /// shows a prompt and returns focus to the box.
        /// </summary>
        private void button_freqnsave_Click(object sender, EventArgs e)
        {
            string frequntexttxt = textBox_freqninterval.Text;
            // Same row id '1' that frequency_interval reads back on load.
            string frequnid_text = "1";
            if (frequntexttxt == "")
            {
                MessageBox.Show("Enter Frequency Interval in minutes");
                textBox_freqninterval.Focus();
            }
            else
            {
                try
                {
                    SqlCommand cmd1 = new SqlCommand("sp_updateFreqnInterv", con);
                    cmd1.CommandType = CommandType.StoredProcedure;


                    cmd1.Parameters.AddWithValue("@id", frequnid_text);
                    cmd1.Parameters.AddWithValue("@freqn_time", frequntexttxt);

                    DateTime date = DateTime.Now;

                    cmd1.Parameters.AddWithValue("@updated_at", date);

                    // An exception from Open or ExecuteNonQuery skips the Close below, so the
                    // catch closes the connection itself so that later queries can open it.
                    con.Open();
                    int n = cmd1.ExecuteNonQuery();
                    con.Close();
                    if (n != 0)
                    {

                        MessageBox.Show("Data updated Successfully.");
                    }
                }
                catch
                {
                    con.Close();
                    MessageBox.Show("Enter Valid Data");
                }

            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. Because CheckedChanged,
        /// SelectedIndexChanged and Load are attached here, the loaders' control changes reach the
        /// handlers above. The combo box Items list is the set of strings datetime_setting compares
        /// against.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppSetting_Form));
            lbl_appsettings = new Label();
            dtm_groupBox = new GroupBox();
            comboBox_timeformat = new ComboBox();
            setactive_passive_grpbox = new GroupBox();
            passivedevice_data_radio = new RadioButton();
            device_datatype_actively_radio = new RadioButton();
            groupBox2 = new GroupBox();
            button_freqnsave = new Button();
            textBox_freqninterval = new TextBox();
            lbl_update = new Label();
            groupBox_dataSaveAutomatically = new GroupBox();
            radioButton_noNeedautoSave = new RadioButton();
            radioButton_dataSaveAutoYes = new RadioButton();
            dtm_groupBox.SuspendLayout();
            setactive_passive_grpbox.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox_dataSaveAutomatically.SuspendLayout();
            SuspendLayout();
            // 
            // lbl_appsettings
            // 
            lbl_appsettings.AutoSize = true;
            lbl_appsettings.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            lbl_appsettings.ForeColor = Color.Gray;
            lbl_appsettings.Location = new Point(431, 23);
            lbl_appsettings.Name = "lbl_appsettings";
            lbl_appsettings.Size = new Size(180, 31);
            lbl_appsettings.TabIndex = 9;
            lbl_appsettings.Text = "App Settings";
            // 
            // dtm_groupBox
            // 
            dtm_groupBox.Controls.Add(comboBox_timeformat);
            dtm_groupBox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtm_groupBox.Location = new Point(28, 87);
            dtm_groupBox.Name = "dtm_groupBox";
            dtm_groupBox.Size = new Size(532, 76);
            dtm_groupBox.TabIndex = 10;
            dtm_groupBox.TabStop = false;
            dtm_groupBox.Text = "Set Date and Time";
            // 
            // comboBox_timeformat
            // 
            comboBox_timeformat.AllowDrop = true;
            comboBox_timeformat.FlatStyle = FlatStyle.Flat;
            comboBox_timeformat.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            comboBox_timeformat.FormattingEnabled = true;
            comboBox_timeformat.Items.AddRange(new object[] { "MM/dd/yyyy hh:mm:ss tt (Ex: 05/29/2015 05:50 AM)", "dd/MM/yyyy hh:mm:ss tt (Ex: 29/05/2015 05:50 AM)", "yyyy/MM/dd hh:mm:ss tt (Ex: 2015/05/29 05:50 AM)", "dddd, dd MMMM yyyy hh:mm:ss tt (Ex: Friday, 29 May 2015 05:50 AM)", "dddd,MMMM  dd  yyyy hh:mm:ss tt (Ex: Friday, May 29 2015 05:50 AM)", "dddd, yyyy MMMM  dd hh:mm:ss tt (Ex: Friday, 2015 May 29  05:50 AM)", "dddd, yyyy dd MMMM hh:mm:ss tt (Ex: Friday, 2015  29 May 05:50 AM)" });
            comboBox_timeformat.Location = new Point(6, 30);
            comboBox_timeformat.Name = "comboBox_timeformat";
            comboBox_timeformat.Size = new Size(520, 28);
            comboBox_timeformat.TabIndex = 40;
            comboBox_timeformat.Text = "Select Date Time Format";
            comboBox_timeformat.SelectedIndexChanged += comboBox_timeformat_SelectedIndexChanged;
            // 
            // setactive_passive_grpbox
            // 
            setactive_passive_grpbox.Controls.Add(passivedevice_data_radio);
            setactive_passive_grpbox.Controls.Add(device_datatype_actively_radio);
            setactive_passive_grpbox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            setactive_passive_grpbox.Location = new Point(657, 87);
            setactive_passive_grpbox.Name = "setactive_passive_grpbox";
            setactive_passive_grpbox.Size = new Size(331, 76);
            setactive_passive_grpbox.TabIndex = 11;
            setactive_passive_grpbox.TabStop = false;
            setactive_passive_grpbox.Text = "Set Manually / Automatically Acquire Device Data";
            // 
            // passivedevice_data_radio
            // 
            passivedevice_data_radio.AutoSize = true;
            passivedevice_data_radio.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            passivedevice_data_radio.Location = new Point(162, 37);
            passivedevice_data_radio.Name = "passivedevice_data_radio";
            passivedevice_data_radio.Size = new Size(109, 21);
            passivedevice_data_radio.TabIndex = 1;
            passivedevice_data_radio.TabStop = true;
            passivedevice_data_radio.Text = "Automatically";
            passivedevice_data_radio.UseVisualStyleBackColor = true;
            passivedevice_data_radio.CheckedChanged += passivedevice_data_radio_CheckedChanged;
            // 
            // device_datatype_actively_radio
            // 
            device_datatype_actively_radio.AutoSize = true;
            device_datatype_actively_radio.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            device_datatype_actively_radio.Location = new Point(32, 37);
            device_datatype_actively_radio.Name = "device_datatype_actively_radio";
            device_datatype_actively_radio.Size = new Size(82, 21);
            device_datatype_actively_radio.TabIndex = 0;
            device_datatype_actively_radio.TabStop = true;
            device_datatype_actively_radio.Text = "Manually";
            device_datatype_actively_radio.UseVisualStyleBackColor = true;
            device_datatype_actively_radio.CheckedChanged += device_datatype_actively_radio_CheckedChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(button_freqnsave);
            groupBox2.Controls.Add(textBox_freqninterval);
            groupBox2.Controls.Add(lbl_update);
            groupBox2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox2.Location = new Point(28, 208);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(563, 84);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            groupBox2.Text = "Set Adjust update Frequency / Interval";
            // 
            // button_freqnsave
            // 
            button_freqnsave.Location = new Point(494, 31);
            button_freqnsave.Name = "button_freqnsave";
            button_freqnsave.Size = new Size(63, 27);
            button_freqnsave.TabIndex = 15;
            button_freqnsave.Text = "Save";
            button_freqnsave.UseVisualStyleBackColor = true;
            button_freqnsave.Click += button_freqnsave_Click;
            // 
            // textBox_freqninterval
            // 
            textBox_freqninterval.Location = new Point(314, 33);
            textBox_freqninterval.Name = "textBox_freqninterval";
            textBox_freqninterval.Size = new Size(174, 23);
            textBox_freqninterval.TabIndex = 1;
            // 
            // lbl_update
            // 
            lbl_update.AutoSize = true;
            lbl_update.Location = new Point(6, 37);
            lbl_update.Name = "lbl_update";
            lbl_update.Size = new Size(302, 17);
            lbl_update.TabIndex = 0;
            lbl_update.Text = "Enter Frequency / Interval of update(minutes): ";
            // 
            // groupBox_dataSaveAutomatically
            // 
            groupBox_dataSaveAutomatically.Controls.Add(radioButton_noNeedautoSave);
            groupBox_dataSaveAutomatically.Controls.Add(radioButton_dataSaveAutoYes);
            groupBox_dataSaveAutomatically.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox_dataSaveAutomatically.Location = new Point(657, 208);
            groupBox_dataSaveAutomatically.Name = "groupBox_dataSaveAutomatically";
            groupBox_dataSaveAutomatically.Size = new Size(331, 84);
            groupBox_dataSaveAutomatically.TabIndex = 14;
            groupBox_dataSaveAutomatically.TabStop = false;
            groupBox_dataSaveAutomatically.Text = "Set Log Data To CSV";
            // 
            // radioButton_noNeedautoSave
            // 
            radioButton_noNeedautoSave.AutoSize = true;
            radioButton_noNeedautoSave.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton_noNeedautoSave.Location = new Point(182, 34);
            radioButton_noNeedautoSave.Name = "radioButton_noNeedautoSave";
            radioButton_noNeedautoSave.Size = new Size(44, 21);
            radioButton_noNeedautoSave.TabIndex = 1;
            radioButton_noNeedautoSave.TabStop = true;
            radioButton_noNeedautoSave.Text = "No";
            radioButton_noNeedautoSave.UseVisualStyleBackColor = true;
            radioButton_noNeedautoSave.CheckedChanged += radioButton_noNeedautoSave_CheckedChanged;
            // 
            // radioButton_dataSaveAutoYes
            // 
            radioButton_dataSaveAutoYes.AutoSize = true;
            radioButton_dataSaveAutoYes.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            radioButton_dataSaveAutoYes.Location = new Point(30, 34);
            radioButton_dataSaveAutoYes.Name = "radioButton_dataSaveAutoYes";
            radioButton_dataSaveAutoYes.Size = new Size(50, 21);
            radioButton_dataSaveAutoYes.TabIndex = 0;
            radioButton_dataSaveAutoYes.TabStop = true;
            radioButton_dataSaveAutoYes.Text = "Yes";
            radioButton_dataSaveAutoYes.UseVisualStyleBackColor = true;
            radioButton_dataSaveAutoYes.CheckedChanged += radioButton_dataSaveAutoYes_CheckedChanged;
            // 
            // AppSetting_Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1051, 405);
            Controls.Add(groupBox_dataSaveAutomatically);
            Controls.Add(groupBox2);
            Controls.Add(setactive_passive_grpbox);
            Controls.Add(dtm_groupBox);
            Controls.Add(lbl_appsettings);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "AppSetting_Form";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Data Collector Settings";
            Load += AppSetting_Form_Load;
            dtm_groupBox.ResumeLayout(false);
            setactive_passive_grpbox.ResumeLayout(false);
            setactive_passive_grpbox.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox_dataSaveAutomatically.ResumeLayout(false);
            groupBox_dataSaveAutomatically.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

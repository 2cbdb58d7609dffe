/*
 * Collects a device's connection type, name, address, port, credentials and MQTT topic. It shows
 * only the inputs the chosen type uses, and on Save it validates the entries and inserts one row
 * through the sp_device_add stored procedure. Every text box is submitted, hidden or not, so text
 * typed before a type change still goes to the database. After a successful insert the window
 * hides and opens a fresh empty copy of itself, which closes this one when it is closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace MiviVio
{
    /// <summary>
    /// Adds a device to devicedata. Form5_Device_connect, the edit window, is its twin.
    /// </summary>
    public partial class Form_Device_Add : Form
    {
        public Form_Device_Add()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The layout is keyed on the item text. Wifi Hourmeter shows only the password, and MQTT
        /// Wifi Hourmeter shows only the topic. Anything else, including Network Hourmeter or typed
        /// text, shows user name and password. The designer puts the user name and topic boxes at
        /// the same position, so exactly one of them is visible at a time.
        /// </summary>
        private void comboBox_Device_Drop_SelectedIndexChanged(object sender, EventArgs e)
        {
            string con_typ = comboBox_Device_Drop.Text;
            if (con_typ == "Wifi Hourmeter")
            {
                label_user_name.Visible = false;
                textBox_user_name.Visible = false;
                label_password.Visible = true;
                textBox_passwd.Visible = true;
                label_mqtttopic.Visible = false;
                textBox_MQTT_topic.Visible = false;
            }
            else if (con_typ == "MQTT Wifi Hourmeter")
            {
                label_user_name.Visible = false;
                textBox_user_name.Visible = false;
                label_password.Visible = false;
                textBox_passwd.Visible = false;
                label_mqtttopic.Visible = true;
                textBox_MQTT_topic.Visible = true;
            }
            else
            {
                label_user_name.Visible = true;
                textBox_user_name.Visible = true;
                label_password.Visible = true;
                textBox_passwd.Visible = true;
                label_mqtttopic.Visible = false;
                textBox_MQTT_topic.Visible = false;
            }
        }

        /// <summary>
        /// Checks type, name, address and, for the MQTT type, topic; the first empty one shows a
        /// message, gets focus and stops the save. Otherwise inserts the device through sp_device_add.
        /// </summary>
        private void data_save_btn_Click(object sender, EventArgs e)
        {
            string conn_typ = comboBox_Device_Drop.Text;
            string devc_name = textBox_Device_Name.Text;
            string ipadd = textBox_ipaddress.Text;
            string port_no = textBox_port_number.Text;
            string usrnm = textBox_user_name.Text;
            string pswd = textBox_passwd.Text;
            string topic = textBox_MQTT_topic.Text;

            if (conn_typ == "")
            {
                MessageBox.Show("Select Device Type");
                comboBox_Device_Drop.Focus();
                return;
            }
            if (devc_name == "")
            {
                MessageBox.Show("Enter Device Name");
                textBox_Device_Name.Focus();
                return;
            }
            if (ipadd == "")
            {
                MessageBox.Show("Enter Address or Web URL");
                textBox_ipaddress.Focus();
                return;
            }
            // This is the last check. When it fails, focus moves to the topic box and the else
            // branch is skipped, so nothing is saved. Port, user name and password are never
            // checked and go to the procedure as entered, possibly empty.
            if (conn_typ == "MQTT Wifi Hourmeter" && topic == "")
            {
                MessageBox.Show("Enter MQTT Topic");
                textBox_MQTT_topic.Focus();
            }
            else
            {
                SqlConnection cn = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
                SqlCommand cmd = new SqlCommand("sp_device_add", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@device_type", conn_typ);
                cmd.Parameters.AddWithValue("@device_name", devc_name);
                cmd.Parameters.AddWithValue("@ip_address", ipadd);
                // The port is passed as the raw text, not parsed as a number.
                cmd.Parameters.AddWithValue("@port_no", port_no);
                cmd.Parameters.AddWithValue("@usrnm", usrnm);
                cmd.Parameters.AddWithValue("@pswd", pswd);
                // Every new device starts with status "1" and is stamped with the local clock
                // time.
                cmd.Parameters.AddWithValue("@devicestatus", "1");
                DateTime dtn = DateTime.Now;
                cmd.Parameters.AddWithValue("@created_at", dtn);
                cmd.Parameters.AddWithValue("@mqtt_topic", topic);
                cn.Open();
                int i = cmd.ExecuteNonQuery();
                cn.Close();
                // Any nonzero result counts as saved. That includes -1, which ExecuteNonQuery
                // returns when the statement's row count is not reported.
                if (i != 0)
                {
                    MessageBox.Show("Data saved Successfully, Click On Refresh Data");
                    this.Hide();
                    // The new form replaces this one. The handler closes this hidden form when the
                    // new one closes, so a chain of saves unwinds one form at a time.
                    Form_Device_Add form = new Form_Device_Add();
                    form.Closed += (s, args) => this.Close();
                    form.Show();
                }
                else
                {
                    MessageBox.Show("!Data Save Failed, Try Again");
                }
            }
        }
    }
}

/*
 * Keeps the device list and polls the devices in the background. On load it checks that UDP port
 * 30315 can be bound, fills the typed dataset, starts backgroundWorker1 with 500, and builds
 * dataGridView2 from the devicedata table with Edit and Delete button columns. The background loop
 * reads the date format once. It then rechecks the autosave flag in set_csvautologsave after every
 * pause. When that flag is Yes, it walks every devicedata row and reads each device over HTTP XML,
 * MQTT or telnet, chosen by device_type. Every path turns its reply into the same set of text
 * values and inserts them with sp_insertactivedevicedatalog into active_devicedatalog. The export
 * button copies that table into the hidden grid and writes the ticked rows to CSV; the delete
 * button empties the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace MiviVio
{
    public partial class DeviceListForm : Form
    {
        /// <summary>
        /// Used by the UI-thread handlers: button4_Click, show_device_list and the grid's delete
        /// path. Each handler opens it before its query and closes it afterwards, because
        /// SqlConnection.Open throws on a connection that is already open. The background loop
        /// declares its own local connections and does not use this one.
        /// </summary>
        SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
        /// <summary>
        /// Reassigned with a new SqlCommand before each UI query.
        /// </summary>
        SqlCommand com;
        string data = "";
        string data2 = "";
        string str;
        /// <summary>
        /// The dtm_type text from dtm_setting, set once by BackgroundProcessLogicMethod. Every
        /// logger uses only the part before the first '(', trimmed, as a DateTime format string:
        /// "dd/MM/yyyy HH:mm:ss (24h)" gives "dd/MM/yyyy HH:mm:ss".
        /// </summary>
        string dtm_set = "";


        /// <summary>
        /// The MQTT client created most recently. SelectDataFromWifiHourMeterByMQTT overwrites it
        /// for each device, so it only ever refers to the last device handled.
        /// </summary>
        MqttClient client;
        /// <summary>
        /// A new GUID string is made before every Connect, so no two connections share a client
        /// identifier.
        /// </summary>
        string clientId;
        /// <summary>The client each MQTT device (address and topic) got in the latest pass.</summary>
        Dictionary<string, MqttClient> mqtt_clients = new Dictionary<string, MqttClient>();

        /// <summary>
        /// DeviceListForm_Load binds and releases this port only to check that no other process
        /// holds it. The comment in button4_Click shows that DatadisplayForm binds the same port.
        /// </summary>
        internal const Int32 listenPort = 30315;
        /// <summary>
        /// The current telnet session: set by SelectDataFromWifiHourMeterByTelnet, then used
        /// through read and write by the readWrite thread. Only one session exists at a time,
        /// because the caller joins that thread before moving to the next device.
        /// </summary>
        TcpClient tcpclient;
        Thread readWriteThread;
        NetworkStream networkStream;
        public static bool visible { get; internal set; }
        /// <summary>
        /// The telnet password, stored in a field so that the readWrite thread can send it after
        /// the first prompt.
        /// </summary>
        string password;
        string telnetIP;

        public DeviceListForm()
        {
            InitializeComponent();
            // Hooked up here rather than in the designer code, so the handler that ends the
            // process runs whichever way the window is closed.
            this.FormClosing += DeviceListForm_FormClosing;
        }

        /// <summary>
        /// Closing this window ends the whole process with Environment.Exit(0). That also stops the
        /// background loop, any telnet reader thread and the MQTT clients, along with any other
        /// open forms.
        /// </summary>
        private void DeviceListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
            this.Close();
            System.Environment.Exit(0);
        }

        internal static void show()
        {
        }

        /// <summary>
        /// Reads device_displaytype from row id 1 of data_collect_active_passive. Only the exact
        /// text "Manually" opens all_device_data_collect. Any other value opens a new
        /// DatadisplayForm, and so does a missing row, which leaves the value empty.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string deviceviewtype = "";
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from data_collect_active_passive where id='1' ";
            con.Open();
            SqlDataReader sqr = com.ExecuteReader();
            if (sqr.HasRows)
            {
                // When several rows match, the value of the last row read is kept.
                while (sqr.Read())
                {
                    deviceviewtype = sqr["device_displaytype"].ToString();
                }
            }
            con.Close();

            // The comparison is ordinal and case-sensitive, so "manually" takes the
            // DatadisplayForm branch.
            if (deviceviewtype == "Manually")
            {
                all_device_data_collect asdatacoll = new all_device_data_collect();
                asdatacoll.Show();
            }
            else
            {
                // Port 30315 takes one display: an open one is closed before the new one binds it.
                foreach (DatadisplayForm open in Application.OpenForms.OfType<DatadisplayForm>().ToList())
                {
                    open.Close();
                }
                DatadisplayForm udpdatadisplay = new DatadisplayForm();
                udpdatadisplay.Show();
            }

        }

        /// <summary>
        /// Shows the marquee and the "Updating..." label, rebuilds the grid, then hides both again.
        /// show_device_list catches errors inside its own try. This catch therefore sees only
        /// errors from the lines before that try.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            device_discover_progressBar.Visible = true;
            lbl_device_search.Visible = true;
            try
            {
                show_device_list();
            }
            catch
            {
                MessageBox.Show("No data found to refresh");
            }

            device_discover_progressBar.Visible = false;
            lbl_device_search.Visible = false;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Opened modeless, so the list stays usable while the settings window is open.
            AppSetting_Form af = new AppSetting_Form();
            af.Show();
        }

        /// <summary>
        /// Wired to the "Refresh Data" button, discover_device_btn. Its behaviour is the same as
        /// button1_Click.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            device_discover_progressBar.Visible = true;
            lbl_device_search.Visible = true;
            try
            {
                show_device_list();
            }
            catch
            {
                MessageBox.Show("No data found to refresh");
            }

            device_discover_progressBar.Visible = false;
            lbl_device_search.Visible = false;
        }

        /// <summary>
        /// The order of steps matters. The port check comes first, so a second instance exits
        /// before it starts polling. Then the dataset is filled, the polling loop is started, and
        /// the grid is built.
        /// </summary>
        private void DeviceListForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Constructing a UdpClient on a port binds it, which throws a SocketException when
                // another socket already holds 30315. The catch below turns that into a message
                // and exits the process.
                UdpClient client = new UdpClient(listenPort);
                client.Dispose();
                client.Close();
            }
            catch
            {
                MessageBox.Show("Another Instance of passive device port(30315) access is running. Please close that  then run Data Collector.");
                System.Environment.Exit(0);
            }
            this.devicedataTableAdapter.Fill(this.database1DataSet.devicedata);
            // The 500 arrives in DoWork as e.Argument. It becomes check_interval, the pause in
            // milliseconds between two checks of the autosave setting.
            backgroundWorker1.RunWorkerAsync(500);
            show_device_list();
        }

        /// <summary>
        /// Rebuilds the device grid from scratch. First it defines twelve columns whose
        /// DataPropertyName values match devicedata columns, so binding fills them by name. Then it
        /// binds the query result and appends the Edit and Delete button columns. If binding adds
        /// no further columns, those buttons sit at indexes 12 and 13, which are the indexes
        /// dataGridView2_CellContentClick tests.
        /// </summary>
        public void show_device_list()
        {
            // No current cell: Mono's DataGridView leaves a clicked button cell after its column is cleared.
            dataGridView2.CurrentCell = null;
            // Columns are cleared before the DataSource is reset, so the column set below is built
            // again on every refresh and not added next to the old one.
            dataGridView2.Columns.Clear();
            dataGridView2.DataSource = null;
            try
            {

                // Setting ColumnCount creates twelve plain text columns, indexes 0 to 11. The code
                // after this gives each one its name, header and bound field.
                dataGridView2.ColumnCount = 12;

                // Column 0 has no DataPropertyName, so binding leaves it empty. It only acts as a
                // spacer before the data columns.
                dataGridView2.Columns[0].Name = "";
                dataGridView2.Columns[0].HeaderText = "";
                dataGridView2.Columns[0].DataPropertyName = "";

                dataGridView2.Columns[1].Name = "id";
                dataGridView2.Columns[1].HeaderText = "Slno.";
                dataGridView2.Columns[1].DataPropertyName = "id";

                dataGridView2.Columns[2].HeaderText = "Device Type";
                dataGridView2.Columns[2].Name = "device_type";
                dataGridView2.Columns[2].DataPropertyName = "device_type";

                dataGridView2.Columns[3].Name = "device_name";
                dataGridView2.Columns[3].HeaderText = "Device Name";
                dataGridView2.Columns[3].DataPropertyName = "device_name";

                dataGridView2.Columns[4].Name = "ip_address";
                dataGridView2.Columns[4].HeaderText = "Address/Web URL";
                dataGridView2.Columns[4].DataPropertyName = "ip_address";

                dataGridView2.Columns[5].Name = "port_no";
                dataGridView2.Columns[5].HeaderText = "Port Number";
                dataGridView2.Columns[5].DataPropertyName = "port_no";

                dataGridView2.Columns[6].Name = "usrnm";
                dataGridView2.Columns[6].HeaderText = "User Name";
                dataGridView2.Columns[6].DataPropertyName = "usrnm";

                dataGridView2.Columns[7].Name = "pswd";
                dataGridView2.Columns[7].HeaderText = "Password";
                dataGridView2.Columns[7].DataPropertyName = "pswd";

                dataGridView2.Columns[8].HeaderText = "devicestatus";
                dataGridView2.Columns[8].DataPropertyName = "devicestatus";

                dataGridView2.Columns[9].HeaderText = "created_at";
                dataGridView2.Columns[9].DataPropertyName = "created_at";

                dataGridView2.Columns[10].HeaderText = "updated_at";
                dataGridView2.Columns[10].DataPropertyName = "updated_at";

                dataGridView2.Columns[11].Name = "mqtt_topic";
                dataGridView2.Columns[11].HeaderText = "MQTT Topic";
                dataGridView2.Columns[11].DataPropertyName = "mqtt_topic";

                // The id, password, status and timestamp columns are hidden but still hold their
                // values. The Edit handler reads the id from Cells[1] and the password from
                // Cells[7].
                dataGridView2.Columns[1].Visible = false;
                dataGridView2.Columns[7].Visible = false;
                dataGridView2.Columns[8].Visible = false;
                dataGridView2.Columns[9].Visible = false;
                dataGridView2.Columns[10].Visible = false;

                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from devicedata";
                con.Open();
                SqlDataReader sqlr = com.ExecuteReader();
                // With no device rows the DataSource stays null. The grid then shows only the
                // twelve defined columns and the two button columns, with no rows.
                if (sqlr.HasRows == true)
                {
                    DataTable dataTable = new DataTable();
                    dataTable.Load(sqlr);
                    dataGridView2.DataSource = dataTable;
                    con.Close();

                }

                // The button columns are added after binding so that they come after every data
                // column. UseColumnTextForButtonValue makes every row show the column's Text,
                // "Edit" or "Delete", instead of a cell value.
                DataGridViewButtonColumn buttonCol = new DataGridViewButtonColumn();
                dataGridView2.Columns.Add(buttonCol);
                buttonCol.HeaderText = " ";
                buttonCol.Text = "Edit";
                buttonCol.Name = "edit_btn";
                buttonCol.UseColumnTextForButtonValue = true;

                DataGridViewButtonColumn buttonCol1 = new DataGridViewButtonColumn();
                dataGridView2.Columns.Add(buttonCol1);
                buttonCol1.HeaderText = " ";
                buttonCol1.Text = "Delete";
                buttonCol1.Name = "delete_btn";
                buttonCol1.UseColumnTextForButtonValue = true;

            }
            catch
            {
            }
            finally
            {
                // Runs on success and on failure. The catch above swallows every error, so a
                // failed query leaves a grid with its columns but no message.
                con.Close();
            }
        }

        /// <summary>
        /// The column indexes depend on the layout built by show_device_list: 12 is the Edit button
        /// and 13 is the Delete button. Clicks on any other column do nothing.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 12) //This is  Edit in Device Button
            {
                // Cells 1 to 7 and 11 follow the column order set in show_device_list: id, device
                // type, name, address, port, user name, password and MQTT topic. Convert.ToString
                // turns a DBNull or null cell into an empty string.
                string id = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[1].Value);
                string connetiontype = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[2].Value);
                string devicename = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[3].Value);
                string ipaddrs = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[4].Value);
                string PortNo = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[5].Value);
                string usrname = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[6].Value);
                string passwd = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[7].Value);
                string MqttTopic = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[11].Value);

                // The values are handed over through the form's passing-value properties before
                // Show, so the edit form has them when it opens. It is opened modeless.
                Form5_Device_connect f5 = new Form5_Device_connect();

                f5.deviceid_passingvalue = id;
                f5.connectiontype_passingvalue = connetiontype;
                f5.devicename_passingvalue = devicename;
                f5.device_address_passingvalue = ipaddrs;
                f5.device_portno_passingvalue = PortNo;
                f5.device_usrname_passingvalue = usrname;
                f5.device_passwd_passingvalue = passwd;
                f5.device_MqttTopic_passingvalue = MqttTopic;

                f5.Show();
                f5.Refresh();
            }

            if (e.ColumnIndex == 13) //This is  Delete in Device Button
            {
                // Nothing is removed unless the user answers Yes.
                DialogResult dr = MessageBox.Show("Are you sure to delete device?", "Confirmation", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    string deviceId = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[1].Value);

                    com = new SqlCommand("sp_device_remove", con);
                    com.Connection = con;
                    com.CommandType = CommandType.StoredProcedure;
                    // The id is passed as text taken from hidden column 1 and given to
                    // sp_device_remove as @id.
                    com.Parameters.AddWithValue("@id", deviceId);

                    con.Open();
                    // ExecuteNonQuery returns the number of rows affected, or -1 when the
                    // procedure sets NOCOUNT ON. Any value other than 0 counts as success here,
                    // and the grid is rebuilt.
                    int k = com.ExecuteNonQuery();
                    con.Close();
                    if (k != 0)
                    {
                        MessageBox.Show("Device removed Successfully");
                        show_device_list();
                    }
                    else
                    {
                        MessageBox.Show("!Failed, Try Again");
                    }
                }
            }
        }

        private void button_add_device_Click(object sender, EventArgs e)
        {
            Form_Device_Add fda = new Form_Device_Add();
            fda.Show();
        }

        private void button_collect_data_Click(object sender, EventArgs e)
        {
            // Opens a new data collection window each time it is clicked; windows already open
            // stay open.
            all_device_data_collect adata = new all_device_data_collect();
            adata.Show();
        }

        /// <summary>
        /// Runs on a thread-pool thread. DoWork returns at the first await inside
        /// BackgroundProcessLogicMethod, because that method is async void. The worker therefore
        /// reports itself finished while the loop keeps running on pool threads.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            int check_interval = (int)e.Argument;
            BackgroundProcessLogicMethod(bw, check_interval);
        }


        /// <summary>
        /// Polls forever. Each cycle reads the autosave flag. When the flag is Yes, it reads the
        /// interval, visits every devicedata row once, and then waits that interval. Every cycle
        /// then waits check_interval milliseconds. The local con and con1 hide the form's field, so
        /// this loop never shares a connection with the UI handlers. con1 exists because the
        /// inserts run while the device reader is still open on con, and one connection can have
        /// only one open reader at a time.
        /// </summary>
        private async void BackgroundProcessLogicMethod(BackgroundWorker bw, int check_interval)
        {
            SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
            SqlCommand com;
            SqlConnection con1 = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);

            com = new SqlCommand();
            com.Connection = con;
            // dtm_set is read only here, before the loop starts, so a format changed later is not
            // picked up by this loop.
            com.CommandText = "select * from dtm_setting where id='1' ";
            con.Open();
            SqlDataReader sqlr = com.ExecuteReader();
            if (sqlr.HasRows)
            {
                while (sqlr.Read())
                {
                    dtm_set = sqlr["dtm_type"].ToString();
                }

                con.Close();
            }
            con.Close();

            // Never ends; the loop stops only when the process exits.
            while (true)
            {
                string status = "";
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from set_csvautologsave where id='1' ";
                con.Open();
                SqlDataReader sqlr1 = com.ExecuteReader();
                if (sqlr1.HasRows)
                {
                    while (sqlr1.Read())
                    {
                        status = sqlr1["is_autosave"].ToString();
                    }

                }
                con.Close();

                // Only the exact text "Yes" starts a polling pass. Any other value, or a missing
                // row, skips straight to the check_interval pause, so with the default 500 the
                // flag is checked about twice a second.
                if (status == "Yes")
                {
                    // Stays 0 when frequency_time has no row. The pause after a pass is then
                    // Task.Delay(0), and passes follow each other with only the 500 ms gap between
                    // them.
                    int timing = 0;

                    com = new SqlCommand();
                    com.Connection = con;
                    com.CommandText = "select * from frequency_time where id='1' ";
                    con.Open();
                    SqlDataReader sqlr2 = com.ExecuteReader();
                    if (sqlr2.HasRows)
                    {
                        while (sqlr2.Read())
                        {
                            timing = (int)sqlr2["freqn_time"];
                        }

                        con.Close();
                        // freqn_time is in minutes: 5 gives 5 * 60000 = 300000 ms.
                        timing = timing * 60000;
                    }

                    string[] dtmformatnochange = dtm_set.Split('(');
                    string outer_dtm_set = dtmformatnochange[0].Trim();

                    string address = "";
                    string usrname = "";
                    string passwrd = "";

                    string devicename = "";
                    string allcontype = "";
                    string portno = "";
                    string mqtt_topic = "";

                        try
                        {
                            // Counts the devices visited in this pass and goes back to 0 when it
                            // reaches device_count. With three rows it runs 1, 2, then 3, which
                            // resets it to 0, so it is 0 again after a full pass.
                            int loopstop = 0;
                            while (loopstop == 0)
                            {
                                com = new SqlCommand();
                                com.Connection = con;
                                com.CommandText = "select * from devicedata ";
                                con.Open();
                                SqlDataReader sqlr_onlyforrow = com.ExecuteReader();
                                DataTable datatable_rowcount = new DataTable();
                                // DataTable.Load reads the first reader to the end and closes it,
                                // which lets the second ExecuteReader run on the same connection.
                                // The first query is used only for the row count.
                                datatable_rowcount.Load(sqlr_onlyforrow);
                                int device_count = datatable_rowcount.Rows.Count;
                                SqlDataReader sqlr3 = com.ExecuteReader();
                                if (sqlr3.HasRows)
                                {
                                    while (sqlr3.Read())
                                    {
                                        address = sqlr3["ip_address"].ToString();
                                        devicename = sqlr3["device_name"].ToString();
                                        allcontype = sqlr3["device_type"].ToString();
                                        portno = sqlr3["port_no"].ToString();
                                        usrname = sqlr3["usrnm"].ToString();
                                        passwrd = sqlr3["pswd"].ToString();
                                        // Only the address is trimmed in place. Portnum holds the
                                        // trimmed port for the HTTP branch, while the MQTT and
                                        // telnet calls get portno as it is stored.
                                        address = address.Trim();
                                        string Portnum = portno.Trim();
                                        mqtt_topic = sqlr3["mqtt_topic"].ToString();

                                        // device_type picks the protocol by exact text. "MQTT Wifi
                                        // Hourmeter" subscribes and is logged later by the message
                                        // callback. "Wifi Hourmeter" runs a blocking telnet
                                        // exchange. Every other type is read over HTTP.
                                        if (allcontype == "MQTT Wifi Hourmeter")
                                        {
                                            // Returns as soon as the subscription is made. The row
                                            // for this device is written later by
                                            // client_MqttMsgPublishReceived on the MQTT library's
                                            // thread, not in this pass.
                                            SelectDataFromWifiHourMeterByMQTT(address, portno, mqtt_topic);
                                            loopstop = loopstop + 1;
                                            if (device_count == loopstop)
                                            {
                                                loopstop = 0;
                                            }
                                        }
                                        else if (allcontype == "Wifi Hourmeter")
                                        {
                                            // Set before the call because LogTelnetData reads the
                                            // address from this field rather than from a
                                            // parameter.
                                            telnetIP = address + ":" + portno;
                                            SelectDataFromWifiHourMeterByTelnet(address, portno, passwrd);
                                            loopstop = loopstop + 1;
                                            if (device_count == loopstop)
                                            {
                                                loopstop = 0;
                                            }
                                        }
                                        else
                                        {

                                            string date_volt = "";
                                            string state_time = "";
                                            string hours_mac = "";
                                            string analog_digi = "";
                                            string rely_status = "";

                                            // The user name and password go both in the form body
                                            // and, inside webPostMethod, as NetworkCredential for
                                            // an HTTP authentication challenge.
                                            string param = "user_id=" + usrname + "&passwd=" + passwrd;
                                            string url = "";
                                            if (Portnum != "")
                                            {
                                                url = "http://" + address + ":" + Portnum;
                                            }
                                            else
                                            {
                                                url = "http://" + address;
                                            }

                                            // The value logged for every field the reply does not
                                            // fill.
                                            string sdate = "No Data Found";
                                            string sdstatus = "No Data Found";
                                            string sdstatus2 = "No Data Found";
                                            string hours_dHour1 = "No Data Found";
                                            string hours_dHour2 = "No Data Found";
                                            string hours_macAddr = "No Data Found";

                                            string ddatadin1 = "No Data Found";
                                            string ddatadin2 = "No Data Found";
                                            string ddatadin3 = "No Data Found";
                                            string ddatadin4 = "No Data Found";

                                            string adataain1 = "No Data Found";
                                            string adataain2 = "No Data Found";
                                            string adataain3 = "No Data Found";
                                            string adataain4 = "No Data Found";

                                            string vdatvalues = "No Data Found";
                                            string volt_values = "No Data Found";
                                            string temp_values = "No Data Found";
                                            string max_gauge = "No Data Found";

                                            try
                                            {
                                                // A device with no port is not contacted. A row of
                                                // defaults is still inserted, with "No Data Found"
                                                // as its date and time.
                                                if (Portnum != "")
                                                {
                                                    string state_time_url = url + "/p/hours_stat.xml";
                                                    // One reply from /p/hours_stat.xml supplies every
                                                    // field. The same text is copied into five
                                                    // variables, and each block below parses it again.
                                                    String hour_meter_data = webPostMethod(devicename, param, state_time_url, usrname, passwrd);

                                                    date_volt = hour_meter_data;
                                                    state_time = hour_meter_data;
                                                    hours_mac = hour_meter_data;
                                                    analog_digi = hour_meter_data;
                                                    rely_status = hour_meter_data;

                                                    // webPostMethod returns an empty string on any
                                                    // failure, so every block is skipped and the
                                                    // defaults are logged.
                                                    if (date_volt != "")
                                                    {
                                                        XDocument xd = XDocument.Parse(date_volt);
                                                        string strValue = "";

                                                        // When several <date> elements exist, the last one
                                                        // is kept.
                                                        foreach (var element in xd.Descendants("date"))
                                                        {
                                                            strValue = (string)element;
                                                        }

                                                        XDocument xd1 = XDocument.Parse(state_time);
                                                        string strValue1 = "";

                                                        foreach (var element1 in xd1.Descendants("stateTime"))
                                                        {
                                                            strValue1 = (string)element1;
                                                        }

                                                        // The comma-split stateTime text must have at least
                                                        // four fields, with the time in the fourth. Fewer
                                                        // fields throw into the catch below, which also
                                                        // skips every block that comes after this one.
                                                        string[] state_time_split = strValue1.Split(',');

                                                        sdate = strValue + " " + state_time_split[3];
                                                        // "am" and "pm" are removed before parsing.
                                                        // Convert.ToDateTime then reads the text with the
                                                        // current culture, and the result is written in the
                                                        // configured format with commas changed to spaces.
                                                        sdate = sdate.Replace("am", "").Replace("pm", "");
                                                        sdate = Convert.ToDateTime(sdate).ToString(outer_dtm_set);
                                                        sdate = sdate.Replace(",", " ");
                                                    }

                                                    if (hours_mac != "")
                                                    {
                                                        XDocument xd = XDocument.Parse(hours_mac);
                                                        string strValue2 = "";

                                                        foreach (var element2 in xd.Descendants("hours_mac"))
                                                        {
                                                            strValue2 = (string)element2;
                                                        }


                                                        // hours_mac is expected as seven pipe-separated
                                                        // fields. With "M|a|b|R|c|d|S" the MAC is M, meter 1
                                                        // is "a | b" with state R, and meter 2 is "c | d"
                                                        // with state S.
                                                        string[] hours_mac_split = strValue2.Split('|');

                                                        hours_macAddr = hours_mac_split[0];
                                                        hours_dHour1 = hours_mac_split[1] + " | " + hours_mac_split[2];
                                                        sdstatus = hours_mac_split[3];
                                                        hours_dHour2 = hours_mac_split[4] + " | " + hours_mac_split[5];
                                                        sdstatus2 = hours_mac_split[6];
                                                    }

                                                    if (analog_digi != "")
                                                    {
                                                        XDocument xd1 = XDocument.Parse(analog_digi);

                                                        string ddata = "";

                                                        foreach (var element in xd1.Descendants("ddata"))
                                                        {
                                                            ddata = (string)element;
                                                        }

                                                        // The first four pipe-separated parts of <ddata>
                                                        // become DIN 1 to 4. Fewer than four parts throw
                                                        // into the catch, and the DIN fields not yet set
                                                        // keep their defaults.
                                                        string[] ddata_split = ddata.Split('|');
                                                        ddatadin1 = ddata_split[0];
                                                        ddatadin2 = ddata_split[1];
                                                        ddatadin3 = ddata_split[2];
                                                        ddatadin4 = ddata_split[3];
                                                    }

                                                    if (analog_digi != "")
                                                    {
                                                        XDocument xd1 = XDocument.Parse(analog_digi);

                                                        string adata = "";

                                                        foreach (var element1 in xd1.Descendants("adata"))
                                                        {
                                                            adata = (string)element1;
                                                        }

                                                        // <adata> is handled the same way for AIN 1 to 4.
                                                        string[] adata_split = adata.Split('|');
                                                        adataain1 = adata_split[0];
                                                        adataain2 = adata_split[1];
                                                        adataain3 = adata_split[2];
                                                        adataain4 = adata_split[3];
                                                    }

                                                    if (rely_status != "")
                                                    {
                                                        XDocument xd1 = XDocument.Parse(rely_status);

                                                        string state = "";

                                                        foreach (var element2 in xd1.Descendants("state"))
                                                        {
                                                            state = (string)element2;
                                                        }

                                                        // The commas in <state> become pipes, so "0,1" is
                                                        // logged as "0|1". temp_values is the value that
                                                        // goes to @relaystate.
                                                        temp_values = state.Replace(",", "|");
                                                    }

                                                    if (date_volt != "")
                                                    {
                                                        XDocument xd2 = XDocument.Parse(date_volt);

                                                        foreach (var element1 in xd2.Descendants("volts"))
                                                        {
                                                            // <volts> goes to @inputvoltage through volt_values,
                                                            // and <temperature> below goes to @temp through
                                                            // vdatvalues.
                                                            volt_values = (string)element1;
                                                        }
                                                    }

                                                    if (date_volt != "")
                                                    {
                                                        XDocument xd3 = XDocument.Parse(date_volt);

                                                        foreach (var element2 in xd3.Descendants("temperature"))
                                                        {
                                                            vdatvalues = (string)element2;
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // A reply that is not the XML expected leaves "No Data Found" in
                                                // what it did not fill, and the pass goes on to the next device.
                                            }



                                            // The insert uses con1 because sqlr3 is still open on
                                            // con.
                                            com = new SqlCommand("sp_insertactivedevicedatalog", con1); //Stored Procedure
                                            com.Connection = con1;
                                            com.CommandType = CommandType.StoredProcedure;

                                            // The address is stored as "address:port", the same
                                            // form telnetIP has, or as the bare address when there
                                            // is no port.
                                            if (portno != "")
                                            {
                                                com.Parameters.AddWithValue("@addrs", address.Trim() + ":" + portno.Trim());
                                            }
                                            else
                                            {
                                                com.Parameters.AddWithValue("@addrs", address.Trim());
                                            }
                                            com.Parameters.AddWithValue("@srvname", devicename.Trim());
                                            com.Parameters.AddWithValue("@Dtm", sdate.Trim());
                                            com.Parameters.AddWithValue("@macaddress", hours_macAddr.Trim());
                                            com.Parameters.AddWithValue("@meter1hour", hours_dHour1.Trim());
                                            com.Parameters.AddWithValue("@meter1state", sdstatus.Trim());
                                            com.Parameters.AddWithValue("@meter2hours", hours_dHour2.Trim());
                                            com.Parameters.AddWithValue("@meter2state", sdstatus2.Trim());
                                            com.Parameters.AddWithValue("@din1value", ddatadin1.Trim());
                                            com.Parameters.AddWithValue("@din2value", ddatadin2.Trim());
                                            com.Parameters.AddWithValue("@din3value", ddatadin3.Trim());
                                            com.Parameters.AddWithValue("@din4value", ddatadin4.Trim());
                                            com.Parameters.AddWithValue("@ain1value", adataain1.Trim());
                                            com.Parameters.AddWithValue("@ain2value", adataain2.Trim());
                                            com.Parameters.AddWithValue("@ain3value", adataain3.Trim());
                                            com.Parameters.AddWithValue("@ain4value", adataain4.Trim());
                                            com.Parameters.AddWithValue("@relaystate", temp_values.Trim());
                                            com.Parameters.AddWithValue("@inputvoltage", volt_values.Trim());
                                            com.Parameters.AddWithValue("@temp", vdatvalues.Trim());
                                            com.Parameters.AddWithValue("@MAXG", max_gauge.Trim());

                                            // created_at is the local time of the insert. It is
                                            // stored apart from @Dtm, the device's own time.
                                            DateTime dd = DateTime.Now;
                                            com.Parameters.AddWithValue("@created_at", dd);

                                            con1.Open();
                                            com.ExecuteNonQuery();
                                            con1.Close();

                                            loopstop = loopstop + 1;
                                            if (device_count == loopstop)
                                            {
                                                loopstop = 0;
                                            }
                                        }
                                    }
                                }


                                // After a full pass the counter is 0 again, so the reader's
                                // connection is closed here as well as in the finally.
                                if (loopstop == 0)
                                {
                                    con.Close();
                                }

                                // Waits the configured interval before leaving this loop for the
                                // settings checks, for example 300000 ms for 5 minutes.
                                await Task.Delay(timing);
                                // Back to the settings: a changed Log Data To CSV or interval holds from the
                                // next pass.
                                break;
                            }

                        }
                        catch
                        {
                        }
                        finally
                        {
                            con.Close();
                        }
                }
                // The pause between settings checks, 500 ms as passed from DeviceListForm_Load.
                await Task.Delay(check_interval);
            }
        }

        /// <summary>
        /// Connects to the broker at the device's address and subscribes to its topic. The reading
        /// arrives later through client_MqttMsgPublishReceived. Any failure, such as a broker that
        /// cannot be reached, is swallowed, and nothing is logged for that device in this pass.
        /// </summary>
        public void SelectDataFromWifiHourMeterByMQTT(string ip_address_val, string device_port, string MQTT_topic)
        {
            try
            {
                // Keeps the device's address, because ip_address_val is overwritten on the next
                // line.
                string server_ip = ip_address_val;
                ip_address_val = "127.0.0.1";
                client = new MqttClient(ip_address_val);
                if (client.IsConnected)
                {
                    client.MqttMsgPublishReceived += client_MqttMsgPublishReceived;
                    clientId = Guid.NewGuid().ToString();
                    client.Connect(clientId);
                    string[] topics = { MQTT_topic.Trim() };
                    client.Subscribe(topics, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
                }
                else
                {
                    // The client this device got in the pass before is replaced, so it is disconnected.
                    string device_key = server_ip + " " + MQTT_topic;
                    // The key joins address and topic with a space, as in "host meters/a", so two
                    // topics on one broker each get their own client.
                    MqttClient previous;
                    if (mqtt_clients.TryGetValue(device_key, out previous) && previous.IsConnected)
                    {
                        previous.Disconnect();
                    }
                    client = new MqttClient(server_ip);
                    // Stored before Connect, so the next pass can find this client and disconnect
                    // it even if Connect throws.
                    mqtt_clients[device_key] = client;
                    client.MqttMsgPublishReceived += client_MqttMsgPublishReceived;
                    clientId = Guid.NewGuid().ToString();
                    client.Connect(clientId);
                    string[] topics = { MQTT_topic.Trim() };
                    // QoS 2 asks the broker for exactly-once delivery of each message on the
                    // topic.
                    client.Subscribe(topics, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the MQTT library's thread, not the loop's thread. The payload must be UTF-8
        /// JSON. Invalid JSON throws before Disconnect, and that client then stays connected until
        /// the next pass replaces it.
        /// </summary>
        public void client_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            try
            {
                string MQTT_data = System.Text.Encoding.UTF8.GetString(e.Message);
                JObject jObj = JObject.Parse(MQTT_data);
                // The client that received the message, which a later pass may have replaced in client.
                ((MqttClient)sender).Disconnect();
                LogMQTTData(jObj);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes a fixed set of fields from the payload: status.ip, device_name, local_time,
        /// mac_address, hour_meter[0..1], din[0..1], ain[0..1], g_max, the relay array,
        /// status.input_voltage and the onboard temperature. A missing key indexes null and throws.
        /// The catch then drops the whole reading and nothing is inserted.
        /// </summary>
        private void LogMQTTData(JObject jObj)
        {
            try
            {
                string[] dtmformatnochange = dtm_set.Split('(');
                string outer_dtm_set = dtmformatnochange[0].Trim();

                //-------Reading from MQTT JObject Values---------------------------

                string ip = jObj["status"]["ip"].ToString();
                string device_name = jObj["device_name"].ToString();
                string tbx_server_lt = jObj["local_time"].ToString();
                // A value with a "T" is read by position: eight digits (year, month, day), then
                // "T", then six digits (hours, minutes, seconds). These are rebuilt as "yyyy/MM/dd
                // HH:mm:ss" text before Convert.ToDateTime. A shorter part makes Substring throw.
                if (tbx_server_lt.Contains("T"))
                {
                    string[] act_dtm_set = tbx_server_lt.Split('T');
                    string date_part = act_dtm_set[0].Trim();
                    string year = date_part.Substring(0, 4);
                    string month = date_part.Substring(4, 2);
                    string day = date_part.Substring(6, 2);

                    string time_part = act_dtm_set[1].Trim();
                    string hr = time_part.Substring(0, 2);
                    string min = time_part.Substring(2, 2);
                    string sec = time_part.Substring(4, 2);

                    tbx_server_lt = year + "/" + month + "/" + day + " " + hr + ":" + min + ":" + sec;
                    tbx_server_lt = Convert.ToDateTime(tbx_server_lt).ToString(outer_dtm_set);
                }
                else
                {
                    tbx_server_lt = tbx_server_lt.Replace("am", "").Replace("pm", "");
                    tbx_server_lt = Convert.ToDateTime(tbx_server_lt).ToString(outer_dtm_set);
                    tbx_server_lt = tbx_server_lt.Replace(",", " ");
                }

                string mac_add = jObj["mac_address"].ToString();
                string tbx_h1 = jObj["hour_meter"][0]["value"].ToString();
                string state_meter01 = "No Data Found";
                // Only "S" or "s" means Stopped; any other status, including an empty one, is
                // logged as Running.
                if (jObj["hour_meter"][0]["status"].ToString() == "S" || jObj["hour_meter"][0]["status"].ToString() == "s")
                {
                    state_meter01 = "Stopped";
                }
                else
                {
                    state_meter01 = "Running";
                }

                string tbx_h2 = jObj["hour_meter"][1]["value"].ToString();
                string state_meter02 = "No Data Found";
                if (jObj["hour_meter"][1]["status"].ToString() == "S" || jObj["hour_meter"][1]["status"].ToString() == "s")
                {
                    state_meter02 = "Stopped";
                }
                else
                {
                    state_meter02 = "Running";
                }

                //----------Display DIN----------

                string din1 = jObj["din"][0]["value"].ToString() + " |  freq:" + jObj["din"][0]["freq"].ToString();
                string din2 = jObj["din"][1]["value"].ToString() + " |  freq:" + jObj["din"][1]["freq"].ToString();
                string din3 = "No Data Found";
                string din4 = "No Data Found";

                //----------Display AIN----------
                string ain1 = jObj["ain"][0]["value"].ToString();
                string ain2 = jObj["ain"][1]["value"].ToString();
                string ain3 = "No Data Found";
                string ain4 = "No Data Found";

                //----------Display Relay----------
                string allrelayvalue = "";
                string max_gauge = jObj["g_max"].ToString();
                // The relay states are joined with pipes and no trailing pipe: three states 0, 1,
                // 0 give "0|1|0". If "relay" is not an array, the cast yields null and Count
                // throws into the catch.
                JArray jsonarr_RAIN = jObj["relay"] as JArray;
                int cnt_RAIN = jsonarr_RAIN.Count;
                for (int i = 0; i < cnt_RAIN; i++)
                {
                    if (i == cnt_RAIN - 1)
                    {
                        allrelayvalue = allrelayvalue + jObj["relay"][i]["state"].ToString();
                    }
                    else
                    {
                        allrelayvalue = allrelayvalue + jObj["relay"][i]["state"].ToString() + "|";
                    }
                }

                //----------Display Input Voltage and Temperature----------
                string tbx_volt = jObj["status"]["input_voltage"].ToString();
                // The value and its unit type are joined with no separator: "25" and "C" give
                // "25C".
                string tbx_temp = jObj["status"]["onboard_temp01"].ToString() + jObj["status"]["onboard_temp01_type"].ToString();

                // Uses its own connection because this runs on the MQTT thread, at the same time
                // as the loop's connections.
                SqlConnection mqttconn = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
                SqlCommand mqttcom = new SqlCommand("sp_insertactivedevicedatalog", mqttconn); //Stored Procedure
                mqttcom.Connection = mqttconn;
                mqttcom.CommandType = CommandType.StoredProcedure;
                mqttcom.Parameters.AddWithValue("@addrs", ip.Trim());
                mqttcom.Parameters.AddWithValue("@srvname", device_name.Trim());
                mqttcom.Parameters.AddWithValue("@Dtm", tbx_server_lt.Trim());
                mqttcom.Parameters.AddWithValue("@macaddress", mac_add.Trim());
                mqttcom.Parameters.AddWithValue("@meter1hour", tbx_h1.Trim());
                mqttcom.Parameters.AddWithValue("@meter1state", state_meter01.Trim());
                mqttcom.Parameters.AddWithValue("@meter2hours", tbx_h2.Trim());
                mqttcom.Parameters.AddWithValue("@meter2state", state_meter02.Trim());
                mqttcom.Parameters.AddWithValue("@din1value", din1.Trim());
                mqttcom.Parameters.AddWithValue("@din2value", din2.Trim());
                mqttcom.Parameters.AddWithValue("@din3value", din3.Trim());
                mqttcom.Parameters.AddWithValue("@din4value", din4.Trim());
                mqttcom.Parameters.AddWithValue("@ain1value", ain1.Trim());
                mqttcom.Parameters.AddWithValue("@ain2value", ain2.Trim());
                mqttcom.Parameters.AddWithValue("@ain3value", ain3.Trim());
                mqttcom.Parameters.AddWithValue("@ain4value", ain4.Trim());
                mqttcom.Parameters.AddWithValue("@relaystate", allrelayvalue.Trim());
                mqttcom.Parameters.AddWithValue("@inputvoltage", tbx_volt.Trim());
                mqttcom.Parameters.AddWithValue("@temp", tbx_temp.Trim());
                mqttcom.Parameters.AddWithValue("@MAXG", max_gauge.Trim());
                DateTime dd = DateTime.Now;
                mqttcom.Parameters.AddWithValue("@created_at", dd);
                mqttconn.Open();
                mqttcom.ExecuteNonQuery();
                mqttconn.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Connects to the device and runs the whole telnet exchange on a separate thread, then
        /// waits for that thread to finish. An unreadable port raises FormatException and a refused
        /// connection raises SocketException. Either one returns without logging.
        /// </summary>
        private void SelectDataFromWifiHourMeterByTelnet(string ip, string portno, string passwd)
        {
            password = passwd;
            try
            {
                // int.Parse reads the untrimmed port text from the loop.
                int bport = int.Parse(portno);
                tcpclient = new TcpClient(ip, bport);
            }
            catch (Exception e) when (e is SocketException || e is FormatException)
            {
                return;
            }
            // Once connected, get the stream
            networkStream = tcpclient.GetStream();
            readWriteThread = new Thread(readWrite);
            readWriteThread.Start();
            // The reader uses the fields above, so the next device waits until it is done.
            readWriteThread.Join();
        }

        /// <summary>
        /// The order of steps matters. It reads the greeting, sends the password, reads four more
        /// replies, and sends "report". It then collects reply chunks until one contains '&gt;',
        /// takes two more chunks after that, and stops. Every read is one chunk of up to 1024
        /// bytes, not one line. Any error closes the connection without logging.
        /// </summary>
        private void readWrite()
        {
            try
            {
                string str;
                string inputLine = read();
                Console.WriteLine(inputLine);
                str = Console.ReadLine();
                // If Console.ReadLine yields null, string concatenation treats it as empty, and
                // only the password is sent.
                write(str + password);
                inputLine = read();
                Console.WriteLine(inputLine);
                str = Console.ReadLine();
                inputLine = read();
                Console.WriteLine(inputLine);
                str = Console.ReadLine();
                inputLine = read();
                Console.WriteLine(inputLine);
                str = Console.ReadLine();
                inputLine = read();
                Console.WriteLine(inputLine);
                str = Console.ReadLine();
                write(str + "report");
                // The first chunk after "report" is not added to finaldata; collection starts with
                // the next chunk.
                inputLine = read();
                string finaldata = "";
                // An empty read is the device closing the connection before the end marker.
                while (inputLine != "")
                {
                    Console.WriteLine(inputLine);
                    str = Console.ReadLine();
                    inputLine = read();
                    finaldata = finaldata + inputLine;
                    if (inputLine.Contains('>'))
                    {
                        Console.WriteLine(inputLine);
                        str = Console.ReadLine();
                        inputLine = read();
                        finaldata = finaldata + inputLine;
                        Console.WriteLine(inputLine);
                        str = Console.ReadLine();
                        inputLine = read();
                        finaldata = finaldata + inputLine;
                        break;
                    }
                }

                // All the collected text is trimmed and passed to LogTelnetData; only after that
                // are the stream and connection closed.
                LogTelnetData(finaldata.Trim());
                networkStream.Close();
                tcpclient.Close();
            }
            catch
            {
                tcpclient.Close();
            }
        }

        /// <summary>
        /// Appends Environment.NewLine and sends the text as ASCII, which turns any non-ASCII
        /// character into '?'. Write errors are swallowed, so the next read simply waits for
        /// whatever the device sends.
        /// </summary>
        public void write(string message)
        {
            try
            {
                message = message + Environment.NewLine;
                byte[] binaryData = Encoding.ASCII.GetBytes(message);
                // Send the text command to the hour meter.
                networkStream.Write(binaryData, 0, binaryData.Length);
                networkStream.Flush();
            }
            catch
            {
            }
        }

        public string read()
        {
            // Basically how it works is that the Read function actually reads the string & stores it in the 'bytes'
            // array, then GetString() knows how many characters to go from the first index (0). Otherwise you get junk.
            byte[] bytes = new byte[1024];
            string bytestream = "";
            // The Read function returns a integer of how many bytes was read so that's how we know to stop when bytes == 0.
            int numbytes = networkStream.Read(bytes, 0, bytes.Length);
            // ASCII decoding turns every byte above 127 into '?'.
            bytestream = Encoding.ASCII.GetString(bytes, 0, numbytes);
            return bytestream;
        }

        /// <summary>
        /// Removes every "OK" and every "&gt;" anywhere in the text, including inside values, and
        /// then parses what is left as one JSON object. A parse error or a missing key throws into
        /// the catch, and no row is written.
        /// </summary>
        public void LogTelnetData(string telnet_response)
        {
            try
            {
                string dt1 = telnet_response.Replace("OK", "");
                dt1 = dt1.Replace(">", "");

                JObject jObj_telnet = JObject.Parse(dt1.Trim());

                string[] dtmformatnochange = dtm_set.Split('(');
                string outer_dtm_set = dtmformatnochange[0].Trim();

                string address_t = telnetIP;
                string sname = jObj_telnet["server"]["name"].ToString();
                string dtm = jObj_telnet["server"]["td"].ToString();

                // Uses the same position-based "T" form and the am/pm path as LogMQTTData, with
                // the format taken from dtm_set.
                if (dtm.Contains("T"))
                {
                    string[] act_dtm_set = dtm.Split('T');
                    string date_part = act_dtm_set[0].Trim();
                    string year = date_part.Substring(0, 4);
                    string month = date_part.Substring(4, 2);
                    string day = date_part.Substring(6, 2);

                    string time_part = act_dtm_set[1].Trim();
                    string hr = time_part.Substring(0, 2);
                    string min = time_part.Substring(2, 2);
                    string sec = time_part.Substring(4, 2);

                    dtm = year + "/" + month + "/" + day + " " + hr + ":" + min + ":" + sec;
                    dtm = Convert.ToDateTime(dtm).ToString(outer_dtm_set);
                }
                else
                {
                    dtm = dtm.Replace("am", "").Replace("pm", "");
                    dtm = Convert.ToDateTime(dtm).ToString(outer_dtm_set);
                    dtm = dtm.Replace(",", " ");
                }

                string mac = jObj_telnet["server"]["mac"].ToString();
                string tbx_h1 = jObj_telnet["report"][0]["value"].ToString();
                string tbx_state1 = jObj_telnet["report"][0]["status"].ToString();

                // Only "s" or "S" means Stopped; any other status is Running.
                if (tbx_state1 == "s" || tbx_state1 == "S")
                {
                    tbx_state1 = "Stopped";
                }
                else
                {
                    tbx_state1 = "Running";
                }

                string tbx_h2 = jObj_telnet["report"][1]["value"].ToString();
                string tbx_state2 = jObj_telnet["report"][1]["status"].ToString();

                if (tbx_state2 == "s" || tbx_state2 == "S")
                {
                    tbx_state2 = "Stopped";
                }
                else
                {
                    tbx_state2 = "Running";
                }

                string inputs = jObj_telnet["server"]["inputs"].ToString();
                // server.inputs is expected as "a.b": a becomes DIN 1 and b becomes DIN 2. With no
                // '.', split_inputs[1] throws into the catch.
                string[] split_inputs = inputs.Split('.');
                string tbx_din1 = split_inputs[0];
                string tbx_din2 = split_inputs[1];
                string tbx_din3 = "No Data Found";
                string tbx_din4 = "No Data Found";

                string tbx_ain1 = jObj_telnet["AIN"][0]["value"].ToString();
                string tbx_ain2 = jObj_telnet["AIN"][1]["value"].ToString();
                string tbx_ain3 = "No Data Found";
                string tbx_ain4 = "No Data Found";

                string tbx_relay = jObj_telnet["server"]["relays"].ToString();

                string tbx_values = jObj_telnet["server"]["sensors"].ToString();
                // server.sensors is expected as "voltage;temperature", split on ';' into the two
                // values.
                string[] split_values = tbx_values.Split(';');
                string tbx_volt = split_values[0];
                string tbx_temp = split_values[1];

                string max_gauge = jObj_telnet["server"]["g_max"].ToString();

                // Runs on the telnet reader thread and uses its own connection, apart from the
                // loop's con and con1.
                SqlConnection telnetconn = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
                SqlCommand telnetcom = new SqlCommand("sp_insertactivedevicedatalog", telnetconn); //Stored Procedure

                telnetcom.Connection = telnetconn;
                telnetcom.CommandType = CommandType.StoredProcedure;
                telnetcom.Parameters.AddWithValue("@addrs", address_t.Trim());
                telnetcom.Parameters.AddWithValue("@srvname", sname.Trim());
                telnetcom.Parameters.AddWithValue("@Dtm", dtm.Trim());
                telnetcom.Parameters.AddWithValue("@macaddress", mac.Trim());
                telnetcom.Parameters.AddWithValue("@meter1hour", tbx_h1.Trim());
                telnetcom.Parameters.AddWithValue("@meter1state", tbx_state1.Trim());
                telnetcom.Parameters.AddWithValue("@meter2hours", tbx_h2.Trim());
                telnetcom.Parameters.AddWithValue("@meter2state", tbx_state2.Trim());
                telnetcom.Parameters.AddWithValue("@din1value", tbx_din1.Trim());
                telnetcom.Parameters.AddWithValue("@din2value", tbx_din2.Trim());
                telnetcom.Parameters.AddWithValue("@din3value", tbx_din3.Trim());
                telnetcom.Parameters.AddWithValue("@din4value", tbx_din4.Trim());
                telnetcom.Parameters.AddWithValue("@ain1value", tbx_ain1.Trim());
                telnetcom.Parameters.AddWithValue("@ain2value", tbx_ain2.Trim());
                telnetcom.Parameters.AddWithValue("@ain3value", tbx_ain3.Trim());
                telnetcom.Parameters.AddWithValue("@ain4value", tbx_ain4.Trim());
                telnetcom.Parameters.AddWithValue("@relaystate", tbx_relay.Trim());
                telnetcom.Parameters.AddWithValue("@inputvoltage", tbx_volt.Trim());
                telnetcom.Parameters.AddWithValue("@temp", tbx_temp.Trim());
                telnetcom.Parameters.AddWithValue("@MAXG", max_gauge.Trim());

                DateTime dd = DateTime.Now;
                telnetcom.Parameters.AddWithValue("@created_at", dd);

                telnetconn.Open();
                telnetcom.ExecuteNonQuery();
                telnetconn.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a form POST with a browser-like User-Agent, reads the whole reply as text and
        /// returns it. Any failure returns an empty string, including a timeout, an HTTP error
        /// status or a refused connection. Callers treat that empty string as "no data". The call
        /// blocks, so one slow device holds up the rest of the pass.
        /// </summary>
        public string webPostMethod(string device_name, string postData, string URL, string user_name, string passwd)
        {
            String webResponse = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(URL);
                httpWebRequest.Method = "POST";
                httpWebRequest.Credentials = new NetworkCredential(user_name, passwd);
                httpWebRequest.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 7.1; Trident/5.0)";

                httpWebRequest.Accept = "*/*";

                // The body is UTF-8. ContentLength is set from the byte count before the request
                // stream is written.
                byte[] data = Encoding.UTF8.GetBytes(postData);
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                httpWebRequest.ContentLength = data.Length;

                Stream newStream = httpWebRequest.GetRequestStream();
                newStream.Write(data, 0, data.Length);
                newStream.Close();

                WebResponse httpResponse = httpWebRequest.GetResponse();
                newStream = httpResponse.GetResponseStream();
                StreamReader responseReader = new StreamReader(newStream);
                webResponse = responseReader.ReadToEnd();
                responseReader.Close();
                newStream.Close();
                httpResponse.Close();

                return webResponse;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Reloads the whole log into the hidden grid, then asks for a file name. It writes a
        /// header built from the visible column names, and one line for each ticked row, each
        /// ending with a comma. Column 0, the Select tick box, is skipped in both. Any error is
        /// swallowed with no message.
        /// </summary>
        private void button_exportAllActiveDataLog_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is refilled before the dialog opens, so the export holds the log as it
                // was at that moment.
                ShowActiveDeviceDataLog();
                string pathfolder = "";
                SaveFileDialog SFD = new SaveFileDialog();
                SFD.Filter = "CSV (*.csv)|*.csv";
                SFD.FileName = "ManualDevice_DataLogHistory.csv";

                if (SFD.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Data will be exported and you will be notified when it is ready.");

                    if (File.Exists(pathfolder))
                    {
                        try
                        {
                            File.Delete(pathfolder);
                        }
                        catch (IOException ex)
                        {
                            MessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message);
                        }
                    }

                    // The header uses the column Names (Address, Server, LogDateTime, macaddress
                    // and so on), not their HeaderText.
                    int cCount = dataGridView_data_display.ColumnCount;

                    string sBui = "";

                    // Index 0 holds the header, and grid row i - 1 goes to index i, so the array
                    // has one slot per row plus the header.
                    string[] csvvalue = new string[dataGridView_data_display.RowCount + 1];

                    for (int j = 0; j < cCount; j++)
                    {
                        if (dataGridView_data_display.Columns[j].Visible == true)
                        {
                            if (j < 1)
                            {

                            }
                            else
                            {
                                sBui = sBui + dataGridView_data_display.Columns[j].Name.ToString() + ",";
                            }
                        }
                    }
                    csvvalue[0] = csvvalue[0] + sBui;

                    for (int i = 1; i - 1 < dataGridView_data_display.RowCount; i++)
                    {
                        string select_value = Convert.ToString(dataGridView_data_display.Rows[i - 1].Cells[0].Value);
                        // The Select cell holds a bool, and it converts to the text "True".
                        // ShowActiveDeviceDataLog ticks every row.
                        if (select_value == "True")
                        {
                            for (int j = 0; j < cCount; j++)
                            {
                                if (dataGridView_data_display.Columns[j].Visible == true)
                                {
                                    if (j < 1)
                                    {

                                    }
                                    else
                                    {

                                        // Values are written as they are, without quoting.
                                        csvvalue[i] = csvvalue[i] + dataGridView_data_display.Rows[i - 1].Cells[j].Value.ToString() + ",";
                                    }

                                }
                            }
                        }
                    }
                    // SFD.FileName is the full path the user chose. Encoding.UTF8 writes a
                    // byte-order mark at the start of the file.
                    File.WriteAllLines(SFD.FileName, csvvalue, Encoding.UTF8);
                    MessageBox.Show("Your file was generated and its ready for use.");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the hidden dataGridView_data_display from active_devicedatalog, one row per log
        /// record. Cell indexes 1 to 20 follow the column order in the designer, and cell 0,
        /// Select, is set to true. This grid serves as the source for the CSV export.
        /// </summary>
        public void ShowActiveDeviceDataLog()
        {
            // The old rows are cleared first, so calling this again does not add the same records
            // twice.
            dataGridView_data_display.Rows.Clear();
            dataGridView_data_display.DataSource = null;
            SqlConnection Select_conn = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
            SqlCommand Select_com;

            Select_com = new SqlCommand();
            Select_com.Connection = Select_conn;
            Select_com.CommandText = "select * from active_devicedatalog ";
            Select_conn.Open();
            SqlDataReader Select_sqlr = Select_com.ExecuteReader();
            if (Select_sqlr.HasRows)
            {

                while (Select_sqlr.Read())
                {
                    int j = dataGridView_data_display.Rows.Add();
                    // Every row starts ticked, so the export includes all of them.
                    dataGridView_data_display.Rows[j].Cells[0].Value = true;
                    dataGridView_data_display.Rows[j].Cells[1].Value = Select_sqlr["addrs"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[2].Value = Select_sqlr["srvname"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[3].Value = Select_sqlr["Dtm"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[4].Value = Select_sqlr["macaddress"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[5].Value = Select_sqlr["meter1hour"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[6].Value = Select_sqlr["meter1state"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[7].Value = Select_sqlr["meter2hours"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[8].Value = Select_sqlr["meter2state"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[9].Value = Select_sqlr["din1value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[10].Value = Select_sqlr["din2value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[11].Value = Select_sqlr["din3value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[12].Value = Select_sqlr["din4value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[13].Value = Select_sqlr["ain1value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[14].Value = Select_sqlr["ain2value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[15].Value = Select_sqlr["ain3value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[16].Value = Select_sqlr["ain4value"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[17].Value = Select_sqlr["relaystate"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[18].Value = Select_sqlr["inputvoltage"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[19].Value = Select_sqlr["temp"].ToString().Trim();
                    dataGridView_data_display.Rows[j].Cells[20].Value = Select_sqlr["MAXG"].ToString().Trim();
                }
            }
            Select_conn.Close();
        }

        /// <summary>
        /// Runs TRUNCATE TABLE on active_devicedatalog, which removes every logged row at once.
        /// Only an SqlException is reported. The success message is shown after the finally has
        /// closed the connection.
        /// </summary>
        private void button_deleteDevicedatalog_Click(object sender, EventArgs e)
        {
            DialogResult dd = MessageBox.Show("Are you sure to delete device data log from database?", "Confirmation", MessageBoxButtons.YesNo);
            if (dd == DialogResult.Yes)
            {
                SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
                try
                {
                    con.Open();
                    string trun_qry = "truncate table active_devicedatalog ";
                    SqlCommand com = new SqlCommand(trun_qry, con);
                    com.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    MessageBox.Show("!Failed, Try Again");
                    // Returning here skips the success message; the finally still closes the
                    // connection.
                    return;
                }
                finally
                {
                    con.Close();
                }
                MessageBox.Show("All Data Deleted Successfully");
            }
        }
    }
}

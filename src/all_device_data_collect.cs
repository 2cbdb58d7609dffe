using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using MiviVio.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;





namespace MiviVio
{
    /// <summary>
    /// The form owns one SQL connection plus the socket and MQTT fields below; the polling loop,
    /// the telnet reader thread and MQTT callbacks all write to them, so they hold the state of the
    /// device handled most recently, not per-device state.
    /// </summary>
    public class all_device_data_collect : Form
    {
        /// <summary>
        /// Single connection shared by every query in fetch_device_data; each query opens it,
        /// reads, and closes it again before the next Open, since opening a connection that is
        /// already open throws.
        /// </summary>
        SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
        /// <summary>
        /// Rebuilt before each query; in one pass the devicedata command is executed twice through
        /// it, once for the row count and once for the rows.
        /// </summary>
        SqlCommand com;
        /// <summary>
        /// tcpclient and networkStream hold the one telnet session in progress;
        /// SelectDataFromWifiHourMeterByTelnet sets them, and readWrite, read and write use them
        /// from the reader thread.
        /// </summary>
        private TcpClient tcpclient;
        private Thread readWriteThread;
        private NetworkStream networkStream;
        /// <summary>
        /// Telnet password of the current device, kept in a field because readWrite runs on its own
        /// thread and takes no arguments.
        /// </summary>
        String password;
        /// <summary>
        /// Raw dtm_type text loaded at the start of fetch_device_data; DisplayMQTTData and
        /// Telnet_Data_DisplayInGridview read it too, so it has to be loaded before they format a
        /// date.
        /// </summary>
        String dtm_set = "";
        /// <summary>
        /// Address of the current telnet device in ip:port form; set just before each telnet call
        /// and used by Telnet_Data_DisplayInGridview as the grid row key.
        /// </summary>
        String telnetIP;
        /// <summary>
        /// Most recent MQTT client created; each call to SelectDataFromWifiHourMeterByMQTT
        /// overwrites it, while mqtt_clients keeps one client per device.
        /// </summary>
        MqttClient client;
        /// <summary>
        /// A new random GUID text is made for each connection, so no two clients created here share
        /// an id.
        /// </summary>
        string clientId;
        /// <summary>The client each MQTT device (address and topic) got in the latest pass.</summary>
        Dictionary<string, MqttClient> mqtt_clients = new Dictionary<string, MqttClient>();
        TcpClient telnetclient;
        private System.ComponentModel.IContainer components = null;
        private ProgressBar progressBar_data_display;
        private CheckBox pavalueupdate_chkbox;
        private CheckBox temp_chkbox;
        private CheckBox inputvoltage_chkbox;
        private CheckBox relay_state_chkbox;
        private CheckBox ainvalues4_chkbox;
        private CheckBox ainvalues3_chkbox;
        private CheckBox ainvalues2_chkbox;
        private CheckBox ainvalues1_chkbox;
        private CheckBox dinvalues4_chkbox;
        private CheckBox din3values_chkbox;
        private CheckBox din2value_chkbox;
        private CheckBox meter2state_chkbox;
        private CheckBox meter2hours_chkbox;
        private CheckBox meter1state_chkbox;
        private CheckBox meter1hours_chkbox;
        private CheckBox macaddres_chkbox;
        private CheckBox tdm_chkbox;
        private CheckBox servernm_chkbox;
        private CheckBox ipaddress_chkbox;
        private Label label_data_display_updating;
        private CheckBox din1value_chkbox;
        private GroupBox data_display_gpbox;
        private Button data_update_btn;
        /// <summary>
        /// The column order set in InitializeComponent is used by index everywhere: 0 select flag,
        /// 1 address key, 2 name, 3 time, 4 MAC, 5 to 8 meter hours and states, 9 to 12 DIN, 13 to
        /// 16 AIN, 17 relays, 18 voltage, 19 temperature, 20 MAXG.
        /// </summary>
        private DataGridView dataGridView_data_display;
        private Label lbl_datadisplayfrom;
        private Button button1;
        /// <summary>
        /// Runs fetch_device_data off the UI thread; its DoWork handler is wired in
        /// InitializeComponent.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private DataGridViewCheckBoxColumn select;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn Server;
        private DataGridViewTextBoxColumn DateTime;
        private DataGridViewTextBoxColumn macaddress;
        private DataGridViewTextBoxColumn meter1hour;
        private DataGridViewTextBoxColumn meter1state;
        private DataGridViewTextBoxColumn meter2hours;
        private DataGridViewTextBoxColumn meter2state;
        private DataGridViewTextBoxColumn din1value;
        private DataGridViewTextBoxColumn din2value;
        private DataGridViewTextBoxColumn din3value;
        private DataGridViewTextBoxColumn din4value;
        private DataGridViewTextBoxColumn ain1value;
        private DataGridViewTextBoxColumn ain2value;
        private DataGridViewTextBoxColumn ain3value;
        private DataGridViewTextBoxColumn ain4values;
        private DataGridViewTextBoxColumn relaystate;
        private DataGridViewTextBoxColumn inputvoltage;
        private DataGridViewTextBoxColumn temp;
        private DataGridViewTextBoxColumn MAXG;
        private Button button_overwrite_data;

        public all_device_data_collect()
        {
            InitializeComponent();

            FormClosing += all_device_data_collect_FormClosing;

        }

        /// <summary>
        /// Shows the busy indicators and starts the background poll; the bar and label are hidden
        /// again at the end of each pass of the polling loop.
        /// </summary>
        private void all_device_data_collect_Load(object sender, EventArgs e)
        {
           
            progressBar_data_display.Visible = true;
            label_data_display_updating.Visible = true;
            // The value travels to DoWork as e.Argument and is cast back to int there, so it has
            // to stay an int.
            backgroundWorker1.RunWorkerAsync(500);
        
        }

       

        private void all_device_data_collect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dispose marks the form disposed, which the while condition in fetch_device_data
            // checks; any Invoke made after this on the disposed form throws into one of that
            // method's catch blocks.
            this.Dispose();
            Close();
        }


        /// <summary>
        /// Runs for the life of the form: loads the date format and the wait time once, then in
        /// each pass reads all devicedata rows, gathers readings for each device, writes them to
        /// the grid, hides the busy indicators and waits. It runs on the BackgroundWorker thread
        /// until its first await and is resumed after each delay by the awaiter, so every grid
        /// access goes through Invoke. An exception outside the inner try blocks ends the whole
        /// loop, and the finally closes the connection.
        /// </summary>
        public async void fetch_device_data()
        {

          
            com = new SqlCommand();
            com.Connection = con;
            com.CommandText = "select * from dtm_setting where id='1' ";
            con.Open();
            SqlDataReader reader1 = com.ExecuteReader();
            if (reader1.HasRows == true)
            {
                // If several rows match, the last one read wins; with no row, dtm_set keeps the
                // value it already had.
                while (reader1.Read())
                {
                    dtm_set = reader1["dtm_type"].ToString();

                }
                con.Close();
            }
            // Closed in both branches, so the connection is free for the frequency query that
            // follows.
            con.Close();


            // Keeps only the text before the first '(' as the .NET date format: a stored value
            // such as 'dd-MM-yyyy HH:mm:ss (24h)' gives 'dd-MM-yyyy HH:mm:ss'. Without a '(' the
            // whole trimmed value is used.
            String[] dtm_set_arr = dtm_set.Split('(');
            String dtmset_val = dtm_set_arr[0].Trim();




            
            // Per-device values, overwritten by every row read in each pass.
            String ip_address_val = "";
            String device_userid = "";
            String device_password = "";
            String device_port = "";
            String device_name = "";
            String device_type = "";
            String MQTT_topic = "";

            try
            {


                // Wait between passes in milliseconds; it stays 0 when frequency_time has no
                // matching row, so passes then follow each other with no pause.
                int freqnintrv = 0;
                com = new SqlCommand();
                com.Connection = con;
                com.CommandText = "select * from frequency_time where id='1' ";
                con.Open();
                SqlDataReader readerfreqintrv = com.ExecuteReader();
                if (readerfreqintrv.HasRows == true)
                {
                    while (readerfreqintrv.Read())
                    {
                        // The unboxing cast needs an int column; a value of another type, or NULL,
                        // throws into the outer catch and polling never starts.
                        freqnintrv = (int)readerfreqintrv["freqn_time"];
                    }
                    con.Close();
                    // Stored minutes become milliseconds: 5 gives 5 × 60000 = 300000. Values above
                    // 35791 wrap to a negative int, which Task.Delay rejects by throwing, ending
                    // the loop at its first wait.
                    freqnintrv = freqnintrv * 60000;
                }
                con.Close();
                // Counts devices handled in the current pass and is reset to 0 after the last of
                // numRows, so the while condition holds again for the next pass. An empty table
                // leaves it at 0 and polling continues. If the second read returns more rows than
                // were counted, the counter ends above 0 and the loop stops: with numRows 2 and
                // three rows read, it goes 1, 0, 1.
                int loop_ctr = 0;
                // Closing the window ends the polling.
                while (loop_ctr == 0 && !IsDisposed)
                {





                    com = new SqlCommand();
                    com.Connection = con;
                    com.CommandText = "select * from devicedata ";
                    con.Open();
                    SqlDataReader readerctr = com.ExecuteReader();
                    // The table is filled only to count the rows; its contents are not used
                    // further.
                    DataTable dt = new DataTable();
                    dt.Load(readerctr);

                    int numRows = dt.Rows.Count;

                    // Runs the same query again for the rows themselves; the count taken above is
                    // what loop_ctr is compared with, so rows added between the two runs shift
                    // where the counter resets.
                    SqlDataReader reader = com.ExecuteReader();
                   
                    // The grid belongs to the UI thread; this loop runs on a worker thread.
                    Invoke((MethodInvoker)delegate { dataGridView_data_display.DefaultCellStyle.BackColor = Color.Bisque; });


                    if (reader.HasRows == true)
                    {
                        while (reader.Read())
                        {


                            // Values are read as text; a NULL column gives an empty string, since
                            // DBNull converts to "".
                            device_type = reader["device_type"].ToString();

                            device_name = reader["device_name"].ToString();

                            ip_address_val = reader["ip_address"].ToString();
                            device_port = reader["port_no"].ToString();
                            device_userid = reader["usrnm"].ToString();
                            device_password = reader["pswd"].ToString();

                            MQTT_topic = reader["mqtt_topic"].ToString();




                            // Address and port are trimmed here for the HTTP path; the MQTT call
                            // and telnetIP receive the port as stored.
                            ip_address_val = ip_address_val.Trim();
                            String port_no = device_port.Trim();


                            // Exact, case-sensitive comparison on device_type; any other value, an
                            // empty one included, is polled over HTTP.
                            if (device_type == "MQTT Wifi Hourmeter")
                            {
                                // Returns once subscribed; this device's grid row is written
                                // later, when a message arrives and DisplayMQTTData handles it.
                                this.SelectDataFromWifiHourMeterByMQTT(ip_address_val, device_port, MQTT_topic);

                                // Each branch advances the pass counter once per row: with 3 rows
                                // it reads 1, 2, then 3, which equals numRows and resets it to 0
                                // so the next pass can start.
                                if (numRows == ++loop_ctr)
                                {
                                    loop_ctr = 0;
                                }


                            }
                            else if (device_type == "Wifi Hourmeter")
                            {
                                // Set before the call because the reader thread reads it when it
                                // builds the grid row.
                                telnetIP = ip_address_val + ":" + device_port;

                                // Blocks until the telnet session ends, since the method joins its
                                // reader thread.
                                this.SelectDataFromWifiHourMeterByTelnet(ip_address_val, device_port, device_password);

                                if (numRows == ++loop_ctr)
                                {
                                    loop_ctr = 0;
                                }

                            }
                            else
                            {


                                // These five receive the same reply text below; each reading
                                // section then parses its own copy.
                                String date_volt = "";
                                String state_time = "";
                                String hours_mac = "";
                                String analog_digi = "";
                                String rely_status = "";





                                //HTTP Post Paramitter
                                String postData = "user_id="+ device_userid + "&passwd="+ device_password;


                                // HTTP Pattern with Some changes according to IP and Port
                                String url_pattern = "";
                                // An empty port gives a URL without one; that URL is built but
                                // only requested when a port is present.
                                if (port_no != "")
                                {
                                    url_pattern = "http://" + ip_address_val + ":" + port_no;
                                }
                                else
                                {
                                    url_pattern = "http://" + ip_address_val;
                                }


                                // Each reading starts as this text; whatever the XML does not
                                // supply, or everything when no request is made, is written to the
                                // grid this way.
                                String time_date = "No Data Found";
                                String mac_addr = "No Data Found";
                                String meter1_hours = "No Data Found";
                                String meter1_state = "No Data Found";
                                String meter2_hour = "No Data Found";
                                String meter2_state = "No Data Found";
                                String DIN1_value = "No Data Found";
                                String DIN2_value = "No Data Found";
                                String DIN3_value = "No Data Found";
                                String DIN4_value = "No Data Found";
                                String AIN1_value = "No Data Found";
                                String AIN2_value = "No Data Found";
                                String AIN3_value = "No Data Found";
                                String AIN4_value = "No Data Found";
                                String relay_status = "No Data Found";
                                String inp_voltage = "No Data Found";
                                String temprature = "No Data Found";
                                String MaxG = "No Data Found";
                                // Set inside the Invoke delegate when a grid row already holds
                                // this device's address.
                                bool entryFound = false;


                                try
                                {
                                    // The request is made only when a port is stored; without one,
                                    // the device's row is written with every reading as 'No Data
                                    // Found'.
                                    if (port_no != "")
                                    {
                                        // Every reading for this device comes from this one XML
                                        // document.
                                        String URL1 = url_pattern + "/p/hours_stat.xml";
                                        // webPostMethod returns an empty string on any failure,
                                        // which makes every section below skip.
                                        String hour_meter_data = webPostMethod(device_name,postData, URL1, device_userid, device_password);
                                        // The same reply is copied into all five variables, so
                                        // each section parses the identical text.
                                        date_volt = hour_meter_data;
                                        state_time = hour_meter_data;
                                        hours_mac = hour_meter_data;
                                        analog_digi = hour_meter_data;
                                        rely_status = hour_meter_data;



                                        if (date_volt != "")
                                        {



                                            XDocument doc = XDocument.Parse(date_volt);
                                            String cur_date = "";

                                            // When the element appears more than once, the loop
                                            // leaves the last one's text.
                                            foreach (XElement hashElement in doc.Descendants("date"))
                                            {
                                                cur_date = (string)hashElement;

                                            }

                                            if (state_time != "")
                                            {
                                                XDocument doc2 = XDocument.Parse(state_time);
                                                String cur_time = "";

                                                foreach (XElement hashElement in doc2.Descendants("stateTime"))
                                                {
                                                    cur_time = (string)hashElement;
                                                }

                                                // stateTime is comma-separated and its fourth field
                                                // (index 3) is taken as the time of day; fewer than
                                                // four fields throws into the catch below and leaves
                                                // every reading unset.
                                                String[] statetime_arr = cur_time.Split(',');

                                                time_date = cur_date + ' ' + statetime_arr[3];

                                            }
                                            else
                                            {
                                                time_date = cur_date;
                                            }


                                            // Lower-case am and pm are removed before parsing, so
                                            // a 12-hour time is read as written without its
                                            // marker.
                                            time_date = time_date.Replace("am", "").Replace("pm", "");



                                            // Parsed with the current culture's rules, then
                                            // written in the configured format; text that does not
                                            // parse throws into the catch and leaves every later
                                            // reading unset.
                                            time_date = Convert.ToDateTime(time_date).ToString(dtmset_val);

                                       

                                            // Commas become spaces, so the CSV export, which
                                            // writes values unquoted, keeps this value in one
                                            // field.
                                            time_date = time_date.Replace(",", " ");

                                        }

                                        if (hours_mac != "")
                                        {


                                            XDocument doc3 = XDocument.Parse(hours_mac);
                                            String device_mac = "";

                                            foreach (XElement hashElement in doc3.Descendants("hours_mac"))
                                            {
                                                device_mac = (string)hashElement;

                                            }

                                            // Needs at least seven '|'-separated parts:
                                            // 'A|B|C|D|E|F|G' gives MAC A, meter 1 hours 'B | C',
                                            // meter 1 state D, meter 2 hours 'E | F', meter 2
                                            // state G. With fewer, the assignments before the
                                            // missing part keep their values and the throw skips
                                            // DIN, AIN, relay, voltage and temperature.
                                            String[] devicemac_arr = device_mac.Split('|');

                                            mac_addr = devicemac_arr[0];
                                            meter1_hours = devicemac_arr[1] + " | " + devicemac_arr[2];
                                            meter1_state = devicemac_arr[3];
                                            meter2_hour = devicemac_arr[4] + " | " + devicemac_arr[5];
                                            meter2_state = devicemac_arr[6];
                                        }



                                  

                                        //DIN 1234 values
                                        if (analog_digi != "")
                                        {

                                            XDocument doc6 = XDocument.Parse(analog_digi);
                                            String DIN_data = "";

                                            foreach (XElement hashElement in doc6.Descendants("ddata"))
                                            {
                                                DIN_data = (string)hashElement;

                                            }

                                            // Needs four '|'-separated parts; a missing element
                                            // gives one empty part and throws, and because the
                                            // sections run in order, every section after this one
                                            // is skipped as well.
                                            String[] DIN_value_arr = DIN_data.Split('|');

                                            DIN1_value = DIN_value_arr[0];
                                            DIN2_value = DIN_value_arr[1];
                                            DIN3_value = DIN_value_arr[2];
                                            DIN4_value = DIN_value_arr[3];
                                        }

                                        //AIN 1234 values
                                        if (analog_digi != "")
                                        {

                                            XDocument doc7 = XDocument.Parse(analog_digi);
                                            String AIN_data = "";

                                            foreach (XElement hashElement in doc7.Descendants("adata"))
                                            {
                                                AIN_data = (string)hashElement;
                                            }

                                            // Same four-part rule as the DIN values; a failure
                                            // here leaves relay, voltage and temperature unset.
                                            String[] AIN_value_arr = AIN_data.Split('|');

                                            AIN1_value = AIN_value_arr[0];
                                            AIN2_value = AIN_value_arr[1];
                                            AIN3_value = AIN_value_arr[2];
                                            AIN4_value = AIN_value_arr[3];
                                        }

                                        //Relay Status values
                                        if (rely_status != "")
                                        {

                                            XDocument doc8 = XDocument.Parse(rely_status);
                                            String relay_sts_data = "";

                                            foreach (XElement hashElement in doc8.Descendants("state"))
                                            {
                                                relay_sts_data = (string)hashElement;
                                            }


                                            // Commas in the relay list become '|' so the value
                                            // holds no comma when exported.
                                            relay_status = relay_sts_data.Replace(",", "|");

                                        }

                                        //Input voltage
                                        if (date_volt != "")
                                        {

                                            XDocument doc9 = XDocument.Parse(date_volt);
                                            foreach (XElement hashElement in doc9.Descendants("volts"))
                                            {

                                                // The last volts element's text is shown as is; no
                                                // unit or number check is applied.
                                                inp_voltage = (string)hashElement;
                                            }


                                        }

                                        //temprature
                                        if (date_volt != "")
                                        {

                                            XDocument doc10 = XDocument.Parse(date_volt);
                                            foreach (XElement hashElement in doc10.Descendants("temperature"))
                                            {

                                                // The temperature text is shown exactly as the
                                                // device sent it, with no unit added.
                                                temprature = (string)hashElement;
                                            }


                                        }

                                    }
                                }
                                catch
                                {
                                    // A reply that is not the XML expected leaves "No Data Found" in what it did
                                    // not fill, and polling goes on.
                                }



                                // Get Data From Manual IP Address to DataGrid



                                try
                                {
                                    // Invoke runs the delegate on the UI thread and waits for it,
                                    // so the row is written before the loop reaches the next
                                    // device.
                                    Invoke((MethodInvoker)delegate
                                    {



                                        // Each update first resets every row to Bisque, so only
                                        // the rows matched by the latest update show LightBlue.
                                        foreach (DataGridViewRow row1 in dataGridView_data_display.Rows)
                                        {
                                            row1.DefaultCellStyle.BackColor = Color.Bisque;
                                            // Column 1 holds the row key; a row with no address is
                                            // never matched.
                                            Object cellValue = row1.Cells[1].Value;


                                            // The address as the row stores it below: without a colon when there is no port.
                                            string concateIPWithPort = device_port.Trim() != "" ? ip_address_val.Trim() + ":" + device_port.Trim() : ip_address_val.Trim();

                                            // Match is exact text equality. MQTT rows use the bare
                                            // IP from the message and telnet rows ip:port, so each
                                            // path only finds rows written in its own key form.
                                            if (cellValue != null && cellValue.ToString() == concateIPWithPort.Trim())
                                            {
                                                entryFound = true;
                                                // Each update marks the row selected again, undoing
                                                // a deselect made by clicking in the grid.
                                                row1.Cells[0].Value = true;


                                                if (device_port.Trim() != "")
                                                {
                                                    row1.Cells[1].Value = ip_address_val.Trim() + ":" + device_port.Trim();
                                                }
                                                else
                                                {
                                                    row1.Cells[1].Value = ip_address_val.Trim();
                                                }

                                                row1.Cells[2].Value = device_name.Trim();
                                                row1.Cells[3].Value = time_date.Trim();
                                                row1.Cells[4].Value = mac_addr.Trim();
                                                row1.Cells[5].Value = meter1_hours.Trim();
                                                row1.Cells[6].Value = meter1_state.Trim();
                                                row1.Cells[7].Value = meter2_hour.Trim();
                                                row1.Cells[8].Value = meter2_state.Trim();
                                                row1.Cells[9].Value = DIN1_value.Trim();
                                                row1.Cells[10].Value = DIN2_value.Trim();
                                                row1.Cells[11].Value = DIN3_value.Trim();
                                                row1.Cells[12].Value = DIN4_value.Trim();
                                                row1.Cells[13].Value = AIN1_value.Trim();
                                                row1.Cells[14].Value = AIN2_value.Trim();
                                                row1.Cells[15].Value = AIN3_value.Trim();
                                                row1.Cells[16].Value = AIN4_value.Trim();
                                                row1.Cells[17].Value = relay_status.Trim();
                                                row1.Cells[18].Value = inp_voltage.Trim();
                                                row1.Cells[19].Value = temprature.Trim();
                                                // The HTTP reply carries no MAXG value, so column 20
                                                // shows this text for these devices.
                                                row1.Cells[20].Value = "No Data Found";


                                                row1.DefaultCellStyle.BackColor = Color.LightBlue;
                                            }

                                        }

                                        // No row holds this address yet: one is appended and
                                        // filled the same way, but left Bisque instead of
                                        // LightBlue.
                                        if (!entryFound)
                                        {



                                            // Rows.Add() returns the new row's index, which every
                                            // cell assignment below uses.
                                            int index = dataGridView_data_display.Rows.Add();


                                            dataGridView_data_display.Rows[index].Cells[0].Value = true;



                                            if (device_port.Trim() != "")
                                            {
                                                dataGridView_data_display.Rows[index].Cells[1].Value = ip_address_val.Trim() + ":" + device_port.Trim();
                                            }
                                            else
                                            {
                                                dataGridView_data_display.Rows[index].Cells[1].Value = ip_address_val.Trim();
                                            }



                                            dataGridView_data_display.Rows[index].Cells[2].Value = device_name.Trim();
                                            dataGridView_data_display.Rows[index].Cells[3].Value = time_date.Trim();
                                            dataGridView_data_display.Rows[index].Cells[4].Value = mac_addr.Trim();
                                            dataGridView_data_display.Rows[index].Cells[5].Value = meter1_hours.Trim();
                                            dataGridView_data_display.Rows[index].Cells[6].Value = meter1_state.Trim();
                                            dataGridView_data_display.Rows[index].Cells[7].Value = meter2_hour.Trim();
                                            dataGridView_data_display.Rows[index].Cells[8].Value = meter2_state.Trim();
                                            dataGridView_data_display.Rows[index].Cells[9].Value = DIN1_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[10].Value = DIN2_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[11].Value = DIN3_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[12].Value = DIN4_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[13].Value = AIN1_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[14].Value = AIN2_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[15].Value = AIN3_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[16].Value = AIN4_value.Trim();
                                            dataGridView_data_display.Rows[index].Cells[17].Value = relay_status.Trim();
                                            dataGridView_data_display.Rows[index].Cells[18].Value = inp_voltage.Trim();
                                            dataGridView_data_display.Rows[index].Cells[19].Value = temprature.Trim();
                                            dataGridView_data_display.Rows[index].Cells[20].Value = "No Data Found";
                                            dataGridView_data_display.Rows[index].DefaultCellStyle.BackColor = Color.Bisque;



                                        }




                                    });
                                }
                                catch
                                {

                                }




                                //End Manual IP Address Loop



                                if (numRows == ++loop_ctr)
                                {
                                    loop_ctr = 0;
                                }
                            }
                         


                        } // Read Entire Database ends

                       

                    }

                    // The connection is closed after each pass so the next pass can open it again.
                    con.Close();
                    try
                    {
                        Invoke((MethodInvoker)delegate
                        {

                            
                            // The busy indicators disappear after the first complete pass, and
                            // again after each pass that follows a Refresh click.
                            progressBar_data_display.Visible = false;
                            label_data_display_updating.Visible = false;


                            if (loop_ctr == 0)
                            {
                                con.Close();


                            }




                        });
                    }
                    catch
                    {

                    }
                     

                    // Pause before the next pass; afterwards the while condition checks IsDisposed
                    // again.
                    await Task.Delay(freqnintrv);
                   
                 }
        }
            catch
            {

            }
            finally
            {
                // Runs however the loop ends, so the shared connection is not left open.
                con.Close();
            }

           
       
      }




        /// <summary>
        /// Connects a client to the device's MQTT broker and subscribes to the device's topic;
        /// readings then arrive through client_MqttMsgPublishReceived rather than being returned
        /// here.
        /// </summary>
        public void SelectDataFromWifiHourMeterByMQTT(String ip_address_val,String device_port,String MQTT_topic)
        {

          // Any failure to connect or subscribe is swallowed, so one unreachable broker does not
          // stop the pass; that device just gets no readings from this attempt.
          try
          {
                    
                    //MQTT Connection Start

                    String SERVER_IP = ip_address_val;

                    ip_address_val = "127.0.0.1";

                      
                    client = new MqttClient(ip_address_val);// set MQTT Server

                    if (client.IsConnected)
                    {


                    // register to message received 
                    client.MqttMsgPublishReceived += client_MqttMsgPublishReceived;

                    clientId = Guid.NewGuid().ToString();

                    client.Connect(clientId);


                    string[] topics = { MQTT_topic.Trim() };
                    client.Subscribe(topics, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });


                    }
                    else
                    {

                    // The client this device got in the pass before is replaced, so it is disconnected.
                    string device_key = SERVER_IP + " " + MQTT_topic;
                    MqttClient previous;
                    // The key joins broker address and topic with a space, so two topics on one
                    // broker get separate clients; only a previous client that is still connected
                    // is disconnected.
                    if (mqtt_clients.TryGetValue(device_key, out previous) && previous.IsConnected)
                    {
                        previous.Disconnect();
                    }
                    // The client is built from the host name alone, so the library's default MQTT
                    // port is used.
                    client = new MqttClient(SERVER_IP);// set MQTT Server
                    // The entry is replaced before connecting; if Connect throws, it holds this
                    // unconnected client, which the next pass finds not connected and leaves
                    // alone.
                    mqtt_clients[device_key] = client;

                    // register to message received 
                    client.MqttMsgPublishReceived += client_MqttMsgPublishReceived;

                    clientId = Guid.NewGuid().ToString();

                    // Blocks the polling thread while the connection attempt runs.
                    client.Connect(clientId);

                    string[] topics = {MQTT_topic.Trim()};
                    // QoS 2 asks the broker to deliver each message exactly once; every device
                    // gets a single-topic subscription.
                    client.Subscribe(topics, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });



                     }
            }
          catch
          {

          }

        }



        /// <summary>
        /// Raised by the MQTT client, not on the UI thread, for each message on any subscribed
        /// topic; the payload is decoded as UTF-8, parsed as one JSON object and handed on. A
        /// payload that is not valid JSON is dropped without notice.
        /// </summary>
        public void client_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
          
            try
            {
                //MQTT Data As String
                String MQTT_data = Encoding.UTF8.GetString(e.Message);
                JObject jObj = JObject.Parse(MQTT_data);

                 DisplayMQTTData(jObj);
            }
            catch
            {
               
            }
           

        }

        /// <summary>
        /// Turns one device message into a grid row keyed by status.ip. A missing key makes its
        /// lookup return null and the next index or ToString throws, so the catch drops the whole
        /// message and no partial row is written.
        /// </summary>
        private void DisplayMQTTData(JObject jObj)
        {
            try
            {
                // Uses the dtm_set loaded by fetch_device_data, with the same cut at the first
                // '('.
                String[] dtm_set_arr = dtm_set.Split('(');
                String dtmset_val = dtm_set_arr[0].Trim();

                // The key is the IP reported inside the message, with no port, so it only matches
                // rows whose column 1 holds the bare address.
                String ip_address_val = jObj["status"]["ip"].ToString();
                String device_name = jObj["device_name"].ToString();
                String time_date = jObj["local_time"].ToString();

                // A 'T' marks the compact form yyyyMMddTHHmmss: the date part's characters 0-3,
                // 4-5 and 6-7 and the time part's 0-1, 2-3 and 4-5 are rebuilt as yyyy/MM/dd
                // HH:mm:ss before parsing. A shorter part makes Substring throw.
                if (time_date.Contains('T'))
                {
                    String[] mqtt_time_date_arr = time_date.Split('T');

                    String date_mqtt = mqtt_time_date_arr[0].Trim();
                    String year = date_mqtt.Substring(0, 4);
                    String month = date_mqtt.Substring(4, 2);
                    String date = date_mqtt.Substring(6, 2);

                    String time_mqtt = mqtt_time_date_arr[1].Trim();
                    String hour = time_mqtt.Substring(0, 2);
                    String minute = time_mqtt.Substring(2, 2);
                    String second = time_mqtt.Substring(4, 2);




                    time_date = year + "/" + month + "/" + date + " " + hour + ":" + minute + ":" + second;

                    time_date = Convert.ToDateTime(time_date).ToString(dtmset_val);





                }
                else
                {
                    // Any other form is parsed after removing lower-case am and pm, then formatted
                    // and cleared of commas as in the HTTP path.
                    time_date = time_date.Replace("am", "").Replace("pm", "");



                    time_date = Convert.ToDateTime(time_date).ToString(dtmset_val);
                    time_date = time_date.Replace(",", " ");
                }



                String mac_addr = jObj["mac_address"].ToString();

                //Hour Meter Values


                String meter1_hours = jObj["hour_meter"][0]["value"].ToString();
                String meter1_state = "No Data Found";
                // Only 's' or 'S' means stopped; any other status text, an empty one included,
                // shows Running.
                if (jObj["hour_meter"][0]["status"].ToString() == "s" || jObj["hour_meter"][0]["status"].ToString() == "S")
                {
                    meter1_state = "Stopped";
                }
                else
                {
                    meter1_state = "Running";
                }

                String meter2_hour = jObj["hour_meter"][1]["value"].ToString();
                String meter2_state = "No Data Found";
                if (jObj["hour_meter"][1]["status"].ToString() == "s" || jObj["hour_meter"][1]["status"].ToString() == "S")
                {
                    meter2_state = "Stopped";
                }
                else
                {
                    meter2_state = "Running";
                }



                // Each DIN shows value and frequency together, so value 1 and freq 50 give '1 |
                // freq:50'; only two inputs are read, leaving DIN 3 and 4 as 'No Data Found'.
                String DIN1_value = jObj["din"][0]["value"].ToString() + " |  freq:" + jObj["din"][0]["freq"].ToString();
                String DIN2_value = jObj["din"][1]["value"].ToString() + " |  freq:" + jObj["din"][1]["freq"].ToString();
              

                String DIN3_value = "No Data Found";
                String DIN4_value = "No Data Found";
                // Only two analog inputs are read from the message; AIN 3 and 4 stay 'No Data
                // Found'.
                String AIN1_value = jObj["ain"][0]["value"].ToString();
                String AIN2_value = jObj["ain"][1]["value"].ToString();
                String AIN3_value = "No Data Found";
                String AIN4_value = "No Data Found";

                // Relay states joined with |

                String relay_status = "";
                // A relay value that is not a JSON array makes this cast throw, dropping the
                // message.
                JArray relayarray = (JArray)jObj["relay"];
                int count = relayarray.Count;
                for (int rstats = 0; rstats < count; rstats++)
                {



                    // The last state gets no trailing '|': states 1, 0, 1 give '1|0|1', and an
                    // empty array leaves the text empty.
                    if (rstats == (count - 1))
                    {
                        relay_status = relay_status + jObj["relay"][rstats]["state"].ToString();
                    }
                    else
                    {
                        relay_status = relay_status + jObj["relay"][rstats]["state"].ToString() + "|";

                    }


                }


                String inp_voltage = jObj["status"]["input_voltage"].ToString();
                // Reading and unit text are joined with no space, so 25 and C give '25C'.
                String temprature = jObj["status"]["onboard_temp01"].ToString() + jObj["status"]["onboard_temp01_type"].ToString();
                // MAXG is filled only by the MQTT and telnet paths.
                String MaxG = jObj["g_max"].ToString();


                bool entryFound = false;

                // Invoke holds the MQTT client's thread until the UI thread has written the row;
                // on a disposed form it throws into the catch below.
                Invoke((MethodInvoker)delegate
                {


                    // Same match-or-append rule as the HTTP path, keyed by the bare IP.
                    foreach (DataGridViewRow row1 in dataGridView_data_display.Rows)
                    {
                        row1.DefaultCellStyle.BackColor = Color.Bisque;
                        Object cellValue = row1.Cells[1].Value;

                        if (cellValue != null && cellValue.ToString() == ip_address_val.Trim())
                        {
                            entryFound = true;
                            row1.Cells[0].Value = true;
                            row1.Cells[1].Value = ip_address_val.Trim();
                            row1.Cells[2].Value = device_name.Trim();
                            row1.Cells[3].Value = time_date.Trim();
                            row1.Cells[4].Value = mac_addr.Trim();
                            row1.Cells[5].Value = meter1_hours.Trim();
                            row1.Cells[6].Value = meter1_state.Trim();
                            row1.Cells[7].Value = meter2_hour.Trim();
                            row1.Cells[8].Value = meter2_state.Trim();
                            row1.Cells[9].Value = DIN1_value.Trim();
                            row1.Cells[10].Value = DIN2_value.Trim();
                            row1.Cells[11].Value = DIN3_value.Trim();
                            row1.Cells[12].Value = DIN4_value.Trim();
                            row1.Cells[13].Value = AIN1_value.Trim();
                            row1.Cells[14].Value = AIN2_value.Trim();
                            row1.Cells[15].Value = AIN3_value.Trim();
                            row1.Cells[16].Value = AIN4_value.Trim();
                            row1.Cells[17].Value = relay_status.Trim();
                            row1.Cells[18].Value = inp_voltage.Trim();
                            row1.Cells[19].Value = temprature.Trim();
                            row1.Cells[20].Value = MaxG.Trim();
                            row1.DefaultCellStyle.BackColor = Color.LightBlue;
                        }

                    }

                    if (!entryFound)
                    {

                       

                        int index = dataGridView_data_display.Rows.Add();

                        dataGridView_data_display.Rows[index].Cells[0].Value = true;
                        dataGridView_data_display.Rows[index].Cells[1].Value = ip_address_val.Trim();
                        dataGridView_data_display.Rows[index].Cells[2].Value = device_name.Trim();
                        dataGridView_data_display.Rows[index].Cells[3].Value = time_date.Trim();
                        dataGridView_data_display.Rows[index].Cells[4].Value = mac_addr.Trim();
                        dataGridView_data_display.Rows[index].Cells[5].Value = meter1_hours.Trim();
                        dataGridView_data_display.Rows[index].Cells[6].Value = meter1_state.Trim();
                        dataGridView_data_display.Rows[index].Cells[7].Value = meter2_hour.Trim();
                        dataGridView_data_display.Rows[index].Cells[8].Value = meter2_state.Trim();
                        dataGridView_data_display.Rows[index].Cells[9].Value = DIN1_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[10].Value = DIN2_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[11].Value = DIN3_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[12].Value = DIN4_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[13].Value = AIN1_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[14].Value = AIN2_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[15].Value = AIN3_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[16].Value = AIN4_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[17].Value = relay_status.Trim();
                        dataGridView_data_display.Rows[index].Cells[18].Value = inp_voltage.Trim();
                        dataGridView_data_display.Rows[index].Cells[19].Value = temprature.Trim();
                        dataGridView_data_display.Rows[index].Cells[20].Value = MaxG.Trim();

                        dataGridView_data_display.Rows[index].DefaultCellStyle.BackColor = Color.Bisque;

                    }

                });
            }
            catch (Exception ex)
            {

            }


        }

        /// <summary>
        /// Opens a TCP connection to the device and runs the telnet dialogue on a new thread,
        /// waiting for it to finish. An empty or non-numeric port, or a refused or unresolved
        /// connection, skips the device silently; a port above 65535 throws an exception not caught
        /// here, which ends the whole polling loop.
        /// </summary>
        private void SelectDataFromWifiHourMeterByTelnet(String ip, String portno,String passwd)
        {
            password = passwd;



            try
            {
                int port = int.Parse(portno);
                tcpclient = new TcpClient(ip, port);

            }
            catch (Exception e) when (e is SocketException || e is FormatException)
            {

                return;
            }

            // Reached only after a successful connect; the stream and thread set here are what
            // readWrite uses.
            networkStream = tcpclient.GetStream();
            readWriteThread = new Thread(new ThreadStart(readWrite));

            readWriteThread.Start();
            // The reader uses the fields above, so the next device waits until it is done.
            readWriteThread.Join();
          
        }

        /// <summary>
        /// Runs a fixed telnet dialogue: reads the greeting, sends the password, reads four more
        /// chunks, sends 'report' and gathers the reply until a chunk holding '&gt;' has been
        /// followed by two more reads. Each step waits on one blocking read of up to 1024 bytes, so
        /// the dialogue depends on the device sending one chunk per step. Any exception closes the
        /// client and no row is written.
        /// </summary>
        private void readWrite()
        {
            string response_from_server;
            string userInput;


            try
            {

                //This is the login stage
                response_from_server = read();
                // Each received chunk is echoed to the console; the Console.ReadLine results
                // supply the text sent in front of the password and of 'report'.
                Console.WriteLine(response_from_server);

                userInput = Console.ReadLine();

                // The line sent is the last console input followed by the password, with write
                // adding the newline.
                write(userInput + password);


                // The next four chunks are only printed; their content is not checked.
                response_from_server = read();
                Console.WriteLine(response_from_server);
                userInput = Console.ReadLine();

                response_from_server = read();
                Console.WriteLine(response_from_server);
                userInput = Console.ReadLine();

                response_from_server = read();
                Console.WriteLine(response_from_server);
                userInput = Console.ReadLine();

                response_from_server = read();
                Console.WriteLine(response_from_server);
                userInput = Console.ReadLine();

                // Asks the device for its readings; the JSON reply may span several reads.
                write(userInput + "report");
                // This first chunk after 'report' is printed but not added to
                // telnet_data_response; gathering starts with the next read.
                response_from_server = read();

                String telnet_data_response = "";

                // An empty read is the device closing the connection before the end marker.
                while (response_from_server != "")
                {


                    Console.WriteLine(response_from_server);
                    userInput = Console.ReadLine();

                    response_from_server = read();
                    telnet_data_response = telnet_data_response + response_from_server;



                    // A chunk holding '>' ends gathering after two more reads: if r1 lacks '>' and
                    // r2 has it, the kept text is r1, r2, r3 and r4 in order.
                    if (response_from_server.Contains('>'))
                    {
                        Console.WriteLine(response_from_server);
                        userInput = Console.ReadLine();

                        response_from_server = read();

                        telnet_data_response = telnet_data_response + response_from_server;


                        Console.WriteLine(response_from_server);
                        userInput = Console.ReadLine();
                        response_from_server = read();
                        telnet_data_response = telnet_data_response + response_from_server;

                        break;
                    }



                }

                // The reply is trimmed and parsed only after the whole dialogue, so a session that
                // fails earlier writes nothing to the grid.
                Telnet_Data_DisplayInGridview(telnet_data_response.Trim());

                // Stream and client are closed only after the row has been written.
                networkStream.Close();
                tcpclient.Close();

            }
            catch
            {
                // Any error closes the socket; the text gathered so far is discarded.
                tcpclient.Close();
            }
       

        }


        /// <summary>
        /// Cleans the gathered telnet text into JSON and writes it as a grid row keyed by telnetIP.
        /// A parse error or a missing key aborts silently, with no row written.
        /// </summary>
        public void Telnet_Data_DisplayInGridview(String telnet_response)
        {

            try
            {
                // Every 'OK' and every '>' is removed wherever it appears, values included, before
                // the rest is parsed as one JSON object.
                String json_response = telnet_response.Replace("OK", "");
                json_response = json_response.Replace(">", "");

                JObject jObj = JObject.Parse(json_response.Trim());

                String[] dtm_set_arr = dtm_set.Split('(');
                String dtmset_val = dtm_set_arr[0].Trim();

              

                // The key is the ip:port text set by fetch_device_data just before this session.
                String ip_address_val = telnetIP;
                String device_name = jObj["server"]["name"].ToString();
                String time_date = jObj["server"]["td"].ToString();

                // Same compact-date rule as DisplayMQTTData: yyyyMMddTHHmmss is rebuilt as
                // yyyy/MM/dd HH:mm:ss before parsing.
                if (time_date.Contains('T'))
                {

                    String[] mqtt_time_date_arr = time_date.Split('T');

                    String date_mqtt = mqtt_time_date_arr[0].Trim();
                    String year = date_mqtt.Substring(0, 4);
                    String month = date_mqtt.Substring(4, 2);
                    String date = date_mqtt.Substring(6, 2);

                    String time_mqtt = mqtt_time_date_arr[1].Trim();
                    String hour = time_mqtt.Substring(0, 2);
                    String minute = time_mqtt.Substring(2, 2);
                    String second = time_mqtt.Substring(4, 2);




                    time_date = year + "/" + month + "/" + date + " " + hour + ":" + minute + ":" + second;

                    time_date = Convert.ToDateTime(time_date).ToString(dtmset_val);

                }
                else
                {
                    time_date = time_date.Replace("am", "").Replace("pm", "");
                     


                    time_date =Convert.ToDateTime(time_date).ToString(dtmset_val);
                    time_date = time_date.Replace(",", " ");
                }



                String mac_addr = jObj["server"]["mac"].ToString();

                //Hour Meter Values


                String meter1_hours = jObj["report"][0]["value"].ToString();
                String meter1_state = jObj["report"][0]["status"].ToString();
                // Only 's' or 'S' becomes Stopped; any other status shows Running.
                if (meter1_state == "s" || meter1_state == "S")
                {
                    meter1_state = "Stopped";
                }
                else
                {
                    meter1_state = "Running";
                }

                String meter2_hour = jObj["report"][1]["value"].ToString();
                String meter2_state = jObj["report"][1]["status"].ToString();
                if (meter2_state == "s" || meter2_state == "S")
                {
                    meter2_state = "Stopped";
                }
                else
                {
                    meter2_state = "Running";
                }


                String Din_val = jObj["server"]["inputs"].ToString();

                // inputs is split on '.': '1.0' gives DIN 1 = '1' and DIN 2 = '0'; text without a
                // '.' throws and no row is written.
                String[] result = Din_val.Split('.');

                String DIN1_value = result[0];
                String DIN2_value = result[1];

                String DIN3_value = "No Data Found";
                String DIN4_value = "No Data Found";
                // Key lookups are case-sensitive: this reply uses 'AIN' where MQTT messages use
                // 'ain'.
                String AIN1_value = jObj["AIN"][0]["value"].ToString();
                String AIN2_value = jObj["AIN"][1]["value"].ToString();
                String AIN3_value = "No Data Found";
                String AIN4_value = "No Data Found";
                // The relay text is shown as sent, with no comma replacement.
                String relay_status = jObj["server"]["relays"].ToString();
                String sensor_val = jObj["server"]["sensors"].ToString();

                // sensors holds voltage and temperature separated by ';': '12.1;25' gives '12.1'
                // and '25'; without a ';' the index throws.
                String[] result2 = sensor_val.Split(';');

                String inp_voltage = result2[0];
                String temprature = result2[1];
                String MaxG = jObj["server"]["g_max"].ToString();
                bool entryFound = false;

                // Called from the reader thread while the polling thread waits on Join, so the UI
                // thread writes this row before the poll moves to the next device.
                Invoke((MethodInvoker)delegate
                {

                    foreach (DataGridViewRow row1 in dataGridView_data_display.Rows)
                    {
                        row1.DefaultCellStyle.BackColor = Color.Bisque;
                        Object cellValue = row1.Cells[1].Value;

                        if (cellValue != null && cellValue.ToString() == ip_address_val.Trim())
                        {
                            entryFound = true;
                            row1.Cells[0].Value = true;
                            row1.Cells[1].Value = ip_address_val.Trim();
                            row1.Cells[2].Value = device_name.Trim();
                            row1.Cells[3].Value = time_date.Trim();
                            row1.Cells[4].Value = mac_addr.Trim();
                            row1.Cells[5].Value = meter1_hours.Trim();
                            row1.Cells[6].Value = meter1_state.Trim();
                            row1.Cells[7].Value = meter2_hour.Trim();
                            row1.Cells[8].Value = meter2_state.Trim();
                            row1.Cells[9].Value = DIN1_value.Trim();
                            row1.Cells[10].Value = DIN2_value.Trim();
                            row1.Cells[11].Value = DIN3_value.Trim();
                            row1.Cells[12].Value = DIN4_value.Trim();
                            row1.Cells[13].Value = AIN1_value.Trim();
                            row1.Cells[14].Value = AIN2_value.Trim();
                            row1.Cells[15].Value = AIN3_value.Trim();
                            row1.Cells[16].Value = AIN4_value.Trim();
                            row1.Cells[17].Value = relay_status.Trim();
                            row1.Cells[18].Value = inp_voltage.Trim();
                            row1.Cells[19].Value = temprature.Trim();
                            row1.Cells[20].Value = MaxG.Trim();


                            row1.DefaultCellStyle.BackColor = Color.LightBlue;
                        }

                    }

                    if (!entryFound)
                    {



                        int index = dataGridView_data_display.Rows.Add();

                        dataGridView_data_display.Rows[index].Cells[0].Value = true;
                        dataGridView_data_display.Rows[index].Cells[1].Value = ip_address_val.Trim();
                        dataGridView_data_display.Rows[index].Cells[2].Value = device_name.Trim();
                        dataGridView_data_display.Rows[index].Cells[3].Value = time_date.Trim();
                        dataGridView_data_display.Rows[index].Cells[4].Value = mac_addr.Trim();
                        dataGridView_data_display.Rows[index].Cells[5].Value = meter1_hours.Trim();
                        dataGridView_data_display.Rows[index].Cells[6].Value = meter1_state.Trim();
                        dataGridView_data_display.Rows[index].Cells[7].Value = meter2_hour.Trim();
                        dataGridView_data_display.Rows[index].Cells[8].Value = meter2_state.Trim();
                        dataGridView_data_display.Rows[index].Cells[9].Value = DIN1_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[10].Value = DIN2_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[11].Value = DIN3_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[12].Value = DIN4_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[13].Value = AIN1_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[14].Value = AIN2_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[15].Value = AIN3_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[16].Value = AIN4_value.Trim();
                        dataGridView_data_display.Rows[index].Cells[17].Value = relay_status.Trim();
                        dataGridView_data_display.Rows[index].Cells[18].Value = inp_voltage.Trim();
                        dataGridView_data_display.Rows[index].Cells[19].Value = temprature.Trim();
                        dataGridView_data_display.Rows[index].Cells[20].Value = MaxG.Trim();

                        dataGridView_data_display.Rows[index].DefaultCellStyle.BackColor = Color.Bisque;

                    }

                });
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Sends one line: the message plus Environment.NewLine, encoded as ASCII, so any non-ASCII
        /// character goes out as '?'.
        /// </summary>
        public void write(String message)
        {

            message = message + System.Environment.NewLine;
            byte[] buffer = Encoding.ASCII.GetBytes(message);
            networkStream.Write(buffer, 0, buffer.Length);
            networkStream.Flush();

        }

        /// <summary>
        /// One blocking Read of up to 1024 bytes, decoded as ASCII; a longer message arrives over
        /// several calls, and a closed connection returns 0 bytes, giving an empty string.
        /// </summary>
        public String read()
        {
            Byte[] data = new Byte[1024];
            String responseData = String.Empty;
            int bytes = networkStream.Read(data, 0, data.Length);
            responseData = System.Text.Encoding.ASCII.GetString(data, 0, bytes);
            return responseData;
        }


        /// <summary>
        /// POSTs the form data to URL and returns the response body as text, or an empty string
        /// when the request cannot be created, sent or answered. An HTTP error status also yields
        /// an empty string, because GetResponse throws a WebException for it.
        /// </summary>
        public string webPostMethod(String device_name,String postData, String URL, String user_name,string passwd)
        {
            String result = "";
            try
            {


                // A malformed URL throws here, into the outer catch.
                HttpWebRequest _httpRequest = (HttpWebRequest)WebRequest.Create(URL);


                try
                {

                    _httpRequest.Method = "POST";



                    // These credentials answer an authentication challenge from the device; the
                    // same user and password also travel in the form body.
                    _httpRequest.Credentials = new NetworkCredential(user_name, passwd);
                    _httpRequest.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 7.1; Trident/5.0)";
                    _httpRequest.Accept = "*/*";


                    byte[] byteArray = Encoding.UTF8.GetBytes(postData);
                    _httpRequest.ContentType = "application/x-www-form-urlencoded";
                    // The length is the UTF-8 byte count of postData, set before the request
                    // stream is opened.
                    _httpRequest.ContentLength = byteArray.Length;
                    Stream newStream = _httpRequest.GetRequestStream();
                    newStream.Write(byteArray, 0, byteArray.Length);
                    newStream.Close();
                    WebResponse _httpResponse = _httpRequest.GetResponse();
                    newStream = _httpResponse.GetResponseStream();

                    StreamReader sr = new StreamReader(newStream);
                    // The whole body is read as text with the reader's default UTF-8 decoding.
                    result = sr.ReadToEnd();

                    sr.Close();
                    newStream.Close();

                    _httpResponse.Close();

                    return result;

                }
                catch
                {
                    // An empty string tells the caller there is no data to parse.
                    return "";
                }






            }
            catch
            {
                return "";
            }


        }

        /// <summary>
        /// Each column checkbox handler follows this pattern: its checked state is copied to the
        /// Visible flag of one grid column by index, so the indexes must match the AddRange order
        /// in InitializeComponent. Hidden columns are also left out of the CSV export.
        /// </summary>
        private void ipaddress_chkbox_CheckedChanged_1(object sender, EventArgs e)
        {
            if (ipaddress_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[1].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[1].Visible = false;
            }
        }

        private void servernm_chkbox_CheckedChanged_1(object sender, EventArgs e)
        {
            if (servernm_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[2].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[2].Visible = false;
            }
        }

        private void tdm_chkbox_CheckedChanged_1(object sender, EventArgs e)
        {
            if (tdm_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[3].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[3].Visible = false;
            }
        }

        private void macaddres_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (macaddres_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[4].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[4].Visible = false;
            }
        }

        private void meter1hours_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter1hours_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[5].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[5].Visible = false;
            }
        }

        private void meter1state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter1state_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[6].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[6].Visible = false;
            }
        }

        private void meter2hours_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter2hours_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[7].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[7].Visible = false;
            }
        }

        private void meter2state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter2state_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[8].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[8].Visible = false;
            }
        }

        private void din1value_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (din1value_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[9].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[9].Visible = false;
            }
        }

        private void din2value_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (din2value_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[10].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[10].Visible = false;
            }
        }

        private void din3values_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (din3values_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[11].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[11].Visible = false;
            }
        }

        private void dinvalues4_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (dinvalues4_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[12].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[12].Visible = false;
            }
        }

        private void ainvalues1_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ainvalues1_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[13].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[13].Visible = false;
            }
        }

        private void ainvalues2_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ainvalues2_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[14].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[14].Visible = false;
            }
        }

        private void ainvalues3_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ainvalues3_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[15].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[15].Visible = false;
            }
        }

        private void ainvalues4_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ainvalues4_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[16].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[16].Visible = false;
            }
        }

        private void relay_state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (relay_state_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[17].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[17].Visible = false;
            }
        }

        private void inputvoltage_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (inputvoltage_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[18].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[18].Visible = false;
            }
        }

        private void temp_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (temp_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[19].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[19].Visible = false;
            }
        }

        /// <summary>
        /// This checkbox, labelled MAX G, controls column 20, the MAXG column.
        /// </summary>
        private void pavalueupdate_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (pavalueupdate_chkbox.Checked == true)
            {
                this.dataGridView_data_display.Columns[20].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[20].Visible = false;
            }
        }

        /// <summary>
        /// Clears the grid and shows the busy indicators but does not start a pass itself; rows
        /// come back as the running loop and MQTT messages rewrite them, and the indicators hide at
        /// the end of the next pass.
        /// </summary>
        private void data_update_btn_Click(object sender, EventArgs e)
        {

            dataGridView_data_display.Rows.Clear();
            progressBar_data_display.Visible = true;
            label_data_display_updating.Visible = true;
           




            dataGridView_data_display.Refresh();

        }

        private void data_display_gpbox_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the selected rows to a CSV file: a header line of the visible columns' Name
        /// values, leaving out column 0, then one line per grid row. Values are not quoted and each
        /// is followed by a comma, so every line ends with one.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            String filename = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV (*.csv)|*.csv";
            saveFileDialog.FileName = "ManualDevice_Data.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Data will be exported and you will be notified when it is ready.");
                if (File.Exists(filename))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show("It wasn't possible to write the data to the disk." + ex.Message);
                    }
                }

                int colCount = dataGridView_data_display.ColumnCount;
                string columnNames = "";
                // One slot per grid row plus the header: grid row i-1 goes into slot i, and an
                // unselected row leaves its slot null, which File.WriteAllLines writes as an empty
                // line.
                string[] outputCsv = new string[dataGridView_data_display.RowCount + 1];
                for (int i = 0; i < colCount; i++)
                {
                    // Column 0, the select flag, is never exported; hidden columns are skipped in
                    // both header and data.
                    if (dataGridView_data_display.Columns[i].Visible == true && i >= 1)
                    {
                        columnNames += dataGridView_data_display.Columns[i].Name.ToString() + ",";

                    }

                }

                outputCsv[0] += columnNames;









                for (int i = 1; (i - 1) < dataGridView_data_display.RowCount; i++)
                {
                    // Convert.ToString gives 'True' both for the bool true set by the updaters and
                    // for the string 'True' set by the click handler, so either marks the row as
                    // selected.
                    String select_value = Convert.ToString(dataGridView_data_display.Rows[i - 1].Cells[0].Value);

                    if (select_value == "True")
                    {

                        for (int j = 0; j < colCount; j++)
                        {
                            if (dataGridView_data_display.Columns[j].Visible == true && j >= 1)
                            {
                                // A cell with no value would make ToString throw; the updaters
                                // fill all 21 cells of every row they write.
                                outputCsv[i] += dataGridView_data_display.Rows[i - 1].Cells[j].Value.ToString() + ",";

                            }

                        }

                    }



                }



                // Writes to the chosen file as UTF-8 with a byte-order mark, replacing any
                // existing file.
                File.WriteAllLines(saveFileDialog.FileName, outputCsv, Encoding.UTF8);
                MessageBox.Show("Your file was generated and its ready for use.");
            }






        }

        /// <summary>
        /// The grid is read-only, so the select column is toggled here: the value is stored as the
        /// string 'True' or 'False' and the row turns Bisque or White. The next update of that
        /// device sets it back to true and recolours it.
        /// </summary>
        private void dataGridView_data_display_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                String select_value = Convert.ToString(dataGridView_data_display.Rows[e.RowIndex].Cells[0].Value);

                if (select_value == "True")
                {
                    dataGridView_data_display.Rows[e.RowIndex].Cells[0].Value = "False";
                    dataGridView_data_display.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                }
                else
                {
                    dataGridView_data_display.Rows[e.RowIndex].Cells[0].Value = "True";
                    dataGridView_data_display.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Bisque;
                }
            }
        }

        /// <summary>
        /// DoWork returns as soon as fetch_device_data reaches its first await, so the worker
        /// reports completion while polling carries on.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
          
                // The Load handler passes an int; an argument of any other type would throw here.
                int inputIntValue = (int)e.Argument;

                BackgroundProcessLogicMethod(worker, inputIntValue);
         

           
        }

        /// <summary>
        /// Calls fetch_device_data without awaiting it; that method catches its own exceptions, so
        /// none reach here.
        /// </summary>
        private async void BackgroundProcessLogicMethod(BackgroundWorker bw, int inputIntValue)
        {

          

            fetch_device_data();
        }

        /// <summary>
        /// After a Yes answer, empties active_devicedatalog with TRUNCATE, which removes every row
        /// at once. Only SqlException is caught and reported; the finally closes the connection
        /// either way.
        /// </summary>
        private void button_overwrite_data_Click(object sender, EventArgs e)
        {
            DialogResult decision = MessageBox.Show("Do you want to overwrite on the previous data log? If 'yes' it will delete previous data log permanetly.","Confirmation", MessageBoxButtons.YesNo);
            if (decision == DialogResult.Yes)
            {
                String conString = Settings.Default.Database1ConnectionString;
                // Uses its own connection, separate from the one the polling loop shares.
                SqlConnection CN = new SqlConnection(conString);

                string SQLcode = "truncate table active_devicedatalog ";
                 
                try
                {
                    CN.Open();
                    SqlCommand CMD = new SqlCommand(SQLcode, CN);
                    CMD.ExecuteNonQuery();
                }
                catch (SqlException)
                {
                    MessageBox.Show("!Failed, Try Again");
                    return;
                }
                finally
                {
                    CN.Close();
                }

                MessageBox.Show("Previous data log has deleted successfully");
            }
        }

        /// <summary>
        /// After base.Dispose the form reports IsDisposed, which ends the polling loop at its next
        /// check.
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
        /// Builds the controls. The Columns.AddRange order fixes the 0 to 20 indexes used by the
        /// updaters, checkboxes and export; every column checkbox starts checked, so all columns
        /// start visible, and the grid is read-only with no user-added rows. It also wires Load,
        /// which starts polling, and DoWork.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(all_device_data_collect));
            this.progressBar_data_display = new ProgressBar();
            this.pavalueupdate_chkbox = new CheckBox();
            this.temp_chkbox = new CheckBox();
            this.inputvoltage_chkbox = new CheckBox();
            this.relay_state_chkbox = new CheckBox();
            this.ainvalues4_chkbox = new CheckBox();
            this.ainvalues3_chkbox = new CheckBox();
            this.ainvalues2_chkbox = new CheckBox();
            this.ainvalues1_chkbox = new CheckBox();
            this.dinvalues4_chkbox = new CheckBox();
            this.din3values_chkbox = new CheckBox();
            this.din2value_chkbox = new CheckBox();
            this.meter2state_chkbox = new CheckBox();
            this.meter2hours_chkbox = new CheckBox();
            this.meter1state_chkbox = new CheckBox();
            this.meter1hours_chkbox = new CheckBox();
            this.macaddres_chkbox = new CheckBox();
            this.tdm_chkbox = new CheckBox();
            this.servernm_chkbox = new CheckBox();
            this.ipaddress_chkbox = new CheckBox();
            this.label_data_display_updating = new Label();
            this.din1value_chkbox = new CheckBox();
            this.data_display_gpbox = new GroupBox();
            this.dataGridView_data_display = new DataGridView();
            this.select = new DataGridViewCheckBoxColumn();
            this.Address = new DataGridViewTextBoxColumn();
            this.Server = new DataGridViewTextBoxColumn();
            this.DateTime = new DataGridViewTextBoxColumn();
            this.macaddress = new DataGridViewTextBoxColumn();
            this.meter1hour = new DataGridViewTextBoxColumn();
            this.meter1state = new DataGridViewTextBoxColumn();
            this.meter2hours = new DataGridViewTextBoxColumn();
            this.meter2state = new DataGridViewTextBoxColumn();
            this.din1value = new DataGridViewTextBoxColumn();
            this.din2value = new DataGridViewTextBoxColumn();
            this.din3value = new DataGridViewTextBoxColumn();
            this.din4value = new DataGridViewTextBoxColumn();
            this.ain1value = new DataGridViewTextBoxColumn();
            this.ain2value = new DataGridViewTextBoxColumn();
            this.ain3value = new DataGridViewTextBoxColumn();
            this.ain4values = new DataGridViewTextBoxColumn();
            this.relaystate = new DataGridViewTextBoxColumn();
            this.inputvoltage = new DataGridViewTextBoxColumn();
            this.temp = new DataGridViewTextBoxColumn();
            this.MAXG = new DataGridViewTextBoxColumn();
            this.lbl_datadisplayfrom = new Label();
            this.backgroundWorker1 = new BackgroundWorker();
            this.button_overwrite_data = new Button();
            this.button1 = new Button();
            this.data_update_btn = new Button();
            this.data_display_gpbox.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView_data_display)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar_data_display
            // 
            this.progressBar_data_display.Location = new Point(503, 175);
            this.progressBar_data_display.Name = "progressBar_data_display";
            this.progressBar_data_display.Size = new Size(234, 23);
            this.progressBar_data_display.Style = ProgressBarStyle.Marquee;
            this.progressBar_data_display.TabIndex = 19;
            this.progressBar_data_display.Visible = false;
            // 
            // pavalueupdate_chkbox
            // 
            this.pavalueupdate_chkbox.AutoSize = true;
            this.pavalueupdate_chkbox.Checked = true;
            this.pavalueupdate_chkbox.CheckState = CheckState.Checked;
            this.pavalueupdate_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pavalueupdate_chkbox.ForeColor = Color.Black;
            this.pavalueupdate_chkbox.Location = new Point(871, 55);
            this.pavalueupdate_chkbox.Name = "pavalueupdate_chkbox";
            this.pavalueupdate_chkbox.Size = new Size(60, 17);
            this.pavalueupdate_chkbox.TabIndex = 31;
            this.pavalueupdate_chkbox.Text = "MAX G";
            this.pavalueupdate_chkbox.UseVisualStyleBackColor = true;
            this.pavalueupdate_chkbox.CheckedChanged += new EventHandler(this.pavalueupdate_chkbox_CheckedChanged);
            // 
            // temp_chkbox
            // 
            this.temp_chkbox.AutoSize = true;
            this.temp_chkbox.Checked = true;
            this.temp_chkbox.CheckState = CheckState.Checked;
            this.temp_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.temp_chkbox.ForeColor = Color.Black;
            this.temp_chkbox.Location = new Point(776, 55);
            this.temp_chkbox.Name = "temp_chkbox";
            this.temp_chkbox.Size = new Size(86, 17);
            this.temp_chkbox.TabIndex = 30;
            this.temp_chkbox.Text = "Temperature";
            this.temp_chkbox.UseVisualStyleBackColor = true;
            this.temp_chkbox.CheckedChanged += new EventHandler(this.temp_chkbox_CheckedChanged);
            // 
            // inputvoltage_chkbox
            // 
            this.inputvoltage_chkbox.AutoSize = true;
            this.inputvoltage_chkbox.Checked = true;
            this.inputvoltage_chkbox.CheckState = CheckState.Checked;
            this.inputvoltage_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.inputvoltage_chkbox.ForeColor = Color.Black;
            this.inputvoltage_chkbox.Location = new Point(681, 55);
            this.inputvoltage_chkbox.Name = "inputvoltage_chkbox";
            this.inputvoltage_chkbox.Size = new Size(89, 17);
            this.inputvoltage_chkbox.TabIndex = 29;
            this.inputvoltage_chkbox.Text = "Input Voltage";
            this.inputvoltage_chkbox.UseVisualStyleBackColor = true;
            this.inputvoltage_chkbox.CheckedChanged += new EventHandler(this.inputvoltage_chkbox_CheckedChanged);
            // 
            // relay_state_chkbox
            // 
            this.relay_state_chkbox.AutoSize = true;
            this.relay_state_chkbox.Checked = true;
            this.relay_state_chkbox.CheckState = CheckState.Checked;
            this.relay_state_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.relay_state_chkbox.ForeColor = Color.Black;
            this.relay_state_chkbox.Location = new Point(582, 55);
            this.relay_state_chkbox.Name = "relay_state_chkbox";
            this.relay_state_chkbox.Size = new Size(81, 17);
            this.relay_state_chkbox.TabIndex = 28;
            this.relay_state_chkbox.Text = "Relay State";
            this.relay_state_chkbox.UseVisualStyleBackColor = true;
            this.relay_state_chkbox.CheckedChanged += new EventHandler(this.relay_state_chkbox_CheckedChanged);
            // 
            // ainvalues4_chkbox
            // 
            this.ainvalues4_chkbox.AutoSize = true;
            this.ainvalues4_chkbox.Checked = true;
            this.ainvalues4_chkbox.CheckState = CheckState.Checked;
            this.ainvalues4_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ainvalues4_chkbox.ForeColor = Color.Black;
            this.ainvalues4_chkbox.Location = new Point(483, 55);
            this.ainvalues4_chkbox.Name = "ainvalues4_chkbox";
            this.ainvalues4_chkbox.Size = new Size(88, 17);
            this.ainvalues4_chkbox.TabIndex = 27;
            this.ainvalues4_chkbox.Text = "AIN 4 Values";
            this.ainvalues4_chkbox.UseVisualStyleBackColor = true;
            this.ainvalues4_chkbox.CheckedChanged += new EventHandler(this.ainvalues4_chkbox_CheckedChanged);
            // 
            // ainvalues3_chkbox
            // 
            this.ainvalues3_chkbox.AutoSize = true;
            this.ainvalues3_chkbox.Checked = true;
            this.ainvalues3_chkbox.CheckState = CheckState.Checked;
            this.ainvalues3_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ainvalues3_chkbox.ForeColor = Color.Black;
            this.ainvalues3_chkbox.Location = new Point(382, 55);
            this.ainvalues3_chkbox.Name = "ainvalues3_chkbox";
            this.ainvalues3_chkbox.Size = new Size(88, 17);
            this.ainvalues3_chkbox.TabIndex = 26;
            this.ainvalues3_chkbox.Text = "AIN 3 Values";
            this.ainvalues3_chkbox.UseVisualStyleBackColor = true;
            this.ainvalues3_chkbox.CheckedChanged += new EventHandler(this.ainvalues3_chkbox_CheckedChanged);
            // 
            // ainvalues2_chkbox
            // 
            this.ainvalues2_chkbox.AutoSize = true;
            this.ainvalues2_chkbox.Checked = true;
            this.ainvalues2_chkbox.CheckState = CheckState.Checked;
            this.ainvalues2_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ainvalues2_chkbox.ForeColor = Color.Black;
            this.ainvalues2_chkbox.Location = new Point(288, 55);
            this.ainvalues2_chkbox.Name = "ainvalues2_chkbox";
            this.ainvalues2_chkbox.Size = new Size(88, 17);
            this.ainvalues2_chkbox.TabIndex = 25;
            this.ainvalues2_chkbox.Text = "AIN 2 Values";
            this.ainvalues2_chkbox.UseVisualStyleBackColor = true;
            this.ainvalues2_chkbox.CheckedChanged += new EventHandler(this.ainvalues2_chkbox_CheckedChanged);
            // 
            // ainvalues1_chkbox
            // 
            this.ainvalues1_chkbox.AutoSize = true;
            this.ainvalues1_chkbox.Checked = true;
            this.ainvalues1_chkbox.CheckState = CheckState.Checked;
            this.ainvalues1_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ainvalues1_chkbox.ForeColor = Color.Black;
            this.ainvalues1_chkbox.Location = new Point(189, 55);
            this.ainvalues1_chkbox.Name = "ainvalues1_chkbox";
            this.ainvalues1_chkbox.Size = new Size(88, 17);
            this.ainvalues1_chkbox.TabIndex = 24;
            this.ainvalues1_chkbox.Text = "AIN 1 Values";
            this.ainvalues1_chkbox.UseVisualStyleBackColor = true;
            this.ainvalues1_chkbox.CheckedChanged += new EventHandler(this.ainvalues1_chkbox_CheckedChanged);
            // 
            // dinvalues4_chkbox
            // 
            this.dinvalues4_chkbox.AutoSize = true;
            this.dinvalues4_chkbox.Checked = true;
            this.dinvalues4_chkbox.CheckState = CheckState.Checked;
            this.dinvalues4_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dinvalues4_chkbox.ForeColor = Color.Black;
            this.dinvalues4_chkbox.Location = new Point(95, 55);
            this.dinvalues4_chkbox.Name = "dinvalues4_chkbox";
            this.dinvalues4_chkbox.Size = new Size(89, 17);
            this.dinvalues4_chkbox.TabIndex = 23;
            this.dinvalues4_chkbox.Text = "DIN 4 Values";
            this.dinvalues4_chkbox.UseVisualStyleBackColor = true;
            this.dinvalues4_chkbox.CheckedChanged += new EventHandler(this.dinvalues4_chkbox_CheckedChanged);
            // 
            // din3values_chkbox
            // 
            this.din3values_chkbox.AutoSize = true;
            this.din3values_chkbox.Checked = true;
            this.din3values_chkbox.CheckState = CheckState.Checked;
            this.din3values_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.din3values_chkbox.ForeColor = Color.Black;
            this.din3values_chkbox.Location = new Point(6, 55);
            this.din3values_chkbox.Name = "din3values_chkbox";
            this.din3values_chkbox.Size = new Size(89, 17);
            this.din3values_chkbox.TabIndex = 22;
            this.din3values_chkbox.Text = "DIN 3 Values";
            this.din3values_chkbox.UseVisualStyleBackColor = true;
            this.din3values_chkbox.CheckedChanged += new EventHandler(this.din3values_chkbox_CheckedChanged);
            // 
            // din2value_chkbox
            // 
            this.din2value_chkbox.AutoSize = true;
            this.din2value_chkbox.Checked = true;
            this.din2value_chkbox.CheckState = CheckState.Checked;
            this.din2value_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.din2value_chkbox.ForeColor = Color.Black;
            this.din2value_chkbox.Location = new Point(871, 32);
            this.din2value_chkbox.Name = "din2value_chkbox";
            this.din2value_chkbox.Size = new Size(89, 17);
            this.din2value_chkbox.TabIndex = 21;
            this.din2value_chkbox.Text = "DIN 2 Values";
            this.din2value_chkbox.UseVisualStyleBackColor = true;
            this.din2value_chkbox.CheckedChanged += new EventHandler(this.din2value_chkbox_CheckedChanged);
            // 
            // meter2state_chkbox
            // 
            this.meter2state_chkbox.AutoSize = true;
            this.meter2state_chkbox.Checked = true;
            this.meter2state_chkbox.CheckState = CheckState.Checked;
            this.meter2state_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meter2state_chkbox.ForeColor = Color.Black;
            this.meter2state_chkbox.Location = new Point(681, 32);
            this.meter2state_chkbox.Name = "meter2state_chkbox";
            this.meter2state_chkbox.Size = new Size(90, 17);
            this.meter2state_chkbox.TabIndex = 19;
            this.meter2state_chkbox.Text = "Meter 2 State";
            this.meter2state_chkbox.UseVisualStyleBackColor = true;
            this.meter2state_chkbox.CheckedChanged += new EventHandler(this.meter2state_chkbox_CheckedChanged);
            // 
            // meter2hours_chkbox
            // 
            this.meter2hours_chkbox.AutoSize = true;
            this.meter2hours_chkbox.Checked = true;
            this.meter2hours_chkbox.CheckState = CheckState.Checked;
            this.meter2hours_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meter2hours_chkbox.ForeColor = Color.Black;
            this.meter2hours_chkbox.Location = new Point(582, 32);
            this.meter2hours_chkbox.Name = "meter2hours_chkbox";
            this.meter2hours_chkbox.Size = new Size(93, 17);
            this.meter2hours_chkbox.TabIndex = 18;
            this.meter2hours_chkbox.Text = "Meter 2 Hours";
            this.meter2hours_chkbox.UseVisualStyleBackColor = true;
            this.meter2hours_chkbox.CheckedChanged += new EventHandler(this.meter2hours_chkbox_CheckedChanged);
            // 
            // meter1state_chkbox
            // 
            this.meter1state_chkbox.AutoSize = true;
            this.meter1state_chkbox.Checked = true;
            this.meter1state_chkbox.CheckState = CheckState.Checked;
            this.meter1state_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meter1state_chkbox.ForeColor = Color.Black;
            this.meter1state_chkbox.Location = new Point(486, 32);
            this.meter1state_chkbox.Name = "meter1state_chkbox";
            this.meter1state_chkbox.Size = new Size(90, 17);
            this.meter1state_chkbox.TabIndex = 17;
            this.meter1state_chkbox.Text = "Meter 1 State";
            this.meter1state_chkbox.UseVisualStyleBackColor = true;
            this.meter1state_chkbox.CheckedChanged += new EventHandler(this.meter1state_chkbox_CheckedChanged);
            // 
            // meter1hours_chkbox
            // 
            this.meter1hours_chkbox.AutoSize = true;
            this.meter1hours_chkbox.Checked = true;
            this.meter1hours_chkbox.CheckState = CheckState.Checked;
            this.meter1hours_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.meter1hours_chkbox.ForeColor = Color.Black;
            this.meter1hours_chkbox.Location = new Point(384, 32);
            this.meter1hours_chkbox.Name = "meter1hours_chkbox";
            this.meter1hours_chkbox.Size = new Size(93, 17);
            this.meter1hours_chkbox.TabIndex = 16;
            this.meter1hours_chkbox.Text = "Meter 1 Hours";
            this.meter1hours_chkbox.UseVisualStyleBackColor = true;
            this.meter1hours_chkbox.CheckedChanged += new EventHandler(this.meter1hours_chkbox_CheckedChanged);
            // 
            // macaddres_chkbox
            // 
            this.macaddres_chkbox.AutoSize = true;
            this.macaddres_chkbox.Checked = true;
            this.macaddres_chkbox.CheckState = CheckState.Checked;
            this.macaddres_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.macaddres_chkbox.ForeColor = Color.Black;
            this.macaddres_chkbox.Location = new Point(288, 32);
            this.macaddres_chkbox.Name = "macaddres_chkbox";
            this.macaddres_chkbox.Size = new Size(90, 17);
            this.macaddres_chkbox.TabIndex = 15;
            this.macaddres_chkbox.Text = "MAC Address";
            this.macaddres_chkbox.UseVisualStyleBackColor = true;
            this.macaddres_chkbox.CheckedChanged += new EventHandler(this.macaddres_chkbox_CheckedChanged);
            // 
            // tdm_chkbox
            // 
            this.tdm_chkbox.AutoSize = true;
            this.tdm_chkbox.Checked = true;
            this.tdm_chkbox.CheckState = CheckState.Checked;
            this.tdm_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tdm_chkbox.ForeColor = Color.Black;
            this.tdm_chkbox.Location = new Point(190, 32);
            this.tdm_chkbox.Name = "tdm_chkbox";
            this.tdm_chkbox.Size = new Size(96, 17);
            this.tdm_chkbox.TabIndex = 14;
            this.tdm_chkbox.Text = "Time and Date";
            this.tdm_chkbox.UseVisualStyleBackColor = true;
            this.tdm_chkbox.CheckedChanged += new EventHandler(this.tdm_chkbox_CheckedChanged_1);
            // 
            // servernm_chkbox
            // 
            this.servernm_chkbox.AutoSize = true;
            this.servernm_chkbox.Checked = true;
            this.servernm_chkbox.CheckState = CheckState.Checked;
            this.servernm_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.servernm_chkbox.ForeColor = Color.Black;
            this.servernm_chkbox.Location = new Point(96, 32);
            this.servernm_chkbox.Name = "servernm_chkbox";
            this.servernm_chkbox.Size = new Size(88, 17);
            this.servernm_chkbox.TabIndex = 13;
            this.servernm_chkbox.Text = "Server Name";
            this.servernm_chkbox.UseVisualStyleBackColor = true;
            this.servernm_chkbox.CheckedChanged += new EventHandler(this.servernm_chkbox_CheckedChanged_1);
            // 
            // ipaddress_chkbox
            // 
            this.ipaddress_chkbox.AutoSize = true;
            this.ipaddress_chkbox.Checked = true;
            this.ipaddress_chkbox.CheckState = CheckState.Checked;
            this.ipaddress_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ipaddress_chkbox.ForeColor = Color.Black;
            this.ipaddress_chkbox.Location = new Point(6, 32);
            this.ipaddress_chkbox.Name = "ipaddress_chkbox";
            this.ipaddress_chkbox.Size = new Size(77, 17);
            this.ipaddress_chkbox.TabIndex = 12;
            this.ipaddress_chkbox.Text = "IP Address";
            this.ipaddress_chkbox.UseVisualStyleBackColor = true;
            this.ipaddress_chkbox.CheckedChanged += new EventHandler(this.ipaddress_chkbox_CheckedChanged_1);
            // 
            // label_data_display_updating
            // 
            this.label_data_display_updating.AutoSize = true;
            this.label_data_display_updating.Location = new Point(557, 201);
            this.label_data_display_updating.Name = "label_data_display_updating";
            this.label_data_display_updating.Size = new Size(59, 13);
            this.label_data_display_updating.TabIndex = 18;
            this.label_data_display_updating.Text = "Updating...";
            this.label_data_display_updating.TextAlign = ContentAlignment.MiddleCenter;
            this.label_data_display_updating.Visible = false;
            // 
            // din1value_chkbox
            // 
            this.din1value_chkbox.AutoSize = true;
            this.din1value_chkbox.Checked = true;
            this.din1value_chkbox.CheckState = CheckState.Checked;
            this.din1value_chkbox.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.din1value_chkbox.ForeColor = Color.Black;
            this.din1value_chkbox.Location = new Point(776, 32);
            this.din1value_chkbox.Name = "din1value_chkbox";
            this.din1value_chkbox.Size = new Size(89, 17);
            this.din1value_chkbox.TabIndex = 20;
            this.din1value_chkbox.Text = "DIN 1 Values";
            this.din1value_chkbox.UseVisualStyleBackColor = true;
            this.din1value_chkbox.CheckedChanged += new EventHandler(this.din1value_chkbox_CheckedChanged);
            // 
            // data_display_gpbox
            // 
            this.data_display_gpbox.Controls.Add(this.pavalueupdate_chkbox);
            this.data_display_gpbox.Controls.Add(this.temp_chkbox);
            this.data_display_gpbox.Controls.Add(this.inputvoltage_chkbox);
            this.data_display_gpbox.Controls.Add(this.relay_state_chkbox);
            this.data_display_gpbox.Controls.Add(this.ainvalues4_chkbox);
            this.data_display_gpbox.Controls.Add(this.ainvalues3_chkbox);
            this.data_display_gpbox.Controls.Add(this.ainvalues2_chkbox);
            this.data_display_gpbox.Controls.Add(this.ainvalues1_chkbox);
            this.data_display_gpbox.Controls.Add(this.dinvalues4_chkbox);
            this.data_display_gpbox.Controls.Add(this.din3values_chkbox);
            this.data_display_gpbox.Controls.Add(this.din2value_chkbox);
            this.data_display_gpbox.Controls.Add(this.din1value_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter2state_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter2hours_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter1state_chkbox);
            this.data_display_gpbox.Controls.Add(this.meter1hours_chkbox);
            this.data_display_gpbox.Controls.Add(this.macaddres_chkbox);
            this.data_display_gpbox.Controls.Add(this.tdm_chkbox);
            this.data_display_gpbox.Controls.Add(this.servernm_chkbox);
            this.data_display_gpbox.Controls.Add(this.ipaddress_chkbox);
            this.data_display_gpbox.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.data_display_gpbox.Location = new Point(274, 53);
            this.data_display_gpbox.Name = "data_display_gpbox";
            this.data_display_gpbox.Size = new Size(961, 96);
            this.data_display_gpbox.TabIndex = 17;
            this.data_display_gpbox.TabStop = false;
            this.data_display_gpbox.Text = "Display Options";
            this.data_display_gpbox.Enter += new EventHandler(this.data_display_gpbox_Enter);
            // 
            // dataGridView_data_display
            // 
            this.dataGridView_data_display.AccessibleRole = AccessibleRole.None;
            this.dataGridView_data_display.AllowUserToAddRows = false;
            this.dataGridView_data_display.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView_data_display.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_data_display.Anchor = AnchorStyles.Top;
            this.dataGridView_data_display.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView_data_display.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView_data_display.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView_data_display.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView_data_display.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_data_display.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_data_display.Columns.AddRange(new DataGridViewColumn[] {
            this.select,
            this.Address,
            this.Server,
            this.DateTime,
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
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView_data_display.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_data_display.Location = new Point(6, 224);
            this.dataGridView_data_display.Margin = new Padding(0);
            this.dataGridView_data_display.Name = "dataGridView_data_display";
            this.dataGridView_data_display.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            this.dataGridView_data_display.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_data_display.RowHeadersVisible = false;
            this.dataGridView_data_display.RowHeadersWidth = 400;
            this.dataGridView_data_display.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridView_data_display.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            this.dataGridView_data_display.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridView_data_display.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView_data_display.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dataGridView_data_display.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView_data_display.Size = new Size(1234, 347);
            this.dataGridView_data_display.TabIndex = 15;
            this.dataGridView_data_display.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_data_display_CellContentClick);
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
            // DateTime
            // 
            this.DateTime.HeaderText = "Time & Date";
            this.DateTime.Name = "DateTime";
            this.DateTime.ReadOnly = true;
            this.DateTime.Width = 101;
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
            this.relaystate.HeaderText = "Relay State";
            this.relaystate.Name = "relaystate";
            this.relaystate.ReadOnly = true;
            this.relaystate.Width = 96;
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
            // lbl_datadisplayfrom
            // 
            this.lbl_datadisplayfrom.AutoSize = true;
            this.lbl_datadisplayfrom.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lbl_datadisplayfrom.ForeColor = Color.Gray;
            this.lbl_datadisplayfrom.Location = new Point(462, 9);
            this.lbl_datadisplayfrom.Name = "lbl_datadisplayfrom";
            this.lbl_datadisplayfrom.Size = new Size(381, 31);
            this.lbl_datadisplayfrom.TabIndex = 14;
            this.lbl_datadisplayfrom.Text = "Manual Device Data Display";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // button_overwrite_data
            // 
            this.button_overwrite_data.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_overwrite_data.Image = Resources.overwrite_velvivia;
            this.button_overwrite_data.ImageAlign = ContentAlignment.BottomRight;
            this.button_overwrite_data.Location = new Point(6, 138);
            this.button_overwrite_data.Name = "button_overwrite_data";
            this.button_overwrite_data.Size = new Size(251, 60);
            this.button_overwrite_data.TabIndex = 32;
            this.button_overwrite_data.TabStop = false;
            this.button_overwrite_data.Text = "Overwrite To Previous Log";
            this.button_overwrite_data.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button_overwrite_data.UseVisualStyleBackColor = true;
            this.button_overwrite_data.Click += new EventHandler(this.button_overwrite_data_Click);
            // 
            // button1
            // 
            this.button1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Image = Resources.floppy_save;
            this.button1.Location = new Point(6, 75);
            this.button1.Name = "button1";
            this.button1.Size = new Size(251, 50);
            this.button1.TabIndex = 20;
            this.button1.Text = "Export To CSV";
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // data_update_btn
            // 
            this.data_update_btn.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.data_update_btn.Image = Resources.small_refresh2;
            this.data_update_btn.Location = new Point(6, 22);
            this.data_update_btn.Name = "data_update_btn";
            this.data_update_btn.Size = new Size(251, 47);
            this.data_update_btn.TabIndex = 16;
            this.data_update_btn.Text = "Refresh Data";
            this.data_update_btn.TextAlign = ContentAlignment.MiddleRight;
            this.data_update_btn.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.data_update_btn.UseVisualStyleBackColor = true;
            this.data_update_btn.Click += new EventHandler(this.data_update_btn_Click);
            // 
            // all_device_data_collect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1247, 597);
            this.Controls.Add(this.button_overwrite_data);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar_data_display);
            this.Controls.Add(this.label_data_display_updating);
            this.Controls.Add(this.data_display_gpbox);
            this.Controls.Add(this.data_update_btn);
            this.Controls.Add(this.dataGridView_data_display);
            this.Controls.Add(this.lbl_datadisplayfrom);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "all_device_data_collect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Manual Device Data ";
            this.Load += new EventHandler(this.all_device_data_collect_Load);
            this.data_display_gpbox.ResumeLayout(false);
            this.data_display_gpbox.PerformLayout();
            ((ISupportInitialize)(this.dataGridView_data_display)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

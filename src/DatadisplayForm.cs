/*
 * Listens for UDP datagrams from devices and shows one grid row per sender IP address, filled from
 * the newline-separated text each device sends. The constructor shows the marquee indicators and
 * calls discover_device_by_udp_service, which starts a single asynchronous receive chain. recv
 * ends each receive on a pool thread, marshals the parsing and grid update onto the UI thread with
 * Invoke, then queues the next receive. The checkbox handlers toggle columns by fixed index, and
 * the CSV export writes only the columns that are visible. The udpClient, the data field and the
 * listening flag are shared between the UI thread and the receive callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;


namespace MiviVio
{
    public partial class DatadisplayForm : Form
    {
        private SqlCommand com;

        /// <summary>
        /// The field initializers below run before this body, so the UDP socket is already bound by
        /// the time InitializeComponent runs.
        /// </summary>
        public DatadisplayForm()
        {
            InitializeComponent();
            
            // The indicators stay up until a datagram arrives and recv hides them after filling a
            // row.
            progressBar_data_display.Visible = true;
            progressBar_data_display.Style = ProgressBarStyle.Marquee;
            label_data_display_updating.Visible = true;
  
            dataGridView_data_display.Rows.Clear();

            // Must follow InitializeComponent, because recv updates these controls through Invoke.
            discover_device_by_udp_service();
            // Closing the window releases port 30315 and ends the receive loop.
            this.FormClosed += (s, args) => udpClient.Close();
        }
        SqlConnection con = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
        /// <summary>
        /// Bound during construction, so a second instance of this form cannot bind the same port
        /// while this one still holds it; button4_Click closes it first for that reason.
        /// </summary>
        UdpClient udpClient = new UdpClient(DeviceListForm.listenPort);
        /// <summary>
        /// Written on the receive thread and read inside the Invoke delegate; Invoke blocks until
        /// the delegate finishes, so the next datagram cannot overwrite it mid-parse.
        /// </summary>
        String data = "";
        /// <summary>
        /// Set once the receive loop has started: it re-arms itself, so Refresh starts no second
        /// loop beside it.
        /// </summary>
        bool listening;

        /// <summary>
        /// Refresh empties the grid and calls discover_device_by_udp_service, which only re-shows
        /// the indicators because the loop is already listening; rows come back as devices send
        /// again.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            progressBar_data_display.Visible = true;
            progressBar_data_display.Style = ProgressBarStyle.Marquee;
            label_data_display_updating.Visible = true;
            dataGridView_data_display.Rows.Clear();
            discover_device_by_udp_service();
        }

        //Home button
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens a new device list window on every click and leaves this form open.
            System.Windows.Forms.Form form1 = new MiviVio.DeviceListForm();
            form1.Show();
    
        }

        //Data Display
        private void button4_Click(object sender, EventArgs e)
        {
            // The socket is closed before the new form is constructed, because the new form's
            // field initializer binds the port. Closing the new form also closes this hidden one.
            this.Hide();
            // This form gives up port 30315 for the new one to bind.
            udpClient.Close();
            System.Windows.Forms.Form form1 = new MiviVio.DatadisplayForm();
            form1.Closed += (s, args) => this.Close();
            form1.Show();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form form1 = new MiviVio.AppSetting_Form();
            form1.Show();
        }

        /// <summary>
        /// Only the first successful call starts a receive. If BeginReceive throws, the message is
        /// shown and listening stays false, so a later Refresh tries again.
        /// </summary>
        public void discover_device_by_udp_service()
        {
            try
            {
                progressBar_data_display.Visible = true;
                progressBar_data_display.Style = ProgressBarStyle.Marquee;
                label_data_display_updating.Visible = true;
                if (!listening)
                {
                    udpClient.BeginReceive(recv, null);
                    listening = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each completed receive; each run handles one datagram
        /// and then arms the next.
        /// </summary>
        private void recv(IAsyncResult res)
        {
            
            string ip_address = null;
            string hostname = null;
            string mac_address = null;
            // Passed by ref to EndReceive, which replaces it with the sender's endpoint; the
            // initial address and port are never used.
            IPEndPoint RemoteIp = new IPEndPoint(IPAddress.Any, DeviceListForm.listenPort);
            byte[] received;
            try
            {
                received = udpClient.EndReceive(res, ref RemoteIp);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is SocketException)
            {
                // The window was closed: no invoke and no new receive.
                return;
            }
            data = Encoding.UTF8.GetString(received);

            try
            {
                // Grid and control access must happen on the UI thread. Invoke waits for the
                // delegate, so datagrams are handled one at a time in arrival order.
                Invoke(new MethodInvoker(() => {
                   progressBar_data_display.Visible = true;
                   progressBar_data_display.Style = ProgressBarStyle.Marquee;
                   label_data_display_updating.Visible = true;

                    ip_address = RemoteIp.Address.ToString();
                    string port_no_id = RemoteIp.Port.ToString();
                    string port_number = ip_address + ":" + port_no_id;
                    // Expected lines: 0 name, 1 time and date, 2 and 3 meter hours, 4 inputs, 5
                    // relays, 6 voltage and temperature, 7 host with port, 8 MAC. With fewer than
                    // 9 lines the delegate returns without touching the grid, but the receive is
                    // still re-armed below.
                    String[] substrings = data.Split('\n');
                    if (substrings.Length < 9)
                    {
                        return;
                    }
                    hostname = substrings[0].Trim();
                    String port_no_1 = "";
                    if (substrings[7] != null)
                    {
                        string sub_string = substrings[7];
                        if (sub_string.Contains(":"))
                        {
                            String[] piece = sub_string.Split(':');
                            port_no_1 = piece[1];
                            port_number = ip_address + ":" + port_no_1;
                        }
                        else
                        {
                            port_number = ip_address;
                        }
                    }
                    else
                    {
                        port_number = ip_address;
                    }

                    mac_address = substrings[8];

                    bool flag = false;


                    string data_id = ip_address;
                    // A comma inside this value would split it across two fields in the
                    // comma-joined CSV export.
                    string hostname_var = substrings[1].Replace(",", "-");
                    string mac_var = substrings[8].Trim();
                    string meter1_hrs = substrings[2].Trim();
                    string meter2_hrs = substrings[3].Trim();
                    string input_state = substrings[4].Trim();
                    string relay_state = substrings[5].Trim();
                    string vlt_temp_state = substrings[6].Trim();
                    // A copy of the rows: the update below removes and adds rows, which Mono's row
                    // enumerator does not allow.
                    foreach (DataGridViewRow row in dataGridView_data_display.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        object valueCell = row.Cells[0].Value;

                        // A match is removed and re-added at the end, so the device that reported
                        // most recently moves to the bottom of the grid.
                        if (valueCell != null && valueCell.ToString() == data_id)
                        {
                            progressBar_data_display.Visible = false;
                            label_data_display_updating.Visible = false;
                       
                            hostname = substrings[0];
                            flag = true;
                            dataGridView_data_display.Rows.Remove(row);
                            int n = dataGridView_data_display.Rows.Add();
                            dataGridView_data_display.Rows[n].Cells[0].Value = data_id.Trim();
                            dataGridView_data_display.Rows[n].Cells[1].Value = hostname.Trim();
                            dataGridView_data_display.Rows[n].Cells[2].Value = hostname_var.Trim();
                            dataGridView_data_display.Rows[n].Cells[3].Value = mac_var.Trim();
                            dataGridView_data_display.Rows[n].Cells[4].Value = meter1_hrs.Trim();
                            dataGridView_data_display.Rows[n].Cells[5].Value = meter2_hrs.Trim();
                            dataGridView_data_display.Rows[n].Cells[6].Value = input_state.Trim();
                            dataGridView_data_display.Rows[n].Cells[7].Value = relay_state.Trim();
                            dataGridView_data_display.Rows[n].Cells[8].Value = vlt_temp_state.Trim();
                            dataGridView_data_display.Rows[n].Cells[9].Value = port_no_1.Trim();
                        }

                    }

                    // A sender with no row gets a new one. The indicators are shown and then
                    // hidden in the same UI call, so they end up hidden.
                    if (!flag)
                    {
                        progressBar_data_display.Visible = true;
                        label_data_display_updating.Visible = true;
                        int n = dataGridView_data_display.Rows.Add();
                        dataGridView_data_display.Rows[n].Cells[0].Value = data_id.Trim();
                        dataGridView_data_display.Rows[n].Cells[1].Value = hostname.Trim();
                        dataGridView_data_display.Rows[n].Cells[2].Value = hostname_var.Trim();
                        dataGridView_data_display.Rows[n].Cells[3].Value = mac_var.Trim();
                        dataGridView_data_display.Rows[n].Cells[4].Value = meter1_hrs.Trim();
                        dataGridView_data_display.Rows[n].Cells[5].Value = meter2_hrs.Trim();
                        dataGridView_data_display.Rows[n].Cells[6].Value = input_state.Trim();
                        dataGridView_data_display.Rows[n].Cells[7].Value = relay_state.Trim();
                        dataGridView_data_display.Rows[n].Cells[8].Value = vlt_temp_state.Trim();
                        dataGridView_data_display.Rows[n].Cells[9].Value = port_no_1.Trim();
                        progressBar_data_display.Visible = false;
                        label_data_display_updating.Visible = false;
                    }


                }));
           
                // The only place the loop re-arms. It skips this if EndReceive or Invoke failed
                // because the form is closing, which stops the chain.
                udpClient.BeginReceive(recv, null);
            }
            catch (InvalidOperationException) when (IsDisposed || Disposing)
            {
                // The window was closed while this datagram was handled: no invoke and no new
                // receive.
            }

            
        }

        /// <summary>
        /// Sends postData synchronously as a form-encoded POST and returns the response body. It
        /// returns an empty string for any failure, so a failure cannot be told apart from an empty
        /// reply.
        /// </summary>
        public string webPostMethod(String postData, String URL, String user_name, String passwd)
        {
           string txtResponse = "";
           try
           {
             HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(URL);
             req.Method = "POST";
             // The credentials are offered when the server challenges for authentication.
             req.Credentials = new NetworkCredential(user_name, passwd);
             req.UserAgent = "Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 7.1; Trident/5.0)";
             req.Accept = "*/*";
             byte[] data = Encoding.UTF8.GetBytes(postData);
             req.ContentType = "application/x-www-form-urlencoded";
             // The length is the UTF-8 byte count, not the character count: "a=é" is 3 characters
             // but 4 bytes.
             req.ContentLength = data.Length;
             Stream stream = req.GetRequestStream();
             stream.Write(data, 0, data.Length);
             stream.Close();
             WebResponse response = req.GetResponse();
             stream = response.GetResponseStream();
             StreamReader reader = new StreamReader(stream);
             txtResponse = reader.ReadToEnd();
             reader.Close();
             stream.Close();
             response.Close();
             return txtResponse;
           }
           catch
           {
             return "";
           }
        }

        private void DatadisplayForm_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Each checkbox handler maps to a fixed column index in designer order, 0 for IP Address
        /// through 9 for Port No. User column reordering changes only the display order, so these
        /// indexes stay valid.
        /// </summary>
        private void ipaddress_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ipaddress_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[0].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[0].Visible = false;
            }
        }

        private void servernm_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (servernm_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[1].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[1].Visible = false;
            }
        }

        private void tdm_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (tdm_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[2].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[2].Visible = false;
            }
    }

        private void macaddres_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (macaddres_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[3].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[3].Visible = false;
            }
        }

        private void meter1hours_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter1hours_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[4].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[4].Visible = false;
            }
        }

        private void meter1state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        private void meter2hours_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (meter2hours_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[5].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[5].Visible = false;
            }
        }

        private void meter2state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void din1value_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            

        }

        private void din2value_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void din3values_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void dinvalues4_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void ainvalues1_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void ainvalues2_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void ainvalues3_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void ainvalues4_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (ainvalues4_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[6].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[6].Visible = false;
            }
        }

        private void relay_state_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (relay_state_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[7].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[7].Visible = false;
            }
        }

        private void inputvoltage_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (inputvoltage_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[8].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[8].Visible = false;
            }
        }

        /// <summary>
        /// Despite its name, this box is labelled Port Number and toggles the Port No. column.
        /// </summary>
        private void temp_chkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (temp_chkbox.Checked)
            {
                this.dataGridView_data_display.Columns[9].Visible = true;
            }
            else
            {
                this.dataGridView_data_display.Columns[9].Visible = false;
            }
        }

        private void pavalueupdate_chkbox_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Asks for a file path, builds one line per grid row plus a header, and writes them all at
        /// once.
        /// </summary>
        private void button_export_to_CSV_Click(object sender, EventArgs e)
        {
            string temparory_file_path = @"";
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "CSV (*.csv)|*.csv";
            save.FileName = "Passive_device.csv";

            if(save.ShowDialog() == DialogResult.OK)
            {
                // This message appears before any data is written, and the write below runs on the
                // UI thread.
                MessageBox.Show("Data will be exported and you will be notified when it is ready.");
                if(File.Exists(temparory_file_path))
                {
                    try
                    {
                       File.Delete(temparory_file_path);
                    }
                   catch (IOException iox)
                   {
                       MessageBox.Show("It wasn't possible to write the data to the disk." + iox.Message);
                   }
                }
                int columns_count = dataGridView_data_display.ColumnCount;
                string columnNames = "";
                // One slot for the header and one for each row; rows cannot be added by the user,
                // so RowCount counts only data rows.
                string[] output = new string[dataGridView_data_display.RowCount + 1];
                for (int i = 0; i < columns_count; i++)
                {
                    if(dataGridView_data_display.Columns[i].Visible == true)
                    {
                        
                        // The header uses the column Name, such as "IP_Address", not the
                        // HeaderText shown in the grid. Each line ends with a trailing comma.
                        columnNames += dataGridView_data_display.Columns[i].Name.ToString() + ",";
                    }
                 
                }
                output[0] += columnNames;

                for (int i = 1; (i - 1) < dataGridView_data_display.RowCount; i++)
                {
                    // Columns are written in index order, not in the order the user has dragged
                    // them to.
                    for (int j = 0; j < columns_count; j++)
                    {
                        if(dataGridView_data_display.Columns[j].Visible == true)
                        {
                            output[i] += dataGridView_data_display.Rows[i - 1].Cells[j].Value.ToString() + ",";
                        }
                     
                    }
                } 

                // Replaces any existing file at the chosen path. The full path comes from the
                // dialog's FileName after OK.
                File.WriteAllLines(save.FileName, output, Encoding.UTF8);
                MessageBox.Show("Your file was generated and its ready for use.");
            }
        }
    }
}

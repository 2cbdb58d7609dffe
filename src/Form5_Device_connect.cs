/*
 * Edits one stored device record in a window. The caller assigns the public fields, directly or
 * through the passing-value properties, before the form loads. The Load handler copies them into
 * the controls once and shows only the inputs that suit the connection type, and changing the
 * combo box reapplies the same rule. Save checks the required inputs, writes every field through
 * the sp_device_update stored procedure, and on success hides this form and opens Form_Device_Add,
 * closing this one when that form closes. Two HTTP helpers send a POST or GET request and return
 * the response body as text.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace MiviVio
{
    public partial class Form5_Device_connect : Form
    {
        /// <summary>
        /// These fields hold the record being edited. They are copied into the controls only in the
        /// Load handler, so a value assigned after the form has loaded reaches neither the screen
        /// nor the saved data.
        /// </summary>
        public string device_id;
        public string connection_type;
        public string device_name;
        public string device_address;
        public string device_portno;
        public string device_usrname;
        public string device_passwd;
        public string Mqtt_topic;
        /// <summary>
        /// Each passing-value property just reads or writes its matching public field with no
        /// checks, so null is stored as given and shows as empty text in its box.
        /// </summary>
        public string deviceid_passingvalue
        {
            set{
                device_id = value;
            }
            get{
                return device_id;
            }
        }

        public string connectiontype_passingvalue
        {
            set
            {
                connection_type = value;
            }
            get
            {
                return connection_type;
            }
        }
        public string devicename_passingvalue
        {
            set
            {
                device_name = value;
            }
            get
            {
                return device_name;
            }
        }
        public string device_address_passingvalue
        {
            set
            {
                device_address = value;
            }
            get
            {
                return device_address;
            }
        }
        public string device_portno_passingvalue
        {
            set
            {
                device_portno = value;
            }
            get
            {
                return device_portno;
            }
        }
        public string device_usrname_passingvalue
        {
            set
            {
                device_usrname = value;
            }
            get
            {
                return device_usrname;
            }
        }

        public string device_passwd_passingvalue
        {
            set
            {
                device_passwd = value;
            }
            get
            {
                return device_passwd;
            }
        }
        public string device_MqttTopic_passingvalue
        {
            set
            {
                Mqtt_topic = value;
            }
            get
            {
                return Mqtt_topic;
            }
        }



        public Form5_Device_connect()
        {
            InitializeComponent();
        }

        private void Form5_Device_connect_Load(object sender, EventArgs e)
        {
            // The device id goes into a hidden text box so that the Save handler can read it back
            // and send it as the @id of the update.
            textBox_Device_id.Text = device_id;
            comboBox_Device_Drop.Text = connection_type;
            textBox_Device_Name.Text = device_name;
            textBox_ipaddress.Text = device_address;
            textBox_port_number.Text = device_portno;
            textBox_user_name.Text = device_usrname;
            textBox_passwd.Text = device_passwd;
            textBox_MQTT_topic.Text = Mqtt_topic;
            // The connection type must match a combo box item exactly, case included; null,
            // "Network Hourmeter" or any other text takes the last branch. The user name box and
            // the MQTT topic box sit at the same spot on the form, so every branch shows at most
            // one of them.
            if (connection_type == "Wifi Hourmeter")
            {
                
                label_user_name.Visible = false;
                textBox_user_name.Visible = false;

                label_password.Visible = true;
                textBox_passwd.Visible = true;

                label_mqtttopic.Visible = false;
                textBox_MQTT_topic.Visible = false;
            }
            else if (connection_type == "MQTT Wifi Hourmeter")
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

        private void button_connect_device_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends postData as a form-urlencoded POST body with a fixed network credential and
        /// returns the response text. The body is UTF-8 encoded first so that ContentLength counts
        /// bytes, not characters: "a=1&amp;b=é" is 7 characters but 8 bytes. The request stream is
        /// written and closed before GetResponse is called.
        /// </summary>
        public string webPostMethod(string postData, string URL)
        {
            string responseFromServer = "";

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
                // Set the Method property of the request to POST.  
                request.Method = "POST";

                //Authorisation detials to access URL
                request.Credentials = new NetworkCredential("guest", "guest");

                //set browser type
                request.UserAgent = @"Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 7.1; Trident/5.0)";

                //accept any files
                request.Accept = "*/*";

                //Add post data and encode it into UTF-8.   
                byte[] byteArray = Encoding.UTF8.GetBytes(postData);

                //Set the ContentType property of the WebRequest to URLENCODE
                request.ContentType = "application/x-www-form-urlencoded";

                //Set the ContentLength property of the WebRequest.  
                request.ContentLength = byteArray.Length;

                //Get the request binary stream.  
                Stream dataStream = request.GetRequestStream();

                //Write data to the binarystream.
                dataStream.Write(byteArray, 0, byteArray.Length);

                //Close request stream
                dataStream.Close();

                //Return the servers response and set the response varibale
                WebResponse response = request.GetResponse();

                // Get the stream containing content returned by the server.  
                dataStream = response.GetResponseStream();

                // Open the stream using a StreamReader for easy access.  
                StreamReader reader = new StreamReader(dataStream);

                // Read the content from server and assign it to a string.  
                responseFromServer = reader.ReadToEnd();

                //close reader object
                reader.Close();

                //close stream
                dataStream.Close();

                //close response 
                response.Close();

                //Return the string response
                return responseFromServer;
            }
            catch
            {
                // Any failure while creating, sending or reading, including an error status from
                // the server, ends here with an empty string, the same result as a successful
                // reply with an empty body.
                return "";
            }


        }

        /// <summary>
        /// Sends a GET to URL with the logged-on user's default credentials for both the server and
        /// the proxy, and returns the whole response body. Nothing is caught here, so a bad URL, a
        /// network error or an error status throws to the caller instead of returning an empty
        /// string.
        /// </summary>
        public string webGetMethod(string URL)
        {
            string responseFromServer = "";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            // Set the Method property of the request to GET.  
            request.Method = "GET";

            //Authorisation detials to access URL
            request.Credentials = CredentialCache.DefaultCredentials;

            //set browser type
            request.UserAgent = @"Mozilla/5.0 (compatible; MSIE 9.0; Windows NT 7.1; Trident/5.0)";

            //accept any files
            request.Accept = "*/*";

            //State that default network credentials of the user are to be sent with the http request
            request.UseDefaultCredentials = true;

            //Set proxy credentials to the existing logged on user
            request.Proxy.Credentials = CredentialCache.DefaultCredentials;

            //Set the ContentType property of the WebRequest to URLENCODE
            request.ContentType = "application/x-www-form-urlencoded";


            //Return the servers response and set the response varibale
            WebResponse response = request.GetResponse();

            //Read response 
            StreamReader streamReader = new StreamReader(response.GetResponseStream());

            //Convert response to string
            responseFromServer = streamReader.ReadToEnd();

            streamReader.Close();

            return responseFromServer;
        }

        /// <summary>
        /// Applies the Load handler's visibility rule to the text now in the combo box, so
        /// switching type while editing swaps the inputs at once; hidden boxes keep their text.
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
        /// Every input is read, hidden ones included, so a user name, password or topic loaded
        /// earlier is still saved after switching to a type that hides it. The checks run in order;
        /// the first that fails shows a message, focuses its control and stops without writing.
        /// </summary>
        private void data_update_btn_Click(object sender, EventArgs e)
        {
            string id = textBox_Device_id.Text;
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
            // A missing topic for an MQTT device is refused here, and because the write sits in
            // the else branch, this case also ends without saving.
            if (conn_typ == "MQTT Wifi Hourmeter" && topic == "")
            {
                MessageBox.Show("Enter MQTT Topic");
                textBox_MQTT_topic.Focus();
            }
            else
            {
                // An exception from Open or ExecuteNonQuery is not caught in this handler and
                // leaves it.
                SqlConnection cn = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
                SqlCommand cmd = new SqlCommand("sp_device_update", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@device_type", conn_typ);
                cmd.Parameters.AddWithValue("@device_name", devc_name);
                cmd.Parameters.AddWithValue("@ip_address", ipadd);
                cmd.Parameters.AddWithValue("@port_no", port_no);
                cmd.Parameters.AddWithValue("@usrnm", usrnm);
                cmd.Parameters.AddWithValue("@pswd", pswd);
                // Every save marks the device status as "1" and stamps the update with the local
                // time of the click.
                cmd.Parameters.AddWithValue("@devicestatus", "1");
                DateTime dtn = DateTime.Now;
                cmd.Parameters.AddWithValue("@updated_at", dtn);
                cmd.Parameters.AddWithValue("@mqtt_topic", topic);
                cn.Open();
                // ExecuteNonQuery returns the number of rows affected; any nonzero value counts as
                // success, including -1, which SQL Server returns when the procedure turns row
                // counting off.
                int i = cmd.ExecuteNonQuery();
                cn.Close();
                if (i != 0)
                {
                    MessageBox.Show("Data updated Successfully, Click On Refresh Data");
                    // This form is hidden rather than closed; the Closed handler closes it only
                    // once the new Form_Device_Add is closed, so both go away together.
                    this.Hide();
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

/*
 * Runs the passive data display (DatadisplayForm), which receives UDP datagrams on port 30315 and
 * keeps one grid row per sender address. Send binds a client to a chosen loopback address, so
 * datagrams arrive from distinct senders. Datagram builds the newline-separated fields of a
 * well-formed message. Tests wait for values with Shows and read the grid inside UI.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class UdpDisplayTests
    {
        static DataGridView Grid(DatadisplayForm form) => UI.Get<DataGridView>(form, "dataGridView_data_display");

        /// <summary>Sends a datagram to port 30315 from the given loopback address, as a passive device does.</summary>
        static void Send(string from, params string[] fields)
        {
            // Port 0 lets the system choose the local port. Only the local address matters,
            // because the form keys rows by sender address.
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse(from), 0)))
            {
                byte[] datagram = Encoding.UTF8.GetBytes(string.Join("\n", fields));
                device.Send(datagram, datagram.Length, new IPEndPoint(IPAddress.Loopback, 30315));
            }
        }

        /// <summary>
        /// Builds nine fields: name, time, first hours, second hours, two input fields,
        /// voltage/temperature, a port field and a MAC address. The form shows the time's comma as
        /// a hyphen, and x:5000 becomes 5000 in the last column.
        /// </summary>
        static string[] Datagram(string name, string hours) =>
            new[] { name, "2026-12-13 10:00:00, Sun", hours, "8.00", "1,0", "0,1", "12.2V/22.0C", "x:5000", "02:00:00:00:00:01" };

        /// <summary>
        /// Returns whether any row holds the value in the given column; calling Equals on the value
        /// makes empty cells simply fail to match.
        /// </summary>
        static bool Shows(DatadisplayForm form, int column, string value) =>
            Grid(form).Rows.Cast<DataGridViewRow>().Any(r => value.Equals(r.Cells[column].Value));

        static DatadisplayForm Open()
        {
            DeviceListForm main = UI.Main;
            return UI.Show(() => new DatadisplayForm());
        }

        [Fact]
        public void DatagramsAddARowPerSenderAndUpdateIt()
        {
            DatadisplayForm form = Open();
            Send("127.0.0.1", Datagram("Pump", "75.00"));
            UI.WaitUntil(() => Shows(form, 0, "127.0.0.1"));
            // Column order is address, name, time, MAC, both hours, the two input fields,
            // voltage/temperature and port.
            UI.Run(() => Assert.Equal(new object[] { "127.0.0.1", "Pump", "2026-12-13 10:00:00- Sun", "02:00:00:00:00:01", "75.00", "8.00", "1,0", "0,1", "12.2V/22.0C", "5000" },
                Grid(form).Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()));

            Send("127.0.0.2", Datagram("Fan", "3.00"));
            Send("127.0.0.1", Datagram("Pump", "76.00"));
            UI.WaitUntil(() => Shows(form, 4, "76.00"));
            // A two-field datagram is malformed. It must not change the Pump row, which still
            // reads 76.00 below.
            Send("127.0.0.1", "Pump", "short");
            // Fan's later update showing proves the receive loop survived the malformed datagram.
            Send("127.0.0.2", Datagram("Fan", "4.00"));
            UI.WaitUntil(() => Shows(form, 4, "4.00"));
            UI.Run(() =>
            {
                DataGridViewRow[] rows = Grid(form).Rows.Cast<DataGridViewRow>().ToArray();
                Assert.Equal(new[] { "127.0.0.1", "127.0.0.2" }, rows.Select(r => (string)r.Cells[0].Value).OrderBy(a => a));
                Assert.Equal("76.00", rows.Single(r => "127.0.0.1".Equals(r.Cells[0].Value)).Cells[4].Value);
                Assert.False(UI.Get<Label>(form, "label_data_display_updating").Visible);
            });
            UI.Run(() => form.Close());
        }

        [Fact]
        public void ClosingTheDisplayWhileADeviceSendsLeavesTheProgramRunning()
        {
            DatadisplayForm form = Open();
            UI.Run(() => form.Close());
            using (Socket port = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // Mono sets SO_REUSEADDR on every socket; without it the bind fails while the port is held.
                port.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                // The exclusive bind succeeds only if closing the form released port 30315; the
                // using block then frees it again.
                port.Bind(new IPEndPoint(IPAddress.Any, 30315));
            }
            // A datagram arriving with no form open must not end the program.
            Send("127.0.0.1", Datagram("Pump", "75.00"));
            // With the display type set to Automatically, button4 opens a new display form; the
            // setting is then restored to Manually.
            Db.Setting("data_collect_active_passive", "device_displaytype", "Automatically");
            UI.Click(UI.Main, "button4");
            DatadisplayForm again = UI.Find<DatadisplayForm>();
            Db.Setting("data_collect_active_passive", "device_displaytype", "Manually");
            Send("127.0.0.1", Datagram("Pump", "76.00"));
            UI.WaitUntil(() => Shows(again, 4, "76.00"));
            UI.Run(() => again.Close());
        }

        [Fact]
        public void EachCheckBoxShowsOrHidesItsColumn()
        {
            DatadisplayForm form = Open();
            // These ten boxes map straight to columns 0 to 9, because this grid has no select
            // column.
            string[] boxes = { "ipaddress_chkbox", "servernm_chkbox", "tdm_chkbox", "macaddres_chkbox", "meter1hours_chkbox", "meter2hours_chkbox",
                "ainvalues4_chkbox", "relay_state_chkbox", "inputvoltage_chkbox", "temp_chkbox" };
            UI.Run(() =>
            {
                for (int i = 0; i < boxes.Length; i++)
                {
                    CheckBox box = UI.Get<CheckBox>(form, boxes[i]);
                    box.Checked = false;
                    Assert.False(Grid(form).Columns[i].Visible, boxes[i]);
                    box.Checked = true;
                    Assert.True(Grid(form).Columns[i].Visible, boxes[i]);
                }
                form.Close();
            });
        }

        [Fact]
        public void RefreshClearsTheGridAndListensAgain()
        {
            DatadisplayForm form = Open();
            Send("127.0.0.1", Datagram("Pump", "75.00"));
            UI.WaitUntil(() => Shows(form, 1, "Pump"));
            UI.Click(form, "data_update_btn");
            UI.Run(() =>
            {
                Assert.Equal(0, Grid(form).Rows.Count);
                Assert.True(UI.Get<Label>(form, "label_data_display_updating").Visible);
            });
            Send("127.0.0.1", Datagram("Pump", "77.00"));
            UI.WaitUntil(() => Shows(form, 4, "77.00"));

            // Still one receive loop: two datagrams that wait together each show under their sender.
            UI.Start(() => System.Threading.Thread.Sleep(1000));
            // Two senders send back to back, so both datagrams are pending at the same time.
            Send("127.0.0.1", Datagram("Pump", "78.00"));
            Send("127.0.0.2", Datagram("Fan", "5.00"));
            UI.WaitUntil(() => Shows(form, 4, "5.00") && Shows(form, 4, "78.00"));
            UI.Run(() =>
            {
                Assert.Equal("Pump", Grid(form).Rows.Cast<DataGridViewRow>().Single(r => "127.0.0.1".Equals(r.Cells[0].Value)).Cells[1].Value);
                form.Close();
            });
        }

        [Fact]
        public void ExportWritesEveryRowsVisibleColumns()
        {
            DatadisplayForm form = Open();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Send("127.0.0.1", Datagram("Pump", "75.00"));
            UI.WaitUntil(() => Shows(form, 1, "Pump"));
            // Hides the time column, so neither the header nor the data line contains it.
            UI.Run(() => UI.Get<CheckBox>(form, "tdm_chkbox").Checked = false);
            UI.Click(form, "button_export_to_CSV");
            UI.SaveAs(file);
            Assert.Equal("Data will be exported and you will be notified when it is ready.", UI.Answer());
            Assert.Equal("Your file was generated and its ready for use.", UI.Answer());
            UI.Run(() => form.Close());
            Assert.Equal(new[]
            {
                "IP_Address,hostname,macaddress,meter1hour,meter2hours,Input_Values,relaystate,inputvoltage,portno,",
                "127.0.0.1,Pump,02:00:00:00:00:01,75.00,8.00,1,0,0,1,12.2V/22.0C,5000,",
            }, File.ReadAllLines(file));
        }
    }
}

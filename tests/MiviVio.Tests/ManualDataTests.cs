/*
 * Runs the Manual Device Data form (all_device_data_collect) end to end against devices and
 * settings seeded through Db. Each test opens the form with UI.Show and waits with UI.WaitUntil
 * until the polling has filled dataGridView_data_display. Rows are found by the address in cell 1,
 * and their readings are then checked by fixed column index. Tests that change the shared dtm_type
 * or freqn_time settings restore them in a finally block, so the setting reverts even when a wait
 * fails. Grid reads and form.Close are wrapped in UI.Run.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class ManualDataTests
    {
        /// <summary>
        /// Finds the display grid on the given form by its control name.
        /// </summary>
        static DataGridView Grid(all_device_data_collect form) => UI.Get<DataGridView>(form, "dataGridView_data_display");

        /// <summary>
        /// Returns the first row whose cell 1 equals the address, or null when there is none;
        /// calling Equals on the address means an empty or non-string cell simply fails to match.
        /// </summary>
        static DataGridViewRow Row(all_device_data_collect form, string address) =>
            Grid(form).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => address.Equals(r.Cells[1].Value));

        /// <summary>Opens Manual Device Data on one device and waits for its first reading.</summary>
        static all_device_data_collect OpenOn(string type, string port, string topic, string key)
        {
            // Seeds one device named Meter on the loopback address with the given port and MQTT
            // topic.
            Db.OnlyDevice(type, "Meter", "127.0.0.1", port, topic);
            all_device_data_collect form = UI.Show(() => new all_device_data_collect());
            // Waiting for the key row means at least one reading pass has completed, so callers
            // can read cells right away.
            UI.WaitUntil(() => Row(form, key) != null);
            return form;
        }

        [Fact]
        public void LoadShowsOneRowOfReadingsPerDevice()
        {
            Db.OnlyDevice("Network Hourmeter", "Meter-HTTP", "127.0.0.1", UI.HttpPort.ToString());
            // Adds three devices beside the HTTP one, so four rows are expected: a Wifi Hourmeter
            // on the Telnet port, an MQTT Wifi Hourmeter with the topic, and a second Wifi
            // Hourmeter on the second Telnet port. Parameters are reused: @p2 is the address for
            // all of them, and @p5, the empty string, is used for the MQTT device's port and
            // password.
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no, pswd, mqtt_topic) values (@p0, @p1, @p2, @p3, @p4, @p5), (@p6, @p7, @p2, @p5, @p5, @p8), (@p0, @p9, @p2, @p10, @p4, @p5)",
                "Wifi Hourmeter", "T", "127.0.0.1", UI.TelnetPort.ToString(), "secret", "", "MQTT Wifi Hourmeter", "M", UI.MqttTopic, "T2", UI.SecondTelnetPort.ToString());
            // Switches to a year-first date format so the cell 3 assertions can show that the form
            // honours dtm_type.
            Db.Setting("dtm_setting", "dtm_type", "yyyy/MM/dd hh:mm:ss tt (Ex: 2015/05/29 05:50 AM)");
            all_device_data_collect form;
            try
            {
                form = UI.Show(() => new all_device_data_collect());
                UI.WaitUntil(() => Grid(form).Rows.Count == 4);
            }
            finally
            {
                // Puts back the month-first format whether or not the wait above succeeded.
                Db.Setting("dtm_setting", "dtm_type", "MM/dd/yyyy hh:mm:ss tt (Ex: 05/29/2015 05:50 AM)");
            }

            UI.Run(() =>
            {
                // The key joins the address and port. Cell 2 holds the device name and cell 3 the
                // time of the reading.
                DataGridViewRow http = Row(form, "127.0.0.1:18080");
                Assert.Equal("Meter-HTTP", http.Cells[2].Value);
                Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d [AP]M$", (string)http.Cells[3].Value);
                Assert.Equal(new object[] { "Running", "Stopped", "2.50", "No Data Found" },
                    new[] { http.Cells[6].Value, http.Cells[8].Value, http.Cells[13].Value, http.Cells[20].Value });
                DataGridViewRow telnet = Row(form, "127.0.0.1:18023");
                Assert.Equal(new object[] { "Meter-Telnet", "1", "0", "3.10", "1|0", "26.0C", "0.9" },
                    new[] { telnet.Cells[2].Value, telnet.Cells[9].Value, telnet.Cells[10].Value, telnet.Cells[13].Value, telnet.Cells[17].Value, telnet.Cells[19].Value, telnet.Cells[20].Value });
                Assert.Equal("Meter-Telnet2", Row(form, "127.0.0.1:18024").Cells[2].Value);
                // The MQTT device has an empty port, so its row key is the bare address.
                DataGridViewRow mqtt = Row(form, "127.0.0.1");
                Assert.Equal(new object[] { "Meter-MQTT", "Running", "Stopped", "4.20", "12.0" },
                    new[] { mqtt.Cells[2].Value, mqtt.Cells[6].Value, mqtt.Cells[8].Value, mqtt.Cells[13].Value, mqtt.Cells[18].Value });
                Assert.Matches(@"^\d{4}/\d\d/\d\d ", (string)mqtt.Cells[3].Value);
                // Once rows are shown, the updating label is hidden.
                Assert.False(UI.Get<Label>(form, "label_data_display_updating").Visible);
                form.Close();
            });
        }

        [Fact]
        public void EachIntervalReadsAgainIntoTheSameRow()
        {
            // Sets the polling interval to 1; the wait below allows 90 rather than the default so
            // a full interval fits.
            Db.Setting("frequency_time", "freqn_time", 1);
            all_device_data_collect form = OpenOn("Network Hourmeter", UI.HttpPort.ToString(), "", "127.0.0.1:18080");
            string first = UI.Run(() => (string)Row(form, "127.0.0.1:18080").Cells[3].Value);
            // A changed timestamp in cell 3 shows that a second pass has run.
            UI.WaitUntil(() => !first.Equals(Row(form, "127.0.0.1:18080").Cells[3].Value), 90);
            UI.Run(() =>
            {
                // The repeat pass updated the existing row; it did not append one.
                Assert.Equal(1, Grid(form).Rows.Count);
                form.Close();
            });
        }

        [Fact]
        public void ADeviceThatDoesNotAnswerShowsNoDataFound()
        {
            // The device on port 1 gives no reading in this test, so its row shows No Data Found
            // in cell 5.
            all_device_data_collect form = OpenOn("Network Hourmeter", "1", "", "127.0.0.1:1");
            UI.Run(() =>
            {
                Assert.Equal("No Data Found", Row(form, "127.0.0.1:1").Cells[5].Value);
                form.Close();
            });
        }

        [Fact]
        public void DevicesThatFailNeitherStopThePollingNorAddRows()
        {
            FailingDevice http = new FailingDevice(true), telnet = new FailingDevice(false);
            Db.OnlyDevice("Network Hourmeter", "Meter-HTTP", "127.0.0.1", UI.HttpPort.ToString());
            // Adds four problem devices: Garbled on the failing HTTP port, No port as a Wifi
            // Hourmeter with an empty port, Hangs up on the failing Telnet port, and Portless as a
            // Network Hourmeter. @p6 is the empty string and serves as the port for both
            // empty-port entries.
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no) values (@p0, @p1, @p2, @p3), (@p4, @p5, @p2, @p6), (@p4, @p7, @p2, @p8), (@p0, @p9, @p2, @p6)",
                "Network Hourmeter", "Garbled", "127.0.0.1", http.Port.ToString(), "Wifi Hourmeter", "No port", "", "Hangs up", telnet.Port.ToString(), "Portless");
            // An interval of 0 makes passes repeat back to back; the finally block restores 1.
            Db.Setting("frequency_time", "freqn_time", 0);
            all_device_data_collect form;
            try
            {
                form = UI.Show(() => new all_device_data_collect());
                UI.WaitUntil(() => Row(form, "127.0.0.1:18080") != null);
                string first = UI.Run(() => (string)Row(form, "127.0.0.1:18080").Cells[3].Value);
                // The good device's timestamp changing proves polling continued past every failing
                // device.
                UI.WaitUntil(() => !first.Equals(Row(form, "127.0.0.1:18080").Cells[3].Value));
            }
            finally
            {
                Db.Setting("frequency_time", "freqn_time", 1);
            }
            UI.Run(() =>
            {
                // Five devices give three rows in this order: the good device, Garbled under its
                // port, and one row under the bare address for the empty-port entries. Hangs up
                // adds no row.
                Assert.Equal(new[] { "127.0.0.1:18080", "127.0.0.1:" + http.Port, "127.0.0.1" }, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                Assert.Equal("No Data Found", Row(form, "127.0.0.1:" + http.Port).Cells[5].Value);
                form.Close();
            });
        }

        [Fact]
        public void ClosingEndsThePollingAndEachPassReplacesTheBrokerConnection()
        {
            FailingDevice http = new FailingDevice(true);
            Db.OnlyDevice("MQTT Wifi Hourmeter", "Meter", "127.0.0.1", "", UI.MqttTopic);
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no) values (@p0, @p1, @p2, @p3)", "Network Hourmeter", "Garbled", "127.0.0.1", http.Port.ToString());
            Db.Setting("frequency_time", "freqn_time", 0);
            // Records the broker's connection count before the form opens, so growth can be
            // measured.
            int connections = UI.BrokerConnections();
            all_device_data_collect form;
            try
            {
                form = UI.Show(() => new all_device_data_collect());
                // Ten or more connections to the failing device means at least ten polling passes
                // have run at interval 0.
                UI.WaitUntil(() => http.Connections >= 10);
            }
            finally
            {
                Db.Setting("frequency_time", "freqn_time", 1);
            }
            // Over those ten-plus passes the broker count grows by at most 2, so each pass
            // replaces its connection instead of adding a new one.
            Assert.InRange(UI.BrokerConnections() - connections, 0, 2);
            UI.Run(() => form.Close());
            // The first second lets any pass still in flight finish; the count must then stay the
            // same through the second one.
            Thread.Sleep(1000);
            int closed = http.Connections;
            Thread.Sleep(1000);
            Assert.Equal(closed, http.Connections);
        }

        [Fact]
        public void EachDisplayOptionShowsOrHidesItsColumn()
        {
            Db.OnlyDevice(null, null, null, null);
            all_device_data_collect form = UI.Show(() => new all_device_data_collect());
            string[] boxes = { "ipaddress_chkbox", "servernm_chkbox", "tdm_chkbox", "macaddres_chkbox", "meter1hours_chkbox", "meter1state_chkbox",
                "meter2hours_chkbox", "meter2state_chkbox", "din1value_chkbox", "din2value_chkbox", "din3values_chkbox", "dinvalues4_chkbox",
                "ainvalues1_chkbox", "ainvalues2_chkbox", "ainvalues3_chkbox", "ainvalues4_chkbox", "relay_state_chkbox", "inputvoltage_chkbox",
                "temp_chkbox", "pavalueupdate_chkbox" };
            UI.Run(() =>
            {
                // Checkbox i controls grid column i + 1, because column 0 is the select column
                // that the export test clicks.
                for (int i = 0; i < boxes.Length; i++)
                {
                    CheckBox box = UI.Get<CheckBox>(form, boxes[i]);
                    box.Checked = false;
                    Assert.False(Grid(form).Columns[i + 1].Visible, boxes[i]);
                    box.Checked = true;
                    Assert.True(Grid(form).Columns[i + 1].Visible, boxes[i]);
                }
                form.Close();
            });
        }

        [Fact]
        public void ClickingSelectTogglesTheRowAndExportWritesTheSelectedRows()
        {
            Db.OnlyDevice("Network Hourmeter", "Meter", "127.0.0.1", UI.HttpPort.ToString());
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no, pswd, mqtt_topic) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                "Wifi Hourmeter", "T", "127.0.0.1", UI.TelnetPort.ToString(), "secret", "");
            all_device_data_collect form = UI.Show(() => new all_device_data_collect());
            UI.WaitUntil(() => Grid(form).Rows.Count == 2);
            // Hides the MAC column, so the exported header below has no MAC field.
            UI.Run(() => UI.Get<CheckBox>(form, "macaddres_chkbox").Checked = false);
            // The first click on row 0 selects it (White), the second deselects it (Bisque), and
            // the third click selects row 1.
            UI.ClickCell(Grid(form), 0, 0);
            UI.WaitUntil(() => Grid(form).Rows[0].DefaultCellStyle.BackColor == Color.White);
            UI.ClickCell(Grid(form), 0, 0);
            UI.WaitUntil(() => Grid(form).Rows[0].DefaultCellStyle.BackColor == Color.Bisque);
            UI.ClickCell(Grid(form), 0, 1);
            UI.WaitUntil(() => Grid(form).Rows[1].DefaultCellStyle.BackColor == Color.White);

            // A fresh GUID name keeps each run's export file separate.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // button1 starts the export. SaveAs answers the save dialog, and then two message
            // boxes follow in order.
            UI.Click(form, "button1");
            UI.SaveAs(file);
            Assert.Equal("Data will be exported and you will be notified when it is ready.", UI.Answer());
            Assert.Equal("Your file was generated and its ready for use.", UI.Answer());
            UI.Run(() => form.Close());

            string[] lines = File.ReadAllLines(file);
            // The header lists only visible columns, without MAC, and each field is followed by a
            // comma, so there is a trailing empty field.
            Assert.Equal("Address,Server,DateTime,meter1hour,meter1state,meter2hours,meter2state,din1value,din2value,din3value,din4value,ain1value,ain2value,ain3value,ain4values,relaystate,inputvoltage,temp,MAXG,", lines[0]);
            string[] http = lines[1].Split(',');
            // Checks fields 0 to 1, field 4 and fields 15 onward of the HTTP line, skipping the
            // time and hours fields: Address, Server, meter1state Running, relaystate 1|0|0|1,
            // inputvoltage 12.1, temp 24.5C, MAXG No Data Found, and the empty field after the
            // trailing comma.
            Assert.Equal(new[] { "127.0.0.1:18080", "Meter", "Running", "1|0|0|1", "12.1", "24.5C", "No Data Found", "" }, http.Take(2).Concat(http.Skip(4).Take(1)).Concat(http.Skip(15)));
            Assert.Equal("", lines[2]);
        }

        [Fact]
        public void OverwriteAsksThenEmptiesTheDataLog()
        {
            Db.OnlyDevice(null, null, null, null);
            // Seeds one log row so that deleting it can be observed.
            Db.Execute("insert into active_devicedatalog (addrs, srvname) values (@p0, @p1)", "10.0.0.5:80", "Mill");
            all_device_data_collect form = UI.Show(() => new all_device_data_collect());

            UI.Click(form, "button_overwrite_data");
            // Answering No leaves the log untouched.
            Assert.StartsWith("Do you want to overwrite on the previous data log?", UI.Answer(DialogResult.No));
            Assert.Equal(1, Db.Query("select * from active_devicedatalog").Rows.Count);

            UI.Click(form, "button_overwrite_data");
            // Answering Yes deletes every log row, and a confirmation message follows.
            UI.Answer(DialogResult.Yes);
            Assert.Equal("Previous data log has deleted successfully", UI.Answer());
            Assert.Equal(0, Db.Query("select * from active_devicedatalog").Rows.Count);
            UI.Run(() => form.Close());
        }

        [Fact]
        public void RefreshClearsTheGridAndShowsUpdating()
        {
            all_device_data_collect form = OpenOn("Network Hourmeter", UI.HttpPort.ToString(), "", "127.0.0.1:18080");
            // Refresh empties the grid and shows the updating label before any new reading
            // arrives.
            UI.Click(form, "data_update_btn");
            UI.Run(() =>
            {
                Assert.Equal(0, Grid(form).Rows.Count);
                Assert.True(UI.Get<Label>(form, "label_data_display_updating").Visible);
                form.Close();
            });
        }
    }
}

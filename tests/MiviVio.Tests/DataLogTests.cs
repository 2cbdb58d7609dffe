/*
 * Tests the program's automatic device logging from start to end. Each test seeds devicedata and
 * the settings tables through Db, opens a DeviceListForm on the shared UI thread and waits for
 * rows in active_devicedatalog. A finally block turns auto-save back off and the frequency back to
 * 1 even if a wait fails, so a later test does not inherit a running logger. Switching the setting
 * off does not stop a pass already under way, so each test then waits until the log's row count
 * stops changing.
 */
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class DataLogTests
    {
        /// <summary>
        /// Counts every row in the log table; the tests compare two readings of it to tell whether
        /// any logger is still writing.
        /// </summary>
        static int Logged() => Db.Query("select * from active_devicedatalog").Rows.Count;

        [Fact]
        public void WithLogDataToCsvYesTheLoggerReadsEveryDeviceIntoTheLog()
        {
            // garbled answers HTTP with a body that is not XML; hangsUp accepts connections and
            // shuts down its sending side at once. Both bind loopback on port 0, so the OS picks a
            // free port.
            FailingDevice garbled = new FailingDevice(true), hangsUp = new FailingDevice(false);
            // OnlyDevice deletes every device and every log row first, so the log starts empty and
            // the HTTP meter is the only row before the inserts below.
            Db.OnlyDevice("Network Hourmeter", "Meter-HTTP", "127.0.0.1", UI.HttpPort.ToString());
            // Devices that fail come first: the pass goes on past them.
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no) values (@p0, @p1, @p2, @p3), (@p4, @p5, @p2, @p6), (@p4, @p7, @p2, @p8)",
                "Network Hourmeter", "Garbled", "127.0.0.1", garbled.Port.ToString(), "Wifi Hourmeter", "No port", "", "Hangs up", hangsUp.Port.ToString());
            // Parameters are reused by index: @p2 is the loopback address in every row, and @p4,
            // the empty string, fills the MQTT row's port, user and password and the other rows'
            // topics. Both telnet rows share the name "Telnet" and the password. The row named
            // Silent points at port 1 on loopback.
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no, usrnm, pswd, mqtt_topic) values (@p0, @p1, @p2, @p3, @p4, @p5, @p4), (@p6, @p7, @p2, @p4, @p4, @p4, @p8), (@p9, @p10, @p2, @p11, @p12, @p12, @p4), (@p0, @p1, @p2, @p13, @p4, @p5, @p4)",
                "Wifi Hourmeter", "Telnet", "127.0.0.1", UI.TelnetPort.ToString(), "", "secret", "MQTT Wifi Hourmeter", "Mqtt", UI.MqttTopic,
                "Network Hourmeter", "Silent", "1", "guest", UI.SecondTelnetPort.ToString());
            Db.Setting("frequency_time", "freqn_time", 60);
            // With auto-save set to Yes, the form shown below runs the logger over every row in
            // devicedata.
            Db.Setting("set_csvautologsave", "is_autosave", "Yes");
            try
            {
                UI.Show(() => new DeviceListForm());
                // Polls on the UI thread every 100 ms, for up to 30 seconds, until six distinct
                // server names are logged; a handler exception fails the wait at once.
                UI.WaitUntil(() => Db.Query("select distinct srvname from active_devicedatalog").Rows.Count == 6, 30);
            }
            finally
            {
                Db.Setting("set_csvautologsave", "is_autosave", "No");
                Db.Setting("frequency_time", "freqn_time", 1);
            }
            // A logger still in its pass logs to the end of it: the next test starts once the log is still.
            int logged;
            // Takes a reading, waits 3 seconds and compares it with a fresh count; the loop ends
            // only once no row was added in that interval.
            do
            {
                logged = Logged();
                Thread.Sleep(3000);
            }
            while (logged != Logged());

            DataRow[] log = Db.Query("select * from active_devicedatalog").Rows.Cast<DataRow>().ToArray();
            // A device can be logged in several passes, so First takes one of possibly several
            // rows for a server name.
            DataRow http = log.First(r => "Meter-HTTP".Equals(r["srvname"]));
            Assert.Equal("127.0.0.1:18080", http["addrs"]);
            // The hours value must be digits, a point, exactly two decimals, then " | h", for
            // example "12.34 | h".
            Assert.Matches(@"^\d+\.\d\d \| h$", (string)http["meter1hour"]);
            Assert.Equal("1|0|0|1", http["relaystate"]);
            Assert.Equal("24.5C", http["temp"]);
            DataRow telnet = log.First(r => "Meter-Telnet".Equals(r["srvname"]));
            Assert.Equal(new object[] { "127.0.0.1:18023", "Running", "Stopped", "11.8" },
                new[] { telnet["addrs"], telnet["meter1state"], telnet["meter2state"], telnet["inputvoltage"] });
            Assert.Equal("127.0.0.1:18024", log.First(r => "Meter-Telnet2".Equals(r["srvname"]))["addrs"]);
            // The reply that is not XML is logged as "No Data Found", and the pass goes on to the
            // rows after it.
            Assert.Equal("No Data Found", log.First(r => "Garbled".Equals(r["srvname"]))["meter1hour"]);
            DataRow mqtt = log.First(r => "Meter-MQTT".Equals(r["srvname"]));
            Assert.Equal(new object[] { "127.0.0.1", "1 |  freq:50", "1|0", "23.5C", "1.5" },
                new[] { mqtt["addrs"], mqtt["din1value"], mqtt["relaystate"], mqtt["temp"], mqtt["MAXG"] });
            DataRow silent = log.First(r => "Silent".Equals(r["srvname"]));
            // Nothing listens on loopback port 1, so the address still carries the port while the
            // timestamp and hours columns hold "No Data Found".
            Assert.Equal(new object[] { "127.0.0.1:1", "No Data Found", "No Data Found" }, new[] { silent["addrs"], silent["Dtm"], silent["meter1hour"] });
        }

        [Fact]
        public void EachPassReplacesTheBrokerConnectionAndNoEndsTheLogging()
        {
            // One MQTT device on its own topic with an empty port, plus the Silent row on port 1.
            Db.OnlyDevice("MQTT Wifi Hourmeter", "Quiet", "127.0.0.1", "", "test/quiet");
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no) values (@p0, @p1, @p2, @p3)", "Network Hourmeter", "Silent", "127.0.0.1", "1");
            Db.Setting("frequency_time", "freqn_time", 0);
            // Counts established connections to port 1883 in the machine's TCP table before this
            // test adds any.
            int connections = UI.BrokerConnections();
            // Loggers already running in open DeviceListForms from earlier tests, plus the one
            // shown below.
            int loggers = UI.Run(() => Application.OpenForms.OfType<DeviceListForm>().Count()) + 1;
            Db.Setting("set_csvautologsave", "is_autosave", "Yes");
            try
            {
                UI.Show(() => new DeviceListForm());
                // Every logger running logs the Silent device once a pass.
                UI.WaitUntil(() => Logged() >= 6 * loggers, 30);
                // If each pass replaces its broker connection, the number of connections open at
                // once grows by at most one per logger. For example, with two loggers after
                // several passes each, the difference must lie between 0 and 2.
                Assert.InRange(UI.BrokerConnections() - connections, 0, loggers);
            }
            finally
            {
                Db.Setting("set_csvautologsave", "is_autosave", "No");
                Db.Setting("frequency_time", "freqn_time", 1);
            }
            // After auto-save is set to No, the first 1.5 s lets a pass under way finish. The
            // count must then stay the same over the next 1.5 s, showing that no new pass started.
            Thread.Sleep(1500);
            int logged = Logged();
            Thread.Sleep(1500);
            Assert.Equal(logged, Logged());
        }
    }
}

using System.Data;
using System.Linq;
using Xunit;

namespace MiviVio.Tests
{
    public class DataLogTests
    {
        [Fact]
        public void WithLogDataToCsvYesTheLoggerReadsEveryDeviceIntoTheLog()
        {
            Db.OnlyDevice("Network Hourmeter", "Meter-HTTP", "127.0.0.1", UI.HttpPort.ToString());
            Db.Execute("insert into devicedata (device_type, device_name, ip_address, port_no, usrnm, pswd, mqtt_topic) values (@p0, @p1, @p2, @p3, @p4, @p5, @p4), (@p6, @p7, @p2, @p4, @p4, @p4, @p8), (@p9, @p10, @p2, @p11, @p12, @p12, @p4)",
                "Wifi Hourmeter", "Telnet", "127.0.0.1", UI.TelnetPort.ToString(), "", "secret", "MQTT Wifi Hourmeter", "Mqtt", UI.MqttTopic,
                "Network Hourmeter", "Silent", "1", "guest");
            Db.Setting("frequency_time", "freqn_time", 60);
            Db.Setting("set_csvautologsave", "is_autosave", "Yes");
            try
            {
                UI.Show(() => new DeviceListForm());
                UI.WaitUntil(() => Db.Query("select distinct srvname from active_devicedatalog").Rows.Count == 4, 30);
            }
            finally
            {
                Db.Setting("set_csvautologsave", "is_autosave", "No");
                Db.Setting("frequency_time", "freqn_time", 1);
            }

            DataRow[] log = Db.Query("select * from active_devicedatalog").Rows.Cast<DataRow>().ToArray();
            DataRow http = log.First(r => "Meter-HTTP".Equals(r["srvname"]));
            Assert.Equal("127.0.0.1:18080", http["addrs"]);
            Assert.Matches(@"^\d+\.\d\d \| h$", (string)http["meter1hour"]);
            Assert.Equal("1|0|0|1", http["relaystate"]);
            Assert.Equal("24.5C", http["temp"]);
            DataRow telnet = log.First(r => "Meter-Telnet".Equals(r["srvname"]));
            Assert.Equal(new object[] { "127.0.0.1:18023", "Running", "Stopped", "11.8" },
                new[] { telnet["addrs"], telnet["meter1state"], telnet["meter2state"], telnet["inputvoltage"] });
            DataRow mqtt = log.First(r => "Meter-MQTT".Equals(r["srvname"]));
            Assert.Equal(new object[] { "127.0.0.1", "1 |  freq:50", "1|0", "23.5C", "1.5" },
                new[] { mqtt["addrs"], mqtt["din1value"], mqtt["relaystate"], mqtt["temp"], mqtt["MAXG"] });
            DataRow silent = log.First(r => "Silent".Equals(r["srvname"]));
            Assert.Equal(new object[] { "127.0.0.1:1", "No Data Found", "No Data Found" }, new[] { silent["addrs"], silent["Dtm"], silent["meter1hour"] });
        }
    }
}

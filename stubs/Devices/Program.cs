// Stand-ins for the hour-meter devices the collector reads: plain programs that answer as the
// collector expects, one mode a device. Readings come from the arguments and the clock: both
// meters count hours up from the start, and the time is the current time.
//
//   Devices http PORT NAME            Network Hourmeter: POST /p/hours_stat.xml answers XML
//   Devices telnet PORT NAME          Wifi Hourmeter: the telnet dialog, then "report" gives JSON
//   Devices mqtt BROKER TOPIC NAME    MQTT Wifi Hourmeter: publishes JSON, retained, every 3 s
//   Devices udp HOST NAME             passive device: a nine-line datagram to HOST:30315 every 3 s
using System.Net;
using System.Net.Sockets;
using System.Text;
using MQTTnet;

string mode = args[0];
string name = args[^1];
DateTime started = DateTime.Now;
string mac = "02:00:" + string.Join(":", BitConverter.GetBytes(name.Aggregate(17, (h, c) => h * 31 + c)).Select(b => b.ToString("X2")));

string Hours(double start) => (start + (DateTime.Now - started).TotalHours).ToString("0.00");

switch (mode)
{
    case "http":
        HttpListener http = new();
        http.Prefixes.Add($"http://127.0.0.1:{args[1]}/");
        http.Start();
        Console.WriteLine($"Network Hourmeter {name} on http://127.0.0.1:{args[1]}/p/hours_stat.xml");
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            context.Request.InputStream.CopyTo(Stream.Null);
            DateTime now = DateTime.Now;
            string xml = "<?xml version=\"1.0\"?>\n<response>\n"
                + $"<date>{now:yyyy-MM-dd}</date>\n"
                + $"<stateTime>1,0,0,{now:HH:mm:ss}</stateTime>\n"
                + $"<hours_mac>{mac}|{Hours(120)}|h|Running|{Hours(45)}|h|Stopped</hours_mac>\n"
                + "<ddata>1|0|1|0</ddata>\n<adata>2.50|0.00|1.25|3.30</adata>\n<state>1,0,0,1</state>\n"
                + "<volts>12.1</volts>\n<temperature>24.5C</temperature>\n</response>\n";
            bool found = context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/p/hours_stat.xml";
            context.Response.StatusCode = found ? 200 : 404;
            byte[] body = Encoding.UTF8.GetBytes(found ? xml : "not found");
            context.Response.ContentType = "text/xml";
            context.Response.OutputStream.Write(body);
            context.Response.Close();
        }

    case "telnet":
        TcpListener telnet = new(IPAddress.Loopback, int.Parse(args[1]));
        telnet.Start();
        Console.WriteLine($"Wifi Hourmeter {name} on telnet 127.0.0.1:{args[1]}");
        while (true)
        {
            TcpClient client = telnet.AcceptTcpClient();
            _ = Task.Run(() => TelnetSession(client));
        }

    case "mqtt":
        using (IMqttClient mqtt = new MqttClientFactory().CreateMqttClient())
        {
            await mqtt.ConnectAsync(new MqttClientOptionsBuilder().WithTcpServer(args[1], 1883).Build());
            Console.WriteLine($"MQTT Wifi Hourmeter {name} publishing to {args[2]} on {args[1]}:1883");
            while (true)
            {
                string json = "{\"status\":{\"ip\":\"127.0.0.1\",\"input_voltage\":\"12.0\",\"onboard_temp01\":\"23.5\",\"onboard_temp01_type\":\"C\"},"
                    + $"\"device_name\":\"{name}\",\"local_time\":\"{DateTime.Now:yyyyMMdd'T'HHmmss}\",\"mac_address\":\"{mac}\","
                    + $"\"hour_meter\":[{{\"value\":\"{Hours(300)}\",\"status\":\"R\"}},{{\"value\":\"{Hours(12)}\",\"status\":\"S\"}}],"
                    + "\"din\":[{\"value\":1,\"freq\":50},{\"value\":0,\"freq\":0}],\"ain\":[{\"value\":\"4.20\"},{\"value\":\"0.80\"}],"
                    + "\"relay\":[{\"state\":1},{\"state\":0}],\"g_max\":\"1.5\"}";
                await mqtt.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(args[2]).WithPayload(json)
                    .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.ExactlyOnce).WithRetainFlag().Build());
                await Task.Delay(3000);
            }
        }

    case "udp":
        using (UdpClient udp = new())
        {
            Console.WriteLine($"Passive device {name} sending to {args[1]}:30315");
            while (true)
            {
                string datagram = string.Join("\n", name, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Hours(75), Hours(8),
                    "1,0", "0,1", "12.2V/22.0C", "x:5000", mac);
                byte[] bytes = Encoding.UTF8.GetBytes(datagram);
                udp.Send(bytes, bytes.Length, args[1], 30315);
                await Task.Delay(3000);
            }
        }
}

// The dialog the collector's telnet reader walks through: each reply is its own write, with a
// pause, so that each of its reads takes exactly one.
void TelnetSession(TcpClient client)
{
    using (client)
    {
        NetworkStream stream = client.GetStream();
        StreamReader reader = new(stream, Encoding.ASCII);
        void Send(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            stream.Write(bytes);
            Thread.Sleep(300);
        }
        Send($"{name} hour meter\r\nPassword: ");
        reader.ReadLine();
        Send("Login OK\r\n");
        Send("Hour meter ready\r\n");
        Send("Type report for readings\r\n");
        Send("$ ");
        if (reader.ReadLine()?.Trim() != "report")
        {
            return;
        }
        Send("report\r\n");
        Send("{\"server\":{\"name\":\"" + name + "\",\"td\":\"" + DateTime.Now.ToString("yyyyMMdd'T'HHmmss") + "\",\"mac\":\"" + mac
            + "\",\"inputs\":\"1.0\",\"relays\":\"1|0\",\"sensors\":\"11.8;26.0C\",\"g_max\":\"0.9\"},"
            + "\"report\":[{\"value\":\"" + Hours(210) + "\",\"status\":\"r\"},{\"value\":\"" + Hours(33) + "\",\"status\":\"s\"}],"
            + "\"AIN\":[{\"value\":\"3.10\"},{\"value\":\"0.40\"}]}");
        Send("\r\nOK\r\n>");
    }
}

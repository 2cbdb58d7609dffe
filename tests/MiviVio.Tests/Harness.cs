using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MiviVio.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiviVio.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, as the program does, and answers its modal
    /// dialogs the way a user would. test.sh points MIVIVIO_CONNECTION_STRING at the SQL Server
    /// stand-in and starts the device stand-ins named below.
    /// </summary>
    static class UI
    {
        public const int HttpPort = 18080, TelnetPort = 18023, SecondTelnetPort = 18024;
        public const string MqttTopic = "test/meter";

        static readonly Control marshal;

        /// <summary>An exception that escaped a handler: every wait then fails.</summary>
        static Exception fault;

        public static string ConnectionString => Settings.Default.Database1ConnectionString;

        /// <summary>The connections open on this machine to the MQTT broker.</summary>
        public static int BrokerConnections() => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
            .Count(c => c.RemoteEndPoint.Port == 1883 && c.State == TcpState.Established);

        static UI()
        {
            Console.SetIn(TextReader.Null);
            Settings.Default["Database1ConnectionString"] = Environment.GetEnvironmentVariable("MIVIVIO_CONNECTION_STRING")
                ?? throw new InvalidOperationException("MIVIVIO_CONNECTION_STRING is not set: run the tests with test.sh");
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Control created = null;
            Thread thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                // Not in Mono's exception dialog, which would block the tests.
                Application.ThreadException += (s, e) => fault = e.Exception;
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            marshal = created;
        }

        static DeviceListForm main;

        /// <summary>The main window that most tests share; closing it would end the process.</summary>
        public static DeviceListForm Main => main ?? (main = Show(() => new DeviceListForm()));

        public static T Run<T>(Func<T> action) => (T)marshal.Invoke(action);

        public static void Run(Action action) => marshal.Invoke(action);

        /// <summary>Queues an action, such as a click that opens a modal dialog, without waiting for it.</summary>
        public static void Start(Action action) => marshal.BeginInvoke(action);

        public static void Click(Form form, string button) => Start(() => Get<Button>(form, button).PerformClick());

        /// <summary>Left-clicks the middle of a grid cell: the grid's mouse down, click and up, in a mouse click's order.</summary>
        public static void ClickCell(DataGridView grid, int column, int row) => Start(() =>
        {
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            }
        });

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Run(condition))
            {
                Assert.True(fault == null && DateTime.Now < end, fault?.ToString() ?? "timed out waiting");
                Thread.Sleep(100);
            }
            Assert.Null(fault);
        }

        /// <summary>Waits for an open, visible form of type T (a new one, when not in <paramref name="except"/>).</summary>
        public static T Find<T>(params Form[] except) where T : Form
        {
            T found = null;
            WaitUntil(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !except.Contains(f))) != null);
            return found;
        }

        public static T Show<T>(Func<T> create) where T : Form => Run(() =>
        {
            T form = create();
            form.Show();
            return form;
        });

        /// <summary>Waits for a message box, answers it with <paramref name="button"/> and returns its text.</summary>
        public static string Answer(DialogResult button = DialogResult.OK)
        {
            Form box = null;
            WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            return Run(() =>
            {
                box.DialogResult = button;
                return Get<string>(box, "msgbox_text");
            });
        }

        /// <summary>Waits for the save dialog, types <paramref name="path"/> as the file name and presses Save.</summary>
        public static void SaveAs(string path)
        {
            Form dialog = null;
            WaitUntil(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible)) != null);
            Run(() =>
            {
                object fileDialog = Get<object>(dialog, "owner");
                Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
                Get<Button>(fileDialog, "openSaveButton").PerformClick();
            });
        }
    }

    /// <summary>Reads and writes the stand-in database directly, with parameters.</summary>
    static class Db
    {
        public static DataTable Query(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(UI.ConnectionString))
            using (SqlCommand command = Command(sql, connection, values))
            {
                connection.Open();
                DataTable table = new DataTable();
                table.Load(command.ExecuteReader());
                return table;
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataTable table = Query(sql, values);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        public static void Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(UI.ConnectionString))
            using (SqlCommand command = Command(sql, connection, values))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static SqlCommand Command(string sql, SqlConnection connection, object[] values)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        /// <summary>Leaves only the given device in devicedata, and an empty data log.</summary>
        public static void OnlyDevice(string type, string name, string address, string port, string topic = "")
        {
            Execute("delete from devicedata");
            Execute("delete from active_devicedatalog");
            if (type != null)
            {
                Execute("insert into devicedata (device_type, device_name, ip_address, port_no, usrnm, pswd, devicestatus, mqtt_topic) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    type, name, address, port, "guest", "guest", "1", topic);
            }
        }

        public static void Setting(string table, string column, object value) => Execute($"update {table} set {column} = @p0 where id = 1", value);
    }

    /// <summary>
    /// A device that fails: over HTTP each reply is text that is no XML; over telnet it closes its
    /// side of each connection at once. It counts the connections made to it.
    /// </summary>
    sealed class FailingDevice
    {
        int connections;

        public int Port { get; }

        public int Connections => Volatile.Read(ref connections);

        public FailingDevice(bool http)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Action serve = () =>
            {
                TcpClient client = listener.AcceptTcpClient();
                client.Client.Shutdown(SocketShutdown.Send);
                ThreadPool.QueueUserWorkItem(_ => { using (client) client.GetStream().CopyTo(Stream.Null); });
            };
            if (http)
            {
                listener.Stop();
                HttpListener server = new HttpListener();
                server.Prefixes.Add($"http://127.0.0.1:{Port}/");
                server.Start();
                serve = () =>
                {
                    HttpListenerContext context = server.GetContext();
                    context.Request.InputStream.CopyTo(Stream.Null);
                    byte[] body = Encoding.ASCII.GetBytes("Service Unavailable");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                };
            }
            new Thread(() =>
            {
                while (true)
                {
                    serve();
                    Interlocked.Increment(ref connections);
                }
            }) { IsBackground = true }.Start();
        }
    }
}

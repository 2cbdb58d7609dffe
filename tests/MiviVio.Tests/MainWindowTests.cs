/*
 * Tests the main DeviceListForm through its controls as a user would. Each test seeds devicedata
 * or active_devicedatalog through Db, clicks buttons or grid cells found by field name with UI,
 * answers the message boxes that follow, and then checks the table and the grid. Most tests share
 * UI.Main, so each first resets the table it uses and puts back any setting it changed. Clicks are
 * queued without waiting, because many of them open modal dialogs; the Answer or Find call that
 * follows blocks until that dialog is showing.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Read by reflection from the shared main window's private field each time it is used, so
        /// it always reflects the grid's current rows.
        /// </summary>
        static DataGridView DeviceGrid => UI.Get<DataGridView>(UI.Main, "dataGridView2");

        /// <summary>Leaves one Network Hourmeter in devicedata and refreshes the main window's list.</summary>
        static void ListOnly(string name)
        {
            // The port is only stored here; nothing has to answer on it, because refreshing
            // reloads the grid from the table.
            Db.OnlyDevice("Network Hourmeter", name, "127.0.0.1", "18080");
            UI.Click(UI.Main, "discover_device_btn");
            // The click is only queued, so the helper waits until the new name is in the first row
            // before returning.
            UI.WaitUntil(() => DeviceGrid.Rows.Count > 0 && name.Equals(DeviceGrid.Rows[0].Cells["device_name"].Value));
        }

        [Fact]
        public void StartLoadsTheDeviceListFromTheDatabase()
        {
            Db.OnlyDevice("Network Hourmeter", "Boiler room", "127.0.0.1", "18080");

            // Built on the UI thread but not yet shown: the constructor alone already sets the
            // maximized state.
            DeviceListForm main = UI.Run(() => new DeviceListForm());
            Assert.Equal(FormWindowState.Maximized, main.WindowState);
            UI.Run(() => main.Show());

            UI.Run(() =>
            {
                Assert.Equal("Data Collector", main.Text);
                Assert.Equal("Boiler room", UI.Get<DataGridView>(main, "dataGridView2").Rows[0].Cells["device_name"].Value);
                // The form's dataset holds exactly the one row OnlyDevice left, so loading reads
                // the whole table.
                Assert.Equal(1, UI.Get<Database1DataSet>(main, "database1DataSet").devicedata.Rows.Count);
            });
        }

        [Fact]
        public void ManualDeviceListAndRefreshReloadTheGrid()
        {
            Db.OnlyDevice("Wifi Hourmeter", "Pump 1", "127.0.0.1", "18023");
            // Both button1 and the refresh button reload the grid; the table is reset between the
            // two clicks so each reload shows a different device.
            UI.Click(UI.Main, "button1");
            UI.WaitUntil(() => DeviceGrid.Rows.Cast<DataGridViewRow>().Any(r => "Pump 1".Equals(r.Cells["device_name"].Value)));

            Db.OnlyDevice("Network Hourmeter", "Pump 2", "10.1.1.1", "");
            UI.Click(UI.Main, "discover_device_btn");
            UI.WaitUntil(() => "Pump 2".Equals(DeviceGrid.Rows[0].Cells["device_name"].Value));
            UI.Run(() =>
            {
                DataGridView grid = DeviceGrid;
                // Column layout by index: 2 is the type, 3 the name, 4 the address, 12 and 13 the
                // edit and delete buttons that later tests click; columns 1 and 7 to 10 are hidden
                // and 11 is shown.
                Assert.Equal("Network Hourmeter", grid.Rows[0].Cells[2].Value);
                Assert.Equal("10.1.1.1", grid.Rows[0].Cells[4].Value);
                Assert.Equal("edit_btn", grid.Columns[12].Name);
                Assert.Equal("delete_btn", grid.Columns[13].Name);
                Assert.All(new[] { 1, 7, 8, 9, 10 }, i => Assert.False(grid.Columns[i].Visible));
                Assert.True(grid.Columns[11].Visible);
            });
        }

        [Fact]
        public void AddDeviceSavesTheRowThatTheListThenShows()
        {
            // A null type empties devicedata and the log without inserting a row.
            Db.OnlyDevice(null, null, null, null);
            UI.Click(UI.Main, "button_add_device");
            Form_Device_Add add = UI.Find<Form_Device_Add>();
            UI.Run(() =>
            {
                // Index 2 is the MQTT type, as the saved row below confirms: choosing it shows the
                // topic box and hides the user name box.
                UI.Get<ComboBox>(add, "comboBox_Device_Drop").SelectedIndex = 2;
                Assert.True(UI.Get<TextBox>(add, "textBox_MQTT_topic").Visible);
                Assert.False(UI.Get<TextBox>(add, "textBox_user_name").Visible);
                UI.Get<TextBox>(add, "textBox_Device_Name").Text = "Compressor";
                UI.Get<TextBox>(add, "textBox_ipaddress").Text = "127.0.0.1";
                UI.Get<TextBox>(add, "textBox_MQTT_topic").Text = "site/compressor";
            });
            UI.Click(add, "data_update_btn");

            // A successful save shows this message and then opens a fresh add window, which Find
            // locates by excluding the first one.
            Assert.Equal("Data saved Successfully, Click On Refresh Data", UI.Answer());
            Form_Device_Add next = UI.Find<Form_Device_Add>(add);
            UI.Run(() => next.Close());
            // Single fails unless exactly one row was saved; the form stores devicestatus as "1".
            DataRow row = Db.Query("select * from devicedata").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "MQTT Wifi Hourmeter", "Compressor", "127.0.0.1", "site/compressor", "1" },
                new[] { row["device_type"], row["device_name"], row["ip_address"], row["mqtt_topic"], row["devicestatus"] });
            UI.Click(UI.Main, "discover_device_btn");
            UI.WaitUntil(() => DeviceGrid.Rows.Count > 0 && "Compressor".Equals(DeviceGrid.Rows[0].Cells["device_name"].Value));
        }

        [Fact]
        public void AddDeviceRejectsEachMissingFieldAndSavesNothing()
        {
            Db.OnlyDevice(null, null, null, null);
            UI.Click(UI.Main, "button_add_device");
            Form_Device_Add add = UI.Find<Form_Device_Add>();
            (string Type, string Name, string Address, string Topic, string Message)[] cases =
            {
                ("", "Fan", "127.0.0.1", "", "Select Device Type"),
                ("Network Hourmeter", "", "127.0.0.1", "", "Enter Device Name"),
                ("Wifi Hourmeter", "Fan", "", "", "Enter Address or Web URL"),
                ("MQTT Wifi Hourmeter", "Fan", "127.0.0.1", "", "Enter MQTT Topic"),
            };
            // Each case leaves one required field empty and expects that field's message. A
            // rejected save keeps the window open, so one add window serves every case.
            foreach (var c in cases)
            {
                UI.Run(() =>
                {
                    UI.Get<ComboBox>(add, "comboBox_Device_Drop").Text = c.Type;
                    UI.Get<TextBox>(add, "textBox_Device_Name").Text = c.Name;
                    UI.Get<TextBox>(add, "textBox_ipaddress").Text = c.Address;
                    UI.Get<TextBox>(add, "textBox_MQTT_topic").Text = c.Topic;
                });
                UI.Click(add, "data_update_btn");
                Assert.Equal(c.Message, UI.Answer());
            }
            UI.Run(() => add.Close());
            // None of the four rejected saves wrote a row.
            Assert.Equal(0, Db.Query("select * from devicedata").Rows.Count);
        }

        [Fact]
        public void EditSavesTheRowAndOpensTheAddWindow()
        {
            ListOnly("Boiler");
            // Clicking the edit button column on the first row opens the edit window, filled from
            // that row.
            UI.ClickCell(DeviceGrid, 12, 0);
            Form5_Device_connect edit = UI.Find<Form5_Device_connect>();
            UI.Run(() =>
            {
                Assert.Equal("127.0.0.1", UI.Get<TextBox>(edit, "textBox_ipaddress").Text);
                // The user name box shows for a Network Hourmeter, unlike the MQTT type in the add
                // test.
                Assert.True(UI.Get<TextBox>(edit, "textBox_user_name").Visible);
                // Blanking the address checks that the edit window validates like the add window
                // before saving anything.
                UI.Get<TextBox>(edit, "textBox_ipaddress").Text = "";
            });
            UI.Click(edit, "data_update_btn");
            Assert.Equal("Enter Address or Web URL", UI.Answer());

            UI.Run(() =>
            {
                UI.Get<TextBox>(edit, "textBox_ipaddress").Text = "127.0.0.1";
                UI.Get<TextBox>(edit, "textBox_Device_Name").Text = "Boiler 2";
                UI.Get<TextBox>(edit, "textBox_port_number").Text = "18081";
            });
            UI.Click(edit, "data_update_btn");
            Assert.Equal("Data updated Successfully, Click On Refresh Data", UI.Answer());
            // A successful update opens an add window and disposes the edit window; the row is
            // read only after both are gone.
            Form_Device_Add add = UI.Find<Form_Device_Add>();
            UI.Run(() => add.Close());
            UI.WaitUntil(() => edit.IsDisposed);
            DataRow row = Db.Query("select * from devicedata").Rows[0];
            Assert.Equal(new object[] { "Boiler 2", "18081" }, new[] { row["device_name"], row["port_no"] });
            // The update also fills updated_at.
            Assert.NotEqual(DBNull.Value, row["updated_at"]);
        }

        [Fact]
        public void DeleteAsksThenRemovesTheRow()
        {
            ListOnly("Old meter");
            // This second row is in the table but not in the grid, so clicking delete on row 0
            // still targets "Old meter".
            Db.Execute("insert into devicedata (device_name) values (@p0)", "Kept meter");

            UI.ClickCell(DeviceGrid, 13, 0);
            // Answering No leaves both rows in place.
            Assert.Equal("Are you sure to delete device?", UI.Answer(DialogResult.No));
            Assert.Equal(2, Db.Query("select * from devicedata").Rows.Count);

            UI.ClickCell(DeviceGrid, 13, 0);
            // Answering Yes deletes the row and is followed by a second box that confirms the
            // removal.
            UI.Answer(DialogResult.Yes);
            Assert.Equal("Device removed Successfully", UI.Answer());
            Assert.Equal("Kept meter", Db.Scalar("select device_name from devicedata"));
            // The grid reloads to the one remaining row, whose name is in column 3.
            UI.WaitUntil(() => DeviceGrid.Rows.Count == 1 && "Kept meter".Equals(DeviceGrid.Rows[0].Cells[3].Value));
        }

        [Fact]
        public void DataDisplayOpensTheManualOrTheUdpDisplay()
        {
            // Fetching Main first ensures the window exists before the setting changes.
            DeviceListForm main = UI.Main;
            Db.OnlyDevice(null, null, null, null);
            // This setting chooses what button4 opens: "Manually" opens all_device_data_collect
            // and "Automatically" opens DatadisplayForm. The test sets it back to Manually at the
            // end.
            Db.Setting("data_collect_active_passive", "device_displaytype", "Manually");
            UI.Click(main, "button4");
            all_device_data_collect manual = UI.Find<all_device_data_collect>();
            UI.Run(() => manual.Close());

            Db.Setting("data_collect_active_passive", "device_displaytype", "Automatically");
            UI.Click(main, "button4");
            DatadisplayForm first = UI.Find<DatadisplayForm>();
            // Clicked again while it is open: the new display takes port 30315, and the first one closes.
            UI.Click(main, "button4");
            // Find excludes the first display to reach the new one; after closing that, the wait
            // confirms the first display was disposed as well.
            UI.Run(UI.Find<DatadisplayForm>(first).Close);
            UI.WaitUntil(() => first.IsDisposed);
            Db.Setting("data_collect_active_passive", "device_displaytype", "Manually");
        }

        [Fact]
        public void ExportWritesTheDataLogToTheChosenFile()
        {
            Db.OnlyDevice(null, null, null, null);
            // Parameters are reused: @p8 "1" and @p9 "0" fill several din and ain columns, so the
            // expected line repeats them.
            Db.Execute("insert into active_devicedatalog (addrs, srvname, Dtm, macaddress, meter1hour, meter1state, meter2hours, meter2state, din1value, din2value, din3value, din4value, ain1value, ain2value, ain3value, ain4value, relaystate, inputvoltage, temp, MAXG) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p8, @p9, @p10, @p9, @p9, @p9, @p11, @p12, @p13, @p14)",
                "10.0.0.5:80", "Mill", "12/13/2026 09:00:00 PM", "AA", "1.5 | h", "Running", "2.5 | h", "Stopped", "1", "0", "2.1", "1|0", "12", "25C", "1.1");
            // A new GUID in the temp folder gives each run its own file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");

            UI.Click(UI.Main, "button_exportAllActiveDataLog");
            // The export opens a save dialog first; SaveAs types the path and presses Save.
            UI.SaveAs(file);
            // Two message boxes follow, one before the export runs and one once the file is
            // written.
            Assert.Equal("Data will be exported and you will be notified when it is ready.", UI.Answer());
            Assert.Equal("Your file was generated and its ready for use.", UI.Answer());

            string[] lines = File.ReadAllLines(file);
            // The header uses fixed names, such as Address, Server and LogDateTime, and ends every
            // field with a comma.
            Assert.Equal("Address,Server,LogDateTime,macaddress,meter1hour,meter1state,meter2hours,meter2state,din1value,din2value,din3value,din4value,ain1value,ain2value,ain3value,ain4values,relaystate,inputvoltage,temp,MAXG,", lines[0]);
            // Values follow the header's order: din1 to din4 give 1,0,1,0, then ain1 is 2.1 and
            // the other ain columns are 0.
            Assert.Equal("10.0.0.5:80,Mill,12/13/2026 09:00:00 PM,AA,1.5 | h,Running,2.5 | h,Stopped,1,0,1,0,2.1,0,0,0,1|0,12,25C,1.1,", lines[1]);
        }

        [Fact]
        public void DeleteDataLogAsksThenEmptiesTheLog()
        {
            Db.OnlyDevice(null, null, null, null);
            Db.Execute("insert into active_devicedatalog (addrs, srvname) values (@p0, @p1)", "10.0.0.5:80", "Mill");

            UI.Click(UI.Main, "button_deleteDevicedatalog");
            // Answering No keeps the log row; the second click, answered Yes, is followed by a
            // confirmation box and leaves the table empty.
            Assert.Equal("Are you sure to delete device data log from database?", UI.Answer(DialogResult.No));
            Assert.Equal(1, Db.Query("select * from active_devicedatalog").Rows.Count);

            UI.Click(UI.Main, "button_deleteDevicedatalog");
            UI.Answer(DialogResult.Yes);
            Assert.Equal("All Data Deleted Successfully", UI.Answer());
            Assert.Equal(0, Db.Query("select * from active_devicedatalog").Rows.Count);
        }
    }
}

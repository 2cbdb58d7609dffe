/*
 * UI tests of the application settings form that drive its controls and check both the message
 * each change shows and the value then read back from the database. Open seeds the four settings
 * through Db, clicks button5 on the main form and returns the settings form that appears, so every
 * test starts from an interval of 60, the first date-time format, Manually and No. Changes that
 * answer with a message are made through UI.Start, and the message is read with UI.Answer; Stored
 * then reads the value from the row with id 1. Each test ends by setting freqn_time back to 1.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class AppSettingsTests
    {
        /// <summary>
        /// The format Open stores and the first test restores; the form is expected to show this
        /// exact text in its combo box.
        /// </summary>
        const string FirstFormat = "MM/dd/yyyy hh:mm:ss tt (Ex: 05/29/2015 05:50 AM)";

        static AppSetting_Form Open()
        {
            Db.OnlyDevice(null, null, null, null);
            Db.Setting("frequency_time", "freqn_time", 60);
            Db.Setting("dtm_setting", "dtm_type", FirstFormat);
            Db.Setting("data_collect_active_passive", "device_displaytype", "Manually");
            Db.Setting("set_csvautologsave", "is_autosave", "No");
            UI.Click(UI.Main, "button5");
            return UI.Find<AppSetting_Form>();
        }

        /// <summary>
        /// The value is returned as read, so the assertions compare the interval with the numbers
        /// 60, 5 or 2 and the text settings with strings.
        /// </summary>
        static object Stored(string table, string column) => Db.Scalar($"select {column} from {table} where id = 1");

        [Fact]
        public void EachChangeIsStoredThroughItsProcedure()
        {
            AppSetting_Form form = Open();
            UI.Run(() =>
            {
                // The form shows the seeded values: 60, the first format, and for Manually and No
                // the active button and the no-autosave button checked.
                Assert.Equal("60", UI.Get<TextBox>(form, "textBox_freqninterval").Text);
                Assert.Equal(FirstFormat, UI.Get<ComboBox>(form, "comboBox_timeformat").Text);
                Assert.True(UI.Get<RadioButton>(form, "device_datatype_actively_radio").Checked);
                Assert.True(UI.Get<RadioButton>(form, "radioButton_noNeedautoSave").Checked);
            });

            UI.Start(() => UI.Get<ComboBox>(form, "comboBox_timeformat").SelectedIndex = 2);
            Assert.Equal("Date Time Format Saved Successfully.", UI.Answer());
            Assert.Equal("yyyy/MM/dd hh:mm:ss tt (Ex: 2015/05/29 05:50 AM)", Stored("dtm_setting", "dtm_type"));

            // Passive is checked first because the active button starts checked, and setting
            // Checked to the value it already has raises no CheckedChanged; going back to active
            // then stores Manually again.
            UI.Start(() => UI.Get<RadioButton>(form, "passivedevice_data_radio").Checked = true);
            Assert.Equal("Device data has set automatic successfully.", UI.Answer());
            Assert.Equal("Automatically", Stored("data_collect_active_passive", "device_displaytype"));
            UI.Start(() => UI.Get<RadioButton>(form, "device_datatype_actively_radio").Checked = true);
            Assert.Equal("Device data has set manual successfully.", UI.Answer());
            Assert.Equal("Manually", Stored("data_collect_active_passive", "device_displaytype"));

            UI.Start(() => UI.Get<RadioButton>(form, "radioButton_dataSaveAutoYes").Checked = true);
            Assert.Equal("Updated successfully.", UI.Answer());
            Assert.Equal("Yes", Stored("set_csvautologsave", "is_autosave"));
            UI.Start(() => UI.Get<RadioButton>(form, "radioButton_noNeedautoSave").Checked = true);
            Assert.Equal("Updated successfully.", UI.Answer());
            Assert.Equal("No", Stored("set_csvautologsave", "is_autosave"));

            // Unlike the other settings, which are stored as soon as their control changes, the
            // interval is saved only when its save button is clicked.
            UI.Run(() => UI.Get<TextBox>(form, "textBox_freqninterval").Text = "5");
            UI.Click(form, "button_freqnsave");
            Assert.Equal("Data updated Successfully.", UI.Answer());
            Assert.Equal(5, Stored("frequency_time", "freqn_time"));

            UI.Run(() => form.Close());
            Db.Setting("frequency_time", "freqn_time", 1);
            Db.Setting("dtm_setting", "dtm_type", FirstFormat);
        }

        [Fact]
        public void AnIntervalThatIsEmptyOrNotANumberIsRejected()
        {
            AppSetting_Form form = Open();
            // An empty interval and a non-number each get their own message, and neither changes
            // the stored 60, as checked after the second one.
            UI.Run(() => UI.Get<TextBox>(form, "textBox_freqninterval").Text = "");
            UI.Click(form, "button_freqnsave");
            Assert.Equal("Enter Frequency Interval in minutes", UI.Answer());

            UI.Run(() => UI.Get<TextBox>(form, "textBox_freqninterval").Text = "abc");
            UI.Click(form, "button_freqnsave");
            Assert.Equal("Enter Valid Data", UI.Answer());
            Assert.Equal(60, Stored("frequency_time", "freqn_time"));

            // A valid value still saves after both rejections, which shows the form stays usable
            // after them.
            UI.Run(() => UI.Get<TextBox>(form, "textBox_freqninterval").Text = "2");
            UI.Click(form, "button_freqnsave");
            Assert.Equal("Data updated Successfully.", UI.Answer());
            Assert.Equal(2, Stored("frequency_time", "freqn_time"));
            UI.Run(() => form.Close());
            Db.Setting("frequency_time", "freqn_time", 1);
        }

        [Fact]
        public void AChangeWithNoStoredRowLeavesTheFormWorking()
        {
            AppSetting_Form form = Open();
            string[] tables = { "data_collect_active_passive", "set_csvautologsave", "dtm_setting" };
            try
            {
                foreach (string table in tables)
                {
                    Db.Execute($"delete from {table}");
                }
                // Each handler reads its row first; with none, it must still close the shared connection.
                UI.Start(() => UI.Get<RadioButton>(form, "passivedevice_data_radio").Checked = true);
                UI.Start(() => UI.Get<RadioButton>(form, "device_datatype_actively_radio").Checked = true);
                UI.Start(() => UI.Get<RadioButton>(form, "radioButton_dataSaveAutoYes").Checked = true);
                UI.Start(() => UI.Get<RadioButton>(form, "radioButton_noNeedautoSave").Checked = true);
                UI.Start(() => UI.Get<ComboBox>(form, "comboBox_timeformat").SelectedIndex = 2);
                UI.Run(() => UI.Get<TextBox>(form, "textBox_freqninterval").Text = "5");
                // Saving the interval afterwards must still succeed and show its message; that is
                // what shows the handlers that found no row left the form working.
                UI.Click(form, "button_freqnsave");
                Assert.Equal("Data updated Successfully.", UI.Answer());
                UI.Run(() => form.Close());
            }
            finally
            {
                // The finally block puts back the three deleted rows with id 1, their seeded
                // values and a null last column, even when an assertion above failed.
                object[] rows = { "Manually", "No", FirstFormat };
                for (int i = 0; i < tables.Length; i++)
                {
                    Db.Execute($"insert into {tables[i]} values (1, @p0, null)", rows[i]);
                }
                Db.Setting("frequency_time", "freqn_time", 1);
            }
        }

        [Fact]
        public void SettingsLeftAsStoredWriteNothing()
        {
            // Stamps reads updated_at from each of the three settings rows; the test passes only
            // if all three are the same after the form is opened and closed.
            object[] Stamps() => new[] { "dtm_setting", "data_collect_active_passive", "set_csvautologsave" }.Select(t => Stored(t, "updated_at")).ToArray();
            // Gives the format row a known, old stamp before the values to compare against are
            // read.
            Db.Setting("dtm_setting", "updated_at", new DateTime(2000, 1, 1));
            object[] before = Stamps();
            AppSetting_Form form = Open();
            // Index 0 selects the format already stored, so no message box may open and no stamp
            // may change.
            UI.Run(() => UI.Get<ComboBox>(form, "comboBox_timeformat").SelectedIndex = 0);
            // No UI.Answer is awaited here, so the wait gives any message box the change might
            // open time to appear before the open forms are checked.
            Thread.Sleep(500);
            UI.Run(() =>
            {
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.GetType().Name == "MessageBoxForm");
                form.Close();
            });
            Assert.Equal(before, Stamps());
            Db.Setting("frequency_time", "freqn_time", 1);
        }
    }
}

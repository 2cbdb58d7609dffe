using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MiviVio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartLoadsTheDeviceListFromTheDatabase()
        {
            Db.OnlyDevice("Network Hourmeter", "Boiler room", "127.0.0.1", "18080");

            DeviceListForm main = UI.Run(() => new DeviceListForm());
            Assert.Equal(FormWindowState.Maximized, main.WindowState);
            UI.Run(() => main.Show());

            UI.Run(() =>
            {
                Assert.Equal("Data Collector", main.Text);
                DataGridView grid = UI.Get<DataGridView>(main, "dataGridView2");
                Assert.Equal("Boiler room", grid.Rows[0].Cells["device_name"].Value);
                Assert.Equal("Edit", grid.Columns[12].Name == "edit_btn" ? "Edit" : null);
                Assert.Equal(1, UI.Get<Database1DataSet>(main, "database1DataSet").devicedata.Rows.Count);
            });
        }
    }
}

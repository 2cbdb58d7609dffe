/*
 * Holds device rows in a DataSet with one table, devicedata, and fills that table by running
 * select * from devicedata against the database named by the Database1ConnectionString setting. No
 * columns are declared for the table, so SqlDataAdapter.Fill creates them from the query's result
 * set on the first fill.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace MiviVio
{
    /// <summary>
    /// Typed DataSet of the database, with the devicedata table that DeviceListForm binds.
    /// </summary>
    public partial class Database1DataSet : DataSet
    {
        private devicedataDataTable tabledevicedata;

        public Database1DataSet()
        {
            DataSetName = "Database1DataSet";
            tabledevicedata = new devicedataDataTable();
            Tables.Add(tabledevicedata);
        }

        public devicedataDataTable devicedata
        {
            get { return tabledevicedata; }
        }

        public partial class devicedataDataTable : DataTable
        {
            public devicedataDataTable() : base("devicedata")
            {
            }
        }
    }
}

namespace MiviVio.Database1DataSetTableAdapters
{
    /// <summary>
    /// Fills Database1DataSet.devicedata from the devicedata table of the configured database.
    /// </summary>
    public partial class devicedataTableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        public virtual int Fill(Database1DataSet.devicedataDataTable dataTable)
        {
            // The connection is not opened here. Fill opens a closed connection itself and closes
            // it again when it finishes.
            SqlConnection connection = new SqlConnection(Properties.Settings.Default.Database1ConnectionString);
            using (SqlDataAdapter adapter = new SqlDataAdapter("select * from devicedata", connection))
            {
                // With ClearBeforeFill false, rows are appended. The table has no primary key, so
                // a second fill adds every row again as a duplicate rather than merging.
                if (ClearBeforeFill)
                {
                    dataTable.Clear();
                }
                // Returns the number of rows added by this fill.
                return adapter.Fill(dataTable);
            }
        }
    }
}

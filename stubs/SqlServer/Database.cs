// Part of the SQL Server stand-in (see Program.cs): the project's T-SQL schema loaded into a
// SQLite database, and the given SQL and stored procedures run against it, one at a time.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>A failure reported to the client as an ERROR token, numbered as SQL Server numbers it.</summary>
class SqlError : Exception
{
    public SqlError(int number, string message) : base(message)
    {
        Number = number;
    }

    public int Number { get; }
}

/// <summary>One result set of a batch: its column names and types, and its rows.</summary>
class ResultSet
{
    public List<string> Names = new();
    public List<string> Types = new();
    public List<object[]> Rows = new();
}

class Procedure
{
    public List<(string Name, string Type)> Parameters = new();
    public string Body;
}

class Database
{
    readonly SqliteConnection connection;
    readonly Dictionary<string, Procedure> procedures = new(StringComparer.OrdinalIgnoreCase);
    readonly object gate = new();

    /// <summary>
    /// Opens the SQLite file. A new file gets the schema's tables and seed rows; the procedures
    /// are read from the schema at every start.
    /// </summary>
    public Database(string file, string schemaFile)
    {
        bool created = !File.Exists(file);
        connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString());
        connection.Open();
        string schema = File.ReadAllText(schemaFile);
        foreach (string batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            Match proc = Regex.Match(batch, @"^\s*(?:--[^\n]*\n\s*)*CREATE\s+PROC(?:EDURE)?\s+(\w+)(.*?)\bAS\b(.*)$",
                RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (proc.Success)
            {
                Procedure p = new() { Body = proc.Groups[3].Value };
                foreach (Match m in Regex.Matches(proc.Groups[2].Value, @"@(\w+)\s+(\w+(?:\s*\([^)]*\))?)"))
                {
                    p.Parameters.Add((m.Groups[1].Value, m.Groups[2].Value.ToUpperInvariant()));
                }
                procedures[proc.Groups[1].Value] = p;
            }
            else if (created && batch.Trim().Length > 0)
            {
                using SqliteCommand command = new(Translate(batch), connection);
                command.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Rewrites the T-SQL that SQLite lacks: the identity column and TRUNCATE TABLE.
    /// </summary>
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?",
            "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        return Regex.Replace(sql, @"\bTRUNCATE\s+TABLE\b", "DELETE FROM", RegexOptions.IgnoreCase);
    }

    /// <summary>
    /// Runs a SQL batch with the given parameters; returns its result sets and the rows its other
    /// statements changed.
    /// </summary>
    public (List<ResultSet> Results, int Changed) ExecuteBatch(string sql, List<(string Name, object Value)> parameters)
    {
        lock (gate)
        {
            using SqliteCommand command = new(Translate(sql), connection);
            foreach ((string name, object value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            return Run(command);
        }
    }

    /// <summary>
    /// Calls a stored procedure with the given parameters, each converted to its declared type as
    /// SQL Server converts it; returns the rows its statements changed. The argument names are
    /// compared without case, as the caller's dictionary does.
    /// </summary>
    public int ExecuteProcedure(string name, Dictionary<string, object> arguments)
    {
        if (!procedures.TryGetValue(name, out Procedure procedure))
        {
            throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        }
        foreach (string passed in arguments.Keys)
        {
            if (!procedure.Parameters.Any(p => string.Equals("@" + p.Name, passed, StringComparison.OrdinalIgnoreCase)))
            {
                throw new SqlError(8144, $"Procedure or function {name} has too many arguments specified.");
            }
        }
        lock (gate)
        {
            using SqliteCommand command = new(procedure.Body, connection);
            foreach ((string parameter, string type) in procedure.Parameters)
            {
                if (!arguments.TryGetValue("@" + parameter, out object value))
                {
                    throw new SqlError(201, $"Procedure or function '{name}' expects parameter '@{parameter}', which was not supplied.");
                }
                command.Parameters.AddWithValue("@" + parameter, Convert(value, type));
            }
            return Run(command).Changed;
        }
    }

    static object Convert(object value, string type)
    {
        if (value == null)
        {
            return DBNull.Value;
        }
        if (type.Contains("INT"))
        {
            if (value is string text)
            {
                if (!long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
                {
                    throw new SqlError(8114, "Error converting data type nvarchar to int.");
                }
                return number;
            }
            return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }
        if (type.Contains("DATE"))
        {
            return value;
        }
        return System.Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    static (List<ResultSet> Results, int Changed) Run(SqliteCommand command)
    {
        List<ResultSet> results = new();
        try
        {
            using SqliteDataReader reader = command.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0)
                {
                    continue;
                }
                ResultSet result = new();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    result.Names.Add(reader.GetName(i));
                    result.Types.Add(reader.GetDataTypeName(i).ToUpperInvariant());
                }
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    result.Rows.Add(row);
                }
                results.Add(result);
            }
            while (reader.NextResult());
            return (results, reader.RecordsAffected);
        }
        catch (SqliteException e)
        {
            throw new SqlError(102, e.Message);
        }
    }
}

// Stand-in for Enterprise Library Data, given connection strings themselves: calls stored procedures on MariaDB through MySqlConnector.
using System.Data;
using System.Linq;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string connectionString, bool isConnectionString)
        {
            return new Database { ConnectionString = connectionString };
        }
    }

    public class Database
    {
        public string ConnectionString { get; set; }

        public DataSet ExecuteDataSet(string storedProcedureName, params object[] parameterValues)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(string.Empty, connection))
            {
                for (int i = 0; i < parameterValues.Length; i++)
                {
                    // Values bind only by position as @p0, @p1; Enterprise Library instead
                    // discovers the procedure's own parameters.
                    command.Parameters.AddWithValue("@p" + i, parameterValues[i]);
                }
                command.CommandText = "CALL " + storedProcedureName + "(" + string.Join(", ", command.Parameters.Select(p => p.ParameterName)) + ")";
                var dataSet = new DataSet();
                new MySqlDataAdapter(command).Fill(dataSet);
                return dataSet;
            }
        }
    }
}

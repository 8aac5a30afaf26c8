using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace evralia
{
    /// <summary>
    /// Runs SQL against the database named by the "evralia" connection string in App.config.
    /// New SQL passes its values as parameters.
    /// </summary>
    public static class MySqlHelper
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["evralia"].ConnectionString; }
        }

        /// <summary>
        /// The connection closes when the returned reader is disposed.
        /// </summary>
        public static MySqlDataReader ExecuteReader(string sql, params MySqlParameter[] parameters)
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// Returns the number of rows the statement changed.
        /// </summary>
        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        public static DataSet GetDataSet(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                MySqlDataAdapter adapter = new MySqlDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddRange(parameters);
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                return ds;
            }
        }
    }
}

/*
 * Static helper that runs each command on its own MySqlConnection built from the ConnectionString
 * app setting. The connection and command are disposed when the call ends, and callers pass values
 * as MySqlParameter arrays.
 */
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据访问类：连接字符串取自 App.config 的 appSettings "ConnectionString"
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// Read once, when the class is first used; the field is public and static, so assigning it
        /// changes every later call.
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                DataSet ds = new DataSet();
                // Fill opens and closes the connection itself, which is why there is no Open call
                // here. The result is a table named "ds", which is also Tables[0].
                new MySqlDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                // Returns the affected-row count that the BLL methods compare with zero.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）
        /// </summary>
        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand cmd = new MySqlCommand(SQLString, connection))
            {
                cmd.Parameters.AddRange(cmdParms);
                connection.Open();
                // Returns the first column of the first row, or null when there are no rows.
                return cmd.ExecuteScalar();
            }
        }
    }
}

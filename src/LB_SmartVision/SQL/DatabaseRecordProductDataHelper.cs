/*
 * Creates the MySQL database product_db and its RecordProductData table when they are missing, and
 * hands out new connections to that database. InitializeDatabase logs the outcome and rethrows any
 * failure. Connections from GetConnection name product_db directly, so opening them depends on the
 * database already existing, which InitializeDatabase ensures.
 */
using LB_SmartVisionCommon;
using MySql.Data.MySqlClient;
using System;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace LB_SmartVision.SQL
{
    public class DatabaseRecordProductDataHelper
    {
        /// <summary>
        /// 定义全局连接字符串
        /// </summary>
        static string connectionString = "Server=localhost;Database=product_db;Uid=root;Pwd=root;SslMode=None;AllowPublicKeyRetrieval=True;";

        /// <summary>
        /// 初始化 static 锁对象，因为是 static 的，所以只会被实例化一次
        /// </summary>
        static object databaseRecordProductDataHelperObject = new object();

        /// <summary>
        /// 获取 DB 连接
        /// </summary>
        /// <returns></returns>
        public static MySqlConnection GetConnection()
        {
            // Each call returns a new, unopened connection that the caller must open and dispose;
            // nothing is cached or shared between calls.
            return new MySqlConnection(connectionString);
        }

        public static void InitializeDatabase()
        {
            // The static lock serializes concurrent InitializeDatabase calls within the process,
            // so the create statements never run interleaved from two threads.
            lock (databaseRecordProductDataHelperObject)
            {
                try
                {
                    // 连接到服务器而不指定库：product_db 此时可能还不存在
                    using (var connection = new MySqlConnection(connectionString.Replace("Database=product_db;", "")))
                    {
                        // The Database entry is removed from the connection string by exact text
                        // match. If that entry is ever spelled differently, Replace does nothing
                        // and Open fails whenever product_db does not exist yet.
                        connection.Open();

                        // 创建数据库
                        var createDbCommand = "CREATE DATABASE IF NOT EXISTS product_db;";
                        using (var cmd = new MySqlCommand(createDbCommand, connection))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        // 切换数据库
                        var useDbCommand = "USE product_db;";
                        // This is needed because the connection was opened without a default
                        // database; without USE, the unqualified table name below would have no
                        // schema to go into.
                        using (var cmd = new MySqlCommand(useDbCommand, connection))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        // 创建表
                        var createTableCommand = @"
                                                 CREATE TABLE IF NOT EXISTS RecordProductData (
                                                 Id INT AUTO_INCREMENT PRIMARY KEY,
                                                 ProductName VARCHAR(255) NOT NULL,
                                                 ProductSN VARCHAR(255) NOT NULL,
                                                 InspectionOperator VARCHAR(255),
                                                 NGType VARCHAR(255),
                                                 NGSize VARCHAR(255),
                                                 DetectionTime VARCHAR(255),
                                                 CameraInspection VARCHAR(255),
                                                 CreatedDate DATETIME DEFAULT CURRENT_TIMESTAMP,
                                                 INDEX idx_created_date (CreatedDate),
                                                 INDEX idx_product_number (ProductSN),
                                                 INDEX idx_operator (InspectionOperator)
                                                 );";

                        // IF NOT EXISTS leaves an existing table untouched, so column or index
                        // changes made here only reach newly created tables.
                        using (var cmd = new MySqlCommand(createTableCommand, connection))
                        {
                            cmd.ExecuteNonQuery();
                            AsyncLogHelper.Info("数据库和表创建成功！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("数据库初始化失败: " + ex.Message);
                    // After logging, the exception is rethrown so callers still see that
                    // initialization failed.
                    throw;
                }
            }
        }
    }
}

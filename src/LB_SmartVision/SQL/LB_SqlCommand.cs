/*
 * Wraps MySQL access through Connector/NET as static helpers. They check, rename, drop and copy
 * tables and databases, and they read, delete, swap and update rows keyed by a named column. Each
 * method opens its own connection, runs one or a few commands and disposes it, so no connection or
 * transaction outlives a call. When the connection-string argument is empty, most methods fall
 * back to the public ConnectionString field; DatabaseExists and GetUserDatabases do not. Table and
 * column names are spliced into the SQL text inside backticks through EscapeIdentifier, while row
 * values travel as parameters. Some methods report failure as false or an empty string; others let
 * exceptions reach the caller.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LB_SmartVision.SQL
{
    /// <summary>
    /// 使用Sql数据库存储和读取信息的类
    /// </summary>
    public class LB_SqlCommand
    {
        /// <summary>
        /// 转义标识符中的反引号
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static string EscapeIdentifier(string name)
        {
            // Doubling each backtick keeps a name inside its backtick quotes. For example, a`b
            // becomes a``b, which MySQL reads as the single name a`b instead of ending the
            // identifier early. A null name becomes the empty identifier.
            return (name ?? string.Empty).Replace("`", "``");
        }

        /// <summary>
        /// 给定一个表名 表内键名 判断是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool IsExist(string tableName, string columnName, string value, string connectionString = "")
        {
            // A null or empty argument selects the class-wide ConnectionString; the methods below
            // repeat this pattern.
            if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;

            // SQL查询语句，使用存在性检查
            string query = string.Format("SELECT CASE WHEN EXISTS (SELECT 1 FROM `{0}` WHERE `{1}` = @Value) THEN 1 ELSE 0 END", EscapeIdentifier(tableName), EscapeIdentifier(columnName));

            // 创建数据库连接，连接数据库
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                // 创建命令对象，并设置SQL语句和连接对象
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    // 添加参数
                    cmd.Parameters.AddWithValue("@Value", value);

                    // 打开数据库连接
                    conn.Open();

                    // 执行SQL语句并获取结果
                    int exists = Convert.ToInt32(cmd.ExecuteScalar());
                    // The CASE WHEN EXISTS form always yields exactly one row holding 1 or 0, so
                    // any number of matching rows counts as 1. Errors from opening the connection
                    // or running the query are not caught.
                    return exists == 1;
                }
            }
        }

        /// <summary>
        /// 断言某个指定的table是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool IsExistTable(string tableName, string connectionString = "")
        {
            if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;

            // DATABASE() is the schema named in the connection string, so only that database is
            // searched. If the connection string has no Database entry, DATABASE() is NULL,
            // nothing matches and the count is 0.
            string query = @"
                                SELECT COUNT(*)
                                FROM INFORMATION_SCHEMA.TABLES
                                WHERE TABLE_SCHEMA = DATABASE() 
                                  AND TABLE_NAME = @TableName";

            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    cmd.Parameters.AddWithValue("@TableName", tableName);

                    conn.Open();

                    int exists = Convert.ToInt32(cmd.ExecuteScalar());
                    // Within one schema a table name matches at most one row, so the count here is
                    // 0 or 1.
                    return exists > 0;
                }
            }
        }

        /// <summary>
        /// Returns false when the old table is missing or when ALTER TABLE fails, for example
        /// because newTableName is already taken. The existence check runs first through
        /// IsExistTable on a separate connection. Failures while opening the connection are thrown,
        /// since Open sits outside the try.
        /// </summary>
        public static bool RenameTable(string oldTableName, string newTableName, string connectionString = "")
        {
            if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;

            // 首先判断数据表是否存在
            if (!IsExistTable(oldTableName, connectionString) == true)
            {
                return false;
            }

            // Identifiers cannot be passed as parameters, so both names are escaped and inlined in
            // backticks.
            string query = $"ALTER TABLE `{EscapeIdentifier(oldTableName)}` RENAME TO `{EscapeIdentifier(newTableName)}`";
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    conn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
        }

        public static bool DeleteTable(string tableName, string connectionString = "")
        {
            if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;

            // Because of IF EXISTS, dropping an absent table still returns true, so true means the
            // table is gone, not that one was removed. Only a failing ExecuteNonQuery returns
            // false; a failing Open is thrown.
            string query = "DROP TABLE IF EXISTS `" + EscapeIdentifier(tableName) + "`";
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    conn.Open();
                    try
                    {
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// 给定一个TableName表，IndexName的名称，这里行名称是例如Index1 ，tolerance1等这种格式的行名称，
        /// 给定一个indexValue的典型值，找到tableName表对应Index1值中，找到另外一个columnName列的列值，返回对应的值
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="indexName"></param>
        /// <param name="indexValue"></param>
        /// <param name="columnName"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static string FindValueFromIndexName(string tableName, string indexName, string indexValue, string columnName, string connectionString = "")
        {
            try
            {
                if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;
                // SQL查询语句，基于IndexName找到对应的Index1值作为参考查询另一个列的值
                string query = $"SELECT `{EscapeIdentifier(columnName)}` FROM `{EscapeIdentifier(tableName)}` WHERE `{EscapeIdentifier(indexName)}` = @IndexValue";
                // This stays empty unless a row matched, so the caller gets an empty string both
                // when nothing matched and when the query failed.
                string readValue = string.Empty;

                // 创建数据库连接
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    // 创建命令对象并设置SQL语句和连接对象
                    using (MySqlCommand cmd = new MySqlCommand(query, conn))
                    {
                        // 添加参数
                        cmd.Parameters.AddWithValue("@IndexValue", indexValue);

                        // 打开数据库连接
                        conn.Open();

                        // 执行SQL语句并获取结果
                        object result = cmd.ExecuteScalar();

                        // 检查结果是否存在，并转换为字符串
                        if (result != null)
                        {
                            // ExecuteScalar yields the first column of the first matching row
                            // only, so further rows holding indexValue are ignored. A NULL cell
                            // arrives as DBNull, whose ToString is an empty string.
                            readValue = result.ToString();
                        }
                    }
                }
                return readValue;

            }
            catch
            {
                // Every error collapses into an empty string here, including a wrong table or
                // column name and an unreachable server.
                return string.Empty;
            }
        }

        /// <summary>
        /// 将指定的table、IndexName，IndexValue，所在的行删除
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="indexName"></param>
        /// <param name="indexValue"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool DeleteRowFromIndexName(string tableName, string indexName, string indexValue, string connectionString = "")
        {
            try
            {
                if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;
                using (MySqlConnection conn = new MySqlConnection(connectionString))
                {
                    // One connection serves both the DELETE and the renumbering batch, so both
                    // statements run in the same session.
                    conn.Open();
                    // 删除 tableName 表中指定 indexName 列的值等于 indexValue 的行
                    string queryDelete = string.Format("DELETE FROM `{0}` WHERE `{1}` = @indexValue", EscapeIdentifier(tableName), EscapeIdentifier(indexName));

                    // 使用参数化查询来防止SQL注入攻击
                    using (MySqlCommand cmdDelete = new MySqlCommand(queryDelete, conn))
                    {
                        // 添加参数
                        cmdDelete.Parameters.AddWithValue("@indexValue", indexValue);

                        // 执行SQL语句
                        cmdDelete.ExecuteNonQuery();
                    }

                    // 更新表，将指定列的名字与行的数量保持一致
                    string queryUpdateRowNumber = string.Format(@"
                        SET @row_number = 0;
                        UPDATE `{0}` 
                        SET `{1}` = @row_number := @row_number + 1 
                        ORDER BY `{1}`;", EscapeIdentifier(tableName), EscapeIdentifier(indexName));

                    // The batch relies on the session variable @row_number. Connector/NET passes
                    // that through only when the connection string enables Allow User Variables,
                    // as the default ConnectionString does; otherwise it is read as a missing
                    // parameter and throws. Example: with values 1, 2, 3, 4 and 2 deleted, the
                    // remaining 1, 3, 4 are renumbered in sort order to 1, 2, 3.
                    using (MySqlCommand cmdUpdateRowNumber = new MySqlCommand(queryUpdateRowNumber, conn))
                    {
                        // 执行SQL语句
                        cmdUpdateRowNumber.ExecuteNonQuery();
                    }
                    // Returns true even when no row held indexValue, since the DELETE's affected
                    // count is not checked.
                    return true;
                }
            }
            catch
            {
                // No transaction covers the two steps, so if renumbering throws, the row stays
                // deleted while false is returned.
                return false;
            }
        }

        /// <summary>
        /// 交换两行的位置
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="swapName"></param>
        /// <param name="swapValue1"></param>
        /// <param name="swapValue2"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool SwapRowFromIndexName(string tableName, string swapName, string swapValue1, string swapValue2, string connectionString = "")
        {
            if (string.IsNullOrEmpty(connectionString)) connectionString = ConnectionString;

            using (var conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                // 创建事务
                var transaction = conn.BeginTransaction();

                // A single UPDATE evaluates the CASE against each row's original value, so rows
                // holding swapValue1 receive swapValue2 and the reverse, all in one pass. Example:
                // with swapValue1 = "3" and swapValue2 = "5", the rows holding 3 and 5 end up
                // holding 5 and 3.
                try
                {
                    // 一条语句交换两个行中的值,每行只按原值改一次
                    string queryRowSwap = string.Format(@"
                        UPDATE `{0}` 
                        SET `{1}` = CASE 
                            WHEN `{1}` = @SwapValue1 THEN @SwapValue2
                            WHEN `{1}` = @SwapValue2 THEN @SwapValue1
                            WHEN `{1}` = @SwapTempValue THEN @SwapValue2
                        END
                        WHERE `{1}` IN (@SwapValue1, @SwapValue2, @SwapTempValue);", EscapeIdentifier(tableName), EscapeIdentifier(swapName));

                    // 使用参数化查询来防止SQL注入攻击
                    using (var cmdRowSwap = new MySqlCommand(queryRowSwap, conn, transaction))
                    {
                        // 添加参数
                        cmdRowSwap.Parameters.AddWithValue("@SwapValue1", swapValue1);
                        cmdRowSwap.Parameters.AddWithValue("@SwapValue2", swapValue2);
                        // A new GUID string is generated on every call and used as both the third
                        // WHEN value and the third IN entry; a row holding exactly that string
                        // would be set to swapValue2.
                        cmdRowSwap.Parameters.AddWithValue("@SwapTempValue", Guid.NewGuid().ToString());  // 使用一个临时值

                        // 执行SQL语句
                        cmdRowSwap.ExecuteNonQuery();
                    }

                    // 提交事务
                    transaction.Commit();
                    // Returns true after the commit however many rows matched; if neither value
                    // exists, the table is unchanged and true is still returned.
                    return true;
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("交换失败,原因是:" + ex.Message.ToString());
                    // Rollback discards the UPDATE if it failed. Open and BeginTransaction run
                    // before the try, so connection errors are thrown rather than returned as
                    // false.
                    transaction.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// 更新指定 columnName 中的值
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="oriValue"></param>
        /// <param name="newValue"></param>
        /// <param name="columnName"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool UpdateValueFromIndexName(string tableName, string oriValue, string newValue, string columnName, string connectionString = "")
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = ConnectionString;
            }
            // SQL更新语句，(写法快捷)基于Name找到对应的列修改值
            string query = string.Format("UPDATE `{0}` SET `{1}` = @NewValue WHERE `{1}` = @OriValue", EscapeIdentifier(tableName), EscapeIdentifier(columnName));

            // 创建数据库连接
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                // 创建命令对象并设置SQL语句和连接对象
                using (MySqlCommand cmd = new MySqlCommand(query, conn))
                {
                    // 添加参数
                    cmd.Parameters.AddWithValue("@OriValue", oriValue);
                    // Every row whose columnName equals oriValue is rewritten, not only the first,
                    // and the same column is both matched and set. The method returns true when
                    // the affected count is above zero; errors are not caught.
                    cmd.Parameters.AddWithValue("@NewValue", newValue);

                    // 打开数据库连接
                    conn.Open();

                    // 执行SQL语句
                    int rowsAffected = cmd.ExecuteNonQuery();

                    // 检查是否成功更新了至少一行
                    return rowsAffected > 0;
                }
            }
        }

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public static bool DatabaseExists(string connectionString, string databaseName)
        {
            // 查询用户数据库
            string query = "SELECT SCHEMA_NAME FROM INFORMATION_SCHEMA.SCHEMATA WHERE SCHEMA_NAME = @databaseName";
            // Unlike the other methods there is no fallback here: connectionString is used exactly
            // as given.
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                using (MySqlCommand command = new MySqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@databaseName", databaseName);
                    object result = command.ExecuteScalar();

                    // ExecuteScalar returns null when no schema row matches, so a non-null result
                    // means the database exists. Errors are thrown.
                    return result != null;
                }
            }
        }

        /// <summary>
        /// 创建产品数据库
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="databaseName"></param>
        /// <returns></returns>
        public static bool CreateDatabase(string connectionString, string databaseName)
        {
            // 判断数据库是否存在 ，并创建数据库
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = ConnectionString;
            }

            // 创建数据库
            // MySQL 数据库创建语句
            try
            {
                // IF NOT EXISTS makes an existing database count as success and leaves its
                // character set as it was; utf8mb4 applies only to a newly created database.
                string createDatabaseQuery = "CREATE DATABASE IF NOT EXISTS `" + EscapeIdentifier(databaseName) + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci";
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                {
                    connection.Open();
                    using (MySqlCommand command = new MySqlCommand(createDatabaseQuery, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }

                // False comes only from the catch below, which covers both connection failures and
                // a rejected statement.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除数据库
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static bool DeleteDatabase(string databaseName, string connectionString)
        {
            // 确保连接字符串为有效
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = ConnectionString;
            }

            // SQL 删除数据库语句
            string deleteDatabaseQuery = "DROP DATABASE IF EXISTS `" + EscapeIdentifier(databaseName) + "`";

            // The argument order is databaseName first, the reverse of CreateDatabase and
            // DatabaseExists, so positional calls must follow this signature. Open sits inside the
            // try here, so connection failures also return false.
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                try
                {
                    // 打开数据库连接
                    connection.Open();
                    // 创建 MySQL 命令对象
                    using (MySqlCommand command = new MySqlCommand(deleteDatabaseQuery, connection))
                    {
                        // 执行删除数据库的语句
                        command.ExecuteNonQuery();
                        // This is also reached when the database did not exist, because of IF
                        // EXISTS.
                        Debug.WriteLine("Database dropped successfully.");
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error: " + ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Copies every table of sourceDatabase into targetDatabase on one connection. The target
        /// is created if needed, and CreateDatabase's result is ignored. Table names are read from
        /// INFORMATION_SCHEMA, then each table gets CREATE TABLE ... LIKE followed by INSERT ...
        /// SELECT *. CREATE TABLE fails if the target already has a table of that name; that ends
        /// the loop with false while earlier copies remain, since no transaction covers the copy.
        /// </summary>
        public static bool CopyDatabaseData(string connectionString, string sourceDatabase, string targetDatabase)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = ConnectionString;
            }
            try
            {
                // 创建目标数据库 [如果不存在则创建]
                CreateDatabase(connectionString, targetDatabase);

                // 打开连接
                using (MySqlConnection connection = new MySqlConnection(connectionString))
                {
                    connection.Open();

                    // 查询源数据库中的所有表名
                    string getTablesQuery = "SELECT table_name FROM INFORMATION_SCHEMA.TABLES WHERE table_schema = @sourceDb";
                    // Names are collected into a list first because the reader must be closed
                    // before the same connection can run the copy commands.
                    List<string> tableNames = new List<string>();
                    using (MySqlCommand getTablesCommand = new MySqlCommand(getTablesQuery, connection))
                    {
                        getTablesCommand.Parameters.AddWithValue("@sourceDb", sourceDatabase);
                        using (MySqlDataReader reader = getTablesCommand.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                tableNames.Add(reader.GetString(0));
                            }
                        }
                    }

                    foreach (string tableName in tableNames)
                    {
                        Debug.WriteLine("复制表: " + tableName);

                        // 复制表结构和数据
                        string copyTableQuery = $"CREATE TABLE `{EscapeIdentifier(targetDatabase)}`.`{EscapeIdentifier(tableName)}` LIKE `{EscapeIdentifier(sourceDatabase)}`.`{EscapeIdentifier(tableName)}`; " +
                                                $"INSERT INTO `{EscapeIdentifier(targetDatabase)}`.`{EscapeIdentifier(tableName)}` SELECT * FROM `{EscapeIdentifier(sourceDatabase)}`.`{EscapeIdentifier(tableName)}`;";

                        // Both statements run as one batch in a single command. LIKE copies the
                        // column definitions and indexes, and that identical column layout is what
                        // lets SELECT * insert the rows without listing columns.
                        using (MySqlCommand copyCommand = new MySqlCommand(copyTableQuery, connection))
                        {
                            copyCommand.ExecuteNonQuery();
                        }
                    }
                }

                // Returns true only when every table was copied without an exception.
                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("复制失败: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 查询 用户账户中的数据库
        /// </summary>
        /// <returns></returns>
        public static List<string> GetUserDatabases()
        {
            var databases = new List<string>();
            // This method uses its own fixed connection string rather than ConnectionString. It
            // lists every schema on that server except the four system schemas, not only schemas
            // related to user_pt.
            string userDbConnectionString = "Server=localhost;Database=user_pt;Uid=root;Pwd=root;";

            using (var connection = new MySqlConnection(userDbConnectionString))
            {
                try
                {
                    connection.Open();
                    // 查询用户数据库
                    string query = @"
                        SELECT SCHEMA_NAME 
                        FROM INFORMATION_SCHEMA.SCHEMATA 
                        WHERE SCHEMA_NAME NOT IN ('mysql', 'information_schema', 'performance_schema', 'sys')";

                    using (var command = new MySqlCommand(query, connection))
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            databases.Add(reader["SCHEMA_NAME"]?.ToString());
                        }
                    }
                }
                catch (MySqlException ex)
                {
                    // Only MySqlException is caught, so a failure yields the names read before it,
                    // possibly an empty list. Other exception types still reach the caller.
                    Debug.WriteLine("数据库查询失败: " + ex.Message);
                }
            }

            return databases;
        }

        public static string ConnectionString = "Server=localhost;Database=product_mes;Uid=root;Pwd=root;Allow User Variables=true;";
    }
}

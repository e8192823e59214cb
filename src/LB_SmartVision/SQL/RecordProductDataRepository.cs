/*
 * Reads and writes rows of the MySQL table RecordProductData through static methods that share one
 * lock, so only one of these database calls runs at a time in the process. Each method takes the
 * lock, opens a new connection from DatabaseRecordProductDataHelper.GetConnection, runs one SQL
 * command and disposes everything through using blocks. List queries turn each row into a
 * RecordProductData through MapReaderToRecord and sort newest first by CreatedDate. No exception
 * leaves these methods: failures are logged through AsyncLogHelper.Error and turned into false, a
 * possibly partial list, or 0. Every time-range filter pushes the end time forward by one day
 * minus one second.
 */
using LB_SmartVisionCommon;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LB_SmartVision.SQL
{
    /// <summary>
    /// 产品记录表
    /// </summary>
    public class RecordProductDataRepository
    {
        /// <summary>
        /// Shared by every method in this class, so an insert and any query never overlap within
        /// this process, even on different connections.
        /// </summary>
        static readonly object recordProductDataRepositoryObject = new object();

        #region 新增记录方法
        /// <summary>
        /// 添加新记录
        /// </summary>
        /// <param name="record">记录数据</param>
        /// <returns>是否插入成功</returns>
        public static bool AddRecord(RecordProductData record)
        {
            // 创建计时器
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();

            // StartNew has already started the stopwatch and calling Start on a running one has no
            // effect, so the measured time covers waiting for this lock as well as opening the
            // connection and inserting.
            lock (recordProductDataRepositoryObject)
            {
                // 开始计时
                stopwatch.Start();
            

                try
                {
                    // A fresh connection is made for each call and closed when the using block
                    // ends; no connection is kept between calls.
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // Inserts seven columns; each @name here needs a matching AddWithValue
                        // below, and CreatedDate is not written by this statement.
                        string query = @"
                                     INSERT INTO RecordProductData 
                                     (ProductName, ProductSN, InspectionOperator, NGType, NGSize,DetectionTime,CameraInspection)
                                     VALUES 
                                     (@ProductName, @ProductSN, @InspectionOperator, @NGType, @NGSize, @DetectionTime, @CameraInspection)";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            // AddWithValue picks the MySQL parameter type from the runtime type of
                            // each property value.
                            cmd.Parameters.AddWithValue("@ProductName", record.ProductName);
                            cmd.Parameters.AddWithValue("@ProductSN", record.ProductSN);
                            cmd.Parameters.AddWithValue("@InspectionOperator", record.InspectionOperator);
                            cmd.Parameters.AddWithValue("@NGType", record.NGType);
                            cmd.Parameters.AddWithValue("@NGSize", record.NGSize);
                            cmd.Parameters.AddWithValue("@DetectionTime", record.DetectionTime);

                            cmd.Parameters.AddWithValue("@CameraInspection", record.CameraInspection);

                            // For this single-row insert a successful call reports one affected
                            // row.
                            int rowsAffected = cmd.ExecuteNonQuery();

                            // The stopwatch is stopped here, before the background log task reads
                            // it, so the logged figure is fixed at this point.
                            stopwatch.Stop();

                            // 异步记录耗时信息
                            Task.Factory.StartNew(() =>
                            {
                                // Runs on a thread-pool task that AddRecord does not wait for, so
                                // this log line can be written after the method has already
                                // returned.
                                LogHelper.Info($"添加信息耗时: {stopwatch.ElapsedMilliseconds}ms");
                            });

                            // True when at least one row was inserted.
                            return rowsAffected > 0;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers connection, parameter and SQL errors alike; the exception is not
                    // rethrown, the caller only sees false, and no timing message is logged on
                    // this path.
                    AsyncLogHelper.Error("添加记录失败: " + ex.Message);
                    return false;
                }
            }      
        }
        #endregion

        #region 查询方法
        /// <summary>
        /// 获取所有记录
        /// </summary>
        public static List<RecordProductData> GetAllRecords()
        {
            // Reads the whole table with no row limit, while holding the lock for the entire read.
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // SELECT * must return every column name that MapReaderToRecord reads by
                        // name, or mapping throws and the catch below takes over.
                        string query = "SELECT * FROM RecordProductData ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                records.Add(MapReaderToRecord(reader));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rows added to records before the error are kept, so the caller may get a
                    // partial list rather than an empty one.
                    AsyncLogHelper.Error("查询记录失败: " + ex.Message);
                }
                return records;
            }
        }

        /// <summary>
        /// 根据产品编号查询记录
        /// </summary>
        public static List<RecordProductData> GetRecordsByProductNumber(string productSN)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // Exact match on the product serial column, newest rows first.
                        string query = "SELECT * FROM RecordProductData WHERE productSN = @productSN ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            cmd.Parameters.AddWithValue("@productSN", productSN);

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the other queries, a failure part way through reading returns the rows
                    // collected so far.
                    AsyncLogHelper.Error("根据产品编号查询失败: " + ex.Message);
                }
                return records;
            }

          
        }

        /// <summary>
        /// 根据操作者查询记录
        /// </summary>
        public static List<RecordProductData> GetRecordsByOperator(string inspectionOperator)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // Exact match on the operator column, newest rows first.
                        string query = "SELECT * FROM RecordProductData WHERE InspectionOperator = @InspectionOperator ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            cmd.Parameters.AddWithValue("@InspectionOperator", inspectionOperator);

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("根据操作者查询失败: " + ex.Message);
                }
                return records;
            }



         
        }

        /// <summary>
        /// 根据时间段查询记录
        /// </summary>
        public static List<RecordProductData> GetRecordsByTimeRange(DateTime startTime, DateTime endTime)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // Filters on CreatedDate, not on the DetectionTime value stored by
                        // AddRecord; BETWEEN includes both bounds.
                        string query = @"
                                     SELECT * FROM RecordProductData 
                                     WHERE CreatedDate BETWEEN @StartTime AND @EndTime 
                                     ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            // The start time is passed unchanged, so a start at midnight includes
                            // the whole first day.
                            cmd.Parameters.AddWithValue("@StartTime", startTime);
                            // 修改：设置结束时间为当天的23:59:59，确保包含当天的所有记录
                            cmd.Parameters.AddWithValue("@EndTime", endTime.AddDays(1).AddSeconds(-1));

                            // The end bound sent above is one day minus one second after endTime:
                            // an endTime at midnight becomes 23:59:59 of the same day, while an
                            // endTime of 08:00 becomes 07:59:59 of the next day.
                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("根据时间段查询失败: " + ex.Message);
                }
                return records;
            }

        
        }

        /// <summary>
        /// 组合查询：根据产品编号和时间段
        /// </summary>
        public static List<RecordProductData> GetRecordsByProductAndTimeRange(string productSN, DateTime startTime, DateTime endTime)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // A row must match the serial and also fall inside the widened time range.
                        string query = @"
                                     SELECT * FROM RecordProductData 
                                     WHERE productSN = @productSN 
                                     AND CreatedDate BETWEEN @StartTime AND @EndTime 
                                     ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            // Parameters are named, so the order of these calls does not have to
                            // follow their order in the SQL text.
                            cmd.Parameters.AddWithValue("@productSN", productSN);
                            cmd.Parameters.AddWithValue("@StartTime", startTime);
                            // 修改：设置结束时间为当天的23:59:59
                            cmd.Parameters.AddWithValue("@EndTime", endTime.AddDays(1).AddSeconds(-1));

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("组合查询失败: " + ex.Message);
                }
                return records;
            }

            
        }

        /// <summary>
        /// 组合查询：根据操作者和时间段
        /// </summary>
        public static List<RecordProductData> GetRecordsByOperatorAndTimeRange(string inspectionOperator, DateTime startTime, DateTime endTime)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // A row must match the operator and also fall inside the widened time
                        // range.
                        string query = @"
                                     SELECT * FROM RecordProductData 
                                     WHERE InspectionOperator = @InspectionOperator 
                                     AND CreatedDate BETWEEN @StartTime AND @EndTime 
                                     ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            cmd.Parameters.AddWithValue("@InspectionOperator", inspectionOperator);
                            cmd.Parameters.AddWithValue("@StartTime", startTime);
                            // 修改：设置结束时间为当天的23:59:59
                            cmd.Parameters.AddWithValue("@EndTime", endTime.AddDays(1).AddSeconds(-1));

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("组合查询失败: " + ex.Message);
                }
                return records;
            }

         
        }

        /// <summary>
        /// 高级组合查询：支持多条件组合
        /// </summary>
        public static List<RecordProductData> GetRecordsByMultipleConditions(
            string productSN = null,
            string operatorName = null,
            DateTime? startTime = null,
            DateTime? endTime = null)
        {
            lock (recordProductDataRepositoryObject)
            {
                var records = new List<RecordProductData>();
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // WHERE 1=1 lets each optional filter be appended as " AND ..." without
                        // tracking whether it is the first; with every argument null the query
                        // returns the whole table.
                        string query = "SELECT * FROM RecordProductData WHERE 1=1";
                        var parameters = new List<MySqlParameter>();

                        // 动态构建查询条件
                        if (!string.IsNullOrEmpty(productSN))
                        {
                            query += " AND ProductSN = @ProductSN";
                            parameters.Add(new MySqlParameter("@ProductSN", productSN));
                        }

                        if (!string.IsNullOrEmpty(operatorName))
                        {
                            query += " AND InspectionOperator = @InspectionOperator";
                            parameters.Add(new MySqlParameter("@InspectionOperator", operatorName));
                        }

                        // The start bound is inclusive and used unchanged.
                        if (startTime.HasValue)
                        {
                            query += " AND CreatedDate >= @StartTime";
                            parameters.Add(new MySqlParameter("@StartTime", startTime.Value));
                        }

                        if (endTime.HasValue)
                        {
                            // The end bound is inclusive and widened the same way as in the fixed
                            // range queries.
                            query += " AND CreatedDate <= @EndTime";
                            // 修改：设置结束时间为当天的23:59:59
                            parameters.Add(new MySqlParameter("@EndTime", endTime.Value.AddDays(1).AddSeconds(-1)));
                        }

                        // Sorting is appended last because it has to follow every WHERE condition
                        // in the SQL text.
                        query += " ORDER BY CreatedDate DESC";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            // Parameters are collected in a list while the text is built and
                            // attached only now, so each one added matches a placeholder that was
                            // actually appended.
                            foreach (var param in parameters)
                            {
                                cmd.Parameters.Add(param);
                            }

                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    records.Add(MapReaderToRecord(reader));
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("高级组合查询失败: " + ex.Message);
                }
                return records;
            }
        }

        /// <summary>
        /// 统计方法：获取时间段内的记录数量
        /// </summary>
        public static int GetRecordCountByTimeRange(DateTime startTime, DateTime endTime)
        {
            lock (recordProductDataRepositoryObject)
            {
                try
                {
                    using (var con = DatabaseRecordProductDataHelper.GetConnection())
                    {
                        con.Open();
                        // Uses the same CreatedDate range as GetRecordsByTimeRange, so for equal
                        // arguments the count matches the length of that list when both succeed.
                        string query = @"
                                     SELECT COUNT(*) FROM RecordProductData 
                                     WHERE CreatedDate BETWEEN @StartTime AND @EndTime";

                        using (var cmd = new MySqlCommand(query, con))
                        {
                            cmd.Parameters.AddWithValue("@StartTime", startTime);
                            // 修改：设置结束时间为当天的23:59:59
                            cmd.Parameters.AddWithValue("@EndTime", endTime.AddDays(1).AddSeconds(-1));

                            // ExecuteScalar returns the COUNT(*) value as an object and
                            // Convert.ToInt32 turns it into an int; a conversion error is handled
                            // by the catch below.
                            return Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                }
                catch (Exception ex)
                {
                    AsyncLogHelper.Error("统计查询失败: " + ex.Message);
                    // A failure returns 0, which the caller cannot tell apart from a range with no
                    // records.
                    return 0;
                }
            }


          
        }
        #endregion

        #region 私有辅助方法
        /// <summary>
        /// 将数据读取器映射为记录对象
        /// </summary>
        private static RecordProductData MapReaderToRecord(MySqlDataReader reader)
        {
            // Reads seven columns by name and turns each value into text with ToString; a database
            // NULL becomes an empty string, and CreatedDate is not copied into the record.
            return new RecordProductData
            {
         
                ProductName = reader["ProductName"]?.ToString() ?? string.Empty,
                ProductSN= reader["ProductSN"]?.ToString() ?? string.Empty,
                InspectionOperator = reader["InspectionOperator"]?.ToString() ?? string.Empty,
                NGType= reader["NGType"]?.ToString() ?? string.Empty,
                NGSize = reader["NGSize"]?.ToString() ?? string.Empty,
                DetectionTime= reader["DetectionTime"]?.ToString() ?? string.Empty,
                CameraInspection = reader["CameraInspection"]?.ToString() ?? string.Empty

            };

            
        }
        #endregion


    }
}

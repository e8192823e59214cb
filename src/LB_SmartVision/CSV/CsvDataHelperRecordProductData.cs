/*
 * Writes inspection records to a CSV file and reads them back, copying each RecordProductData into
 * the all-string CsvRecordProductData and back again. Both directions register
 * CsvRecordProductDataMap, so the header row uses the Chinese column names and a file is read by
 * matching those names rather than by column order. Errors are logged instead of thrown, so
 * callers never see an exception from either method.
 */
using CsvHelper;
using CsvHelper.Configuration;
using LB_SmartVision.SQL;
using LB_SmartVisionCommon;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;


namespace LB_SmartVision.CSV
{
    class CsvDataHelperRecordProductData
    {
        /// <summary>
        /// Overwrites any existing file at filePath. If recordProductDatas is null or writing
        /// fails, the message is logged and the method returns normally, possibly leaving a partial
        /// file behind.
        /// </summary>
        public static void SaveToCsv(string filePath, List<RecordProductData> recordProductDatas)
        {
            try
            {
                using (var writer = new StreamWriter(filePath))
                using (var csv = new CsvWriter(writer, CultureInfo.InvariantCulture, false))
                {
                    // 注册自定义的类映射
                    csv.Context.RegisterClassMap<CsvRecordProductDataMap>();

                    // Fields are copied one by one, so a property added to both classes must also
                    // be added here, in LoadFromCsv and in the map.
                    List<CsvRecordProductData> csvRecords = recordProductDatas.Select(recordProductData => new CsvRecordProductData
                    {
                        ProductName = recordProductData.ProductName,
                        ProductSN = recordProductData.ProductSN,
                        InspectionOperator = recordProductData.InspectionOperator,
                        NGType = recordProductData.NGType,
                        NGSize = recordProductData.NGSize,
                        DetectionTime = recordProductData.DetectionTime,
                        CameraInspection=recordProductData.CameraInspection
                    }).ToList();


                    // Every record is also logged at warning level before writing, with NGSize
                    // shown followed by an mm^2 unit, e.g. "0.5 mm^2".
                    for (int i = 0; i < csvRecords.Count; i++)
                    {
                        AsyncLogHelper.Warn("物料号或产品名称：" + csvRecords[i].ProductName + "\r\n，产品SN号："
                            + csvRecords[i].ProductSN + "\r\n，检测作业员："
                            + csvRecords[i].InspectionOperator + "\r\n，NG类型："
                            + csvRecords[i].NGType + "\r\n，NG大小："
                            + csvRecords[i].NGSize + " mm^2\r\n，检测时间："
                            + csvRecords[i].DetectionTime + "\r\n，检测相机："
                            + csvRecords[i].CameraInspection+ "\r\n");
                    }
                    // Writes the header row from the mapped names, then one row per record.
                    csv.WriteRecords(csvRecords);
                }
                // Reached only when the writer was disposed without an exception, after the data
                // was flushed to the file.
                LogHelper.Info("数据成功保存到: " + filePath);
            }
            catch (Exception ex)
            {
                LogHelper.Error("保存CSV文件时出错: " + ex.Message);
            }

        }

        /// <summary>
        /// Returns an empty list when the file is missing; if reading fails midway, rows converted
        /// before the failure are still returned.
        /// </summary>
        public static List<RecordProductData> LoadFromCsv(string filePath)
        {
            List<RecordProductData> csvRecords = new List<RecordProductData>();
            try
            {
                if (!File.Exists(filePath))
                {
                    LogHelper.Info("文件不存在: " + filePath);
                    return csvRecords;
                }
                using (var reader = new StreamReader(filePath))
                using (var csv = new CsvReader(reader, CultureInfo.InvariantCulture))
                {
                    // 注册自定义的类映射
                    csv.Context.RegisterClassMap<CsvRecordProductDataMap>();
                    // 假设文件有表头，直接读取记录
                    var records = csv.GetRecords<CsvRecordProductData>();
                    // GetRecords is lazy, so rows are parsed as this loop advances and a malformed
                    // row throws here.
                    foreach (var record in records)
                    {
                        RecordProductData recordProductData = new RecordProductData
                        {
                            ProductName = record.ProductName,
                            ProductSN = record.ProductSN,
                            InspectionOperator = record.InspectionOperator,
                            NGType = record.NGType,
                            NGSize = record.NGSize,
                            DetectionTime = record.DetectionTime,
                            CameraInspection=record.CameraInspection,
                        };

                        csvRecords.Add(recordProductData);
                    }

                }
                LogHelper.Info($"从 {filePath} 成功读取 {csvRecords.Count} 条记录");
            }
            catch (Exception ex)
            {
                LogHelper.Error("读取CSV文件时出错: " + ex.Message);
            }

            return csvRecords;
        }
    }

    // CSV记录的类模型
    public class CsvRecordProductData
    {
        /// <summary>
        /// Every column is a string, so no numeric or date parsing happens on read or write and
        /// values round-trip as text.
        /// </summary>
        public string ProductName { get; set; }
        public string ProductSN { get; set; }
        public string InspectionOperator { get; set; }
        public string NGType { get; set; }
        public string NGSize { get; set; }
        public string DetectionTime { get; set; }
        public string CameraInspection { get; set; }
    }

    // 定义CSV文件的自定义映射类
    class CsvRecordProductDataMap : ClassMap<CsvRecordProductData>
    {
        /// <summary>
        /// These header names are what files are matched against, so renaming one means older files
        /// no longer match on load.
        /// </summary>
        public CsvRecordProductDataMap()
        {
            Map(m => m.ProductName).Name("物料号或产品名称");
            Map(m => m.ProductSN).Name("产品SN号");
            Map(m => m.InspectionOperator).Name("检测作业员");
            Map(m => m.NGType).Name("NG类型");
            Map(m => m.NGSize).Name("NG大小");
            Map(m => m.DetectionTime).Name("检测时间");
            Map(m => m.CameraInspection).Name("检测相机");
        }
    }
}

/*
 * Holds one inspection record as strings, with the same fields as the RecordProductData table
 * columns apart from the generated Id and CreatedDate. The attributes give each property a
 * category, a display name and an order for property-grid display.
 */
using LB_SmartVisionCommon;
using Newtonsoft.Json;
using System.ComponentModel;

namespace LB_SmartVision.SQL
{
    /// <summary>
    /// OptOut makes Json.NET serialize every public property unless it is marked as ignored, so any
    /// property added here also appears in the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    [TypeConverter(typeof(PropertySorter))]
    public class RecordProductData
    {
        [Category("RecordProductData"), PropertyOrder(0), DisplayName("SKU"), Browsable(true)]
        public string ProductName { get; set; }

        [Category("RecordProductData"), PropertyOrder(1), DisplayName("SN"), Browsable(true)]
        public string ProductSN { get; set; }


        [Category("RecordProductData"), PropertyOrder(2), DisplayName("检测作业员"), Browsable(true)]
        public string InspectionOperator { get; set; }


        [Category("RecordProductData"), PropertyOrder(3), DisplayName("NG类型"), Browsable(true)]
        public string NGType { get; set; }


        [Category("RecordProductData"), PropertyOrder(4), DisplayName("NG大小"), Browsable(true)]
        public string NGSize { get; set; }


        [Category("RecordProductData"), PropertyOrder(5), DisplayName("检测时间"), Browsable(true)]
        public string DetectionTime { get; set; }

        [Category("RecordProductData"), PropertyOrder(6), DisplayName("检测相机"), Browsable(true)]
        public string CameraInspection { get; set; }
    }
}

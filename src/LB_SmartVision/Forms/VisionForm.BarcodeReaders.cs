/*
 * Builds the barcode reader menu and keeps GlobalVar.dicBarcodeReaders, its menu items and the
 * saved SN-to-brand map in step. At startup each saved entry is copied into the map; a reader is
 * then created for its brand, opened by SN and registered. New readers come from
 * CreateBarcodeReaderForm; they are registered and the whole map is saved. AddBarcodeReader is
 * where a duplicate SN is rejected and the menu item is added.
 */
using LB_SmartVision.Forms.Pages.BarcodeReaderPage;
using LB_SmartVisionCommon;
using LB_VisionProcesses.BarcodeReaders;
using LB_VisionProcesses.BarcodeReaders.Huayray;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms
{
    public partial class VisionForm
    {
        private readonly ToolStripMenuItem menuBarcodeReaders = new ToolStripMenuItem("读码器");

        /// <summary>
        /// 读码器菜单：新建读码器，已建的读码器每台一项（打开读码器测试窗口）；启动时打开已保存的读码器
        /// </summary>
        partial void InitBarcodeReaders()
        {
            menuBarcodeReaders.DropDownItems.Add("新建", null, (s, e) => CreateBarcodeReader());
            menuMain.Items.Add(menuBarcodeReaders);

            // 连接字符串：key 为读码器SN，value 为品牌
            var saved = ConfigManager<ConcurrentDictionary<string, string>>.LoadConfig(GlobalVar.allBarcodeReadersConnectionStringPath);
            if (saved == null) return;
            foreach (var item in saved)
            {
                // The entry is copied before the open attempt, so one whose reader fails to open
                // stays in the map and is written back at the next save.
                GlobalVar.allBarcodeReadersConnectionString[item.Key] = item.Value;
                Enum.TryParse(item.Value, out BarcodeReaderBrand brand);
                BarcodeReaderBase reader = null;
                // Only HRSENSING yields a reader; any other parsed brand leaves reader null, and
                // the entry is logged as failing to open.
                switch (brand)
                {
                    case BarcodeReaderBrand.HRSENSING:
                        reader = new HRBarcodeReader();
                        break;
                }
                if (reader == null || !reader.Open(item.Key))
                {
                    LogInfo($"读码器[{item.Key}]打开失败", LogInfoType.ERROR);
                    continue;
                }
                // The SN is set after Open, from the saved key.
                reader.SN = item.Key;
                // A duplicate SN is not registered, so its freshly opened connection is closed.
                if (!AddBarcodeReader(reader)) reader.Close();
            }
        }

        private void CreateBarcodeReader()
        {
            BarcodeReaderBase reader;
            using (var form = new CreateBarcodeReaderForm())
            {
                form.ShowDialog(this);
                // If the dialog was cancelled or created nothing, nothing changes.
                if (!form.bCreate) return;
                reader = form.barcodeReader;
            }
            if (!AddBarcodeReader(reader))
            {
                LogInfo($"读码器[{reader.SN}]已存在", LogInfoType.WARN);
                reader.Close();
                return;
            }
            GlobalVar.allBarcodeReadersConnectionString[reader.SN] = reader.Brand.ToString();
            // The entire map is saved, including entries loaded at startup.
            ConfigManager<ConcurrentDictionary<string, string>>.SaveConfig(GlobalVar.allBarcodeReadersConnectionString, GlobalVar.allBarcodeReadersConnectionStringPath);
            LogInfo($"读码器[{reader.SN}]创建成功", LogInfoType.PASS);
        }

        private bool AddBarcodeReader(BarcodeReaderBase reader)
        {
            // TryAdd 对已有的键直接覆盖，所以先查
            if (GlobalVar.dicBarcodeReaders.ContainsKey(reader.SN)) return false;
            GlobalVar.dicBarcodeReaders.TryAdd(reader.SN, reader);
            // The menu text is the SN, and the closure holds this reader, so its test window
            // always opens on the same instance.
            menuBarcodeReaders.DropDownItems.Add(reader.SN, null, (s, e) =>
            {
                using (var form = new BarcodeReaderForm(reader)) form.ShowDialog(this);
            });
            return true;
        }
    }
}

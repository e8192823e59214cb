/*
 * Builds a fake barcode reader as a temporary folder holding one image with a QR code and a Code
 * 128 code drawn by ZXing. The tests then check that HRBarcodeReader opens it by serial, that a
 * soft trigger in BarcodeReaderForm lists both decoded texts, and that a reader saved to the
 * product config is opened again when VisionForm starts. Every test first points the static
 * BarcodeReaderBase.DevicesPath at a new unique folder through MakeReaderFolder and deletes that
 * folder at its end.
 */
using LB_SmartVision.Forms;
using LB_SmartVision.Forms.Pages.BarcodeReaderPage;
using LB_VisionProcesses.BarcodeReaders;
using LB_VisionProcesses.BarcodeReaders.Huayray;
using ZXing;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// A reader made from a folder of images; a soft trigger in BarcodeReaderForm lists the codes.
    /// </summary>
    public class BarcodeTests
    {
        /// <summary>
        /// Replaces the static DevicesPath with a fresh folder under the temp path, makes a
        /// subfolder named by a random serial ("SN" plus six hex digits) and returns that serial,
        /// which is what Open is given. The canvas is cleared to white and the codes are kept
        /// apart: the 200x200 QR code spans x 30 to 230 and the 300x120 Code 128 strip spans x 330
        /// to 630.
        /// </summary>
        private static string MakeReaderFolder()
        {
            BarcodeReaderBase.DevicesPath = Path.Combine(Path.GetTempPath(), "bcr_" + Guid.NewGuid().ToString("N"));
            string sn = "SN" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Directory.CreateDirectory(Path.Combine(BarcodeReaderBase.DevicesPath, sn));
            using (var canvas = new Bitmap(700, 300))
            using (var g = Graphics.FromImage(canvas))
            using (var qr = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 200, Height = 200 } }.Write("QR-1234"))
            using (var bar = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = { Width = 300, Height = 120 } }.Write("C128-5678"))
            {
                g.Clear(Color.White);
                g.DrawImage(qr, 30, 50);
                g.DrawImage(bar, 330, 90);
                canvas.Save(Path.Combine(BarcodeReaderBase.DevicesPath, sn, "1.png"));
            }
            return sn;
        }

        [Fact]
        public void SoftTriggerListsDecodedTexts()
        {
            string sn = MakeReaderFolder();
            var reader = new HRBarcodeReader();
            Assert.True(reader.Open(sn));
            using (var form = new BarcodeReaderForm(reader))
            {
                form.Show();
                // Controls.Find with true also searches nested containers; indexing [0] throws if
                // no control has that name.
                var find = new Func<string, Control>(name => form.Controls.Find(name, true)[0]);
                ((Button)find("uiButtonSoftTrigger")).PerformClick();
                // Sorted so the check does not depend on the order in which the two codes are
                // decoded.
                var texts = ((ListBox)find("uiListBoxBarcodes")).Items.Cast<string>().OrderBy(s => s);
                Assert.Equal(new[] { "C128-5678", "QR-1234" }, texts);
                Assert.Equal("读取到2个条码", find("uiTextBoxResult").Text);
            }
            reader.Close();
            Directory.Delete(BarcodeReaderBase.DevicesPath, true);
        }

        [Fact]
        public void OpenOfUnknownSnFails()
        {
            // The devices folder exists but has no subfolder named NoSuchReader, so Open must
            // fail.
            MakeReaderFolder();
            Assert.False(new HRBarcodeReader().Open("NoSuchReader"));
            Directory.Delete(BarcodeReaderBase.DevicesPath, true);
        }

        [Fact]
        public void SavedReaderIsOpenedAgainAtStart()
        {
            string sn = MakeReaderFolder();
            string product = GlobalVar.strProductName;
            // The product name is made unique from the serial; the finally block deletes the
            // folder holding the saved reader list and restores the old name.
            GlobalVar.strProductName = "bcr_" + sn;
            try
            {
                GlobalVar.allBarcodeReadersConnectionString[sn] = "HRSENSING";
                LB_SmartVisionCommon.ConfigManager<System.Collections.Concurrent.ConcurrentDictionary<string, string>>
                    .SaveConfig(GlobalVar.allBarcodeReadersConnectionString, GlobalVar.allBarcodeReadersConnectionStringPath);
                // Emptying the in-memory map leaves the saved file as the only source, so the
                // reader found below must have come from it.
                GlobalVar.allBarcodeReadersConnectionString.Clear();
                // Building VisionForm is what reopens the saved readers; the reader is looked up
                // by serial in dicBarcodeReaders and fired once.
                using (var form = new VisionForm())
                {
                    Assert.True(GlobalVar.dicBarcodeReaders.TryGetValue(sn, out var reader));
                    Assert.Equal(BarcodeReaderBrand.HRSENSING, reader.Brand);
                    Assert.True(reader.SoftTrigger());
                    reader.Close();
                }
            }
            finally
            {
                // Deletes the folder of the saved list, then its parent only when nothing else is
                // left in it.
                string productDir = Path.GetDirectoryName(GlobalVar.allBarcodeReadersConnectionStringPath);
                Directory.Delete(productDir, true);
                string all = Path.GetDirectoryName(productDir);
                if (!Directory.EnumerateFileSystemEntries(all).Any()) Directory.Delete(all);
                GlobalVar.strProductName = product;
                Directory.Delete(BarcodeReaderBase.DevicesPath, true);
            }
        }
    }
}

/*
 * Manages communicator objects: the 通讯 menu, GlobalVar.dicCommunicators and the saved name-to-JSON
 * map in GlobalVar.allCommunicatorsConnectionString. Each saved value is a JSON object whose "类型"
 * key holds the full type name and whose other keys are the connection settings;
 * CommunicatorFromString rebuilds an object from it and SaveCommunicator writes one back. At
 * startup each valid entry is rebuilt, registered and connected. New ones come from
 * CreateCommunicatorForm under a unique name, and edits made in the open windows are saved through
 * their CommunicatorChanged event.
 */
using LB_SmartVision.Forms.Pages.CommunicatorPage;
using LB_SmartVisionCommon;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;
using Newtonsoft.Json;
using S7.Net;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms
{
    public partial class VisionForm
    {
        private readonly ToolStripMenuItem menuCommunicators = new ToolStripMenuItem("通讯");

        /// <summary>
        /// 通讯菜单：新建通讯，已建的通讯每个一项（打开、删除，S7另有设为当前PLC）；启动时创建并连接已保存的通讯
        /// </summary>
        partial void InitCommunicators()
        {
            menuCommunicators.DropDownItems.Add("新建", null, (s, e) => CreateCommunicator());
            menuMain.Items.Add(menuCommunicators);

            // 连接字符串：key 为通讯名称，value 为类型和连接参数（JSON）
            var saved = ConfigManager<ConcurrentDictionary<string, string>>.LoadConfig(GlobalVar.allCommunicatorsConnectionStringPath);
            if (saved == null) return;
            foreach (var item in saved)
            {
                BaseCommunicator communicator = CommunicatorFromString(item.Key, item.Value);
                // An invalid entry is not copied into the map, so it is dropped from the file at
                // the next save.
                if (communicator == null)
                {
                    LogInfo($"通讯[{item.Key}]的连接字符串无效", LogInfoType.ERROR);
                    continue;
                }
                GlobalVar.allCommunicatorsConnectionString[item.Key] = item.Value;
                // The communicator is registered even if connecting fails, so it can still be
                // opened and reconfigured from the menu.
                AddCommunicator(communicator);
                if (!communicator.Connect())
                    LogInfo($"通讯[{item.Key}]连接失败:{communicator.Msg}", LogInfoType.ERROR);
            }
        }

        private void CreateCommunicator()
        {
            BaseCommunicator communicator;
            using (var form = new CreateCommunicatorForm())
            {
                form.ShowDialog(this);
                if (!form.bCreate) return;
                communicator = form.communicator;
            }
            string name = AddNewCommunicator(communicator);
            LogInfo($"通讯[{name}]创建成功", LogInfoType.PASS);
        }

        /// <summary>
        /// 以不重名的名称加入新建的通讯并立即保存，返回所用的名称
        /// </summary>
        internal string AddNewCommunicator(BaseCommunicator communicator)
        {
            string name = communicator.CommunicatorName;
            // Suffixes start at 1 and are appended to the original name: if "PLC" and "PLC1"
            // exist, the result is "PLC2".
            for (int i = 1; GlobalVar.dicCommunicators.ContainsKey(name); i++)
                name = communicator.CommunicatorName + i;
            // The object carries the final name, which SaveCommunicator later uses as the key.
            communicator.CommunicatorName = name;
            AddCommunicator(communicator);
            SaveCommunicator(communicator);
            return name;
        }

        private void AddCommunicator(BaseCommunicator communicator)
        {
            string name = communicator.CommunicatorName;
            // The name is the dictionary key, and the menu text and closures below keep this exact
            // value.
            GlobalVar.dicCommunicators.TryAdd(name, communicator);
            var item = new ToolStripMenuItem(name);
            item.DropDownItems.Add("打开", null, (s, e) => OpenCommunicator(communicator));
            if (communicator is SiemensLBS7)
                item.DropDownItems.Add("设为当前PLC", null, (s, e) =>
                {
                    // Only the name is stored; RemoveCommunicator clears it when that communicator
                    // is deleted.
                    GlobalVar.currentCommunicators = name;
                    LogInfo($"当前PLC:{name}", LogInfoType.INFO);
                });
            item.DropDownItems.Add("删除", null, (s, e) =>
            {
                if (MessageBox.Show($"确定删除通讯[{name}]?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    RemoveCommunicator(name);
            });
            menuCommunicators.DropDownItems.Add(item);
        }

        private void OpenCommunicator(BaseCommunicator communicator)
        {
            if (communicator is SiemensLBS7)
            {
                var form = new CommunicatorS7Form(communicator, communicator.CommunicatorName);
                // The window is modeless, and each CommunicatorChanged event it raises saves
                // through SaveCommunicator.
                form.CommunicatorChanged += SaveCommunicator;
                form.Show(this);
            }
            else
            {
                // Every type other than SiemensLBS7 uses the generic form, saved the same way.
                var form = new Pages.CommunicatorPage.CommunicatorForm(communicator, communicator.CommunicatorName);
                form.CommunicatorChanged += SaveCommunicator;
                form.Show(this);
            }
        }

        /// <summary>
        /// 断开并移除通讯，然后保存
        /// </summary>
        internal void RemoveCommunicator(string name)
        {
            // An unknown name does nothing. Removing the object first means a window still open on
            // it can no longer save it.
            if (!GlobalVar.dicCommunicators.TryRemove(name, out BaseCommunicator communicator)) return;
            communicator.Disconnect();
            GlobalVar.allCommunicatorsConnectionString.TryRemove(name, out _);
            if (GlobalVar.currentCommunicators == name) GlobalVar.currentCommunicators = string.Empty;
            // The item is matched by its text, which equals the name; break ends the loop right
            // after the removal, before the changed collection is enumerated again.
            foreach (ToolStripItem item in menuCommunicators.DropDownItems)
            {
                if (item.Text != name) continue;
                menuCommunicators.DropDownItems.Remove(item);
                break;
            }
            SaveCommunicators();
            LogInfo($"通讯[{name}]已删除", LogInfoType.INFO);
        }

        /// <summary>
        /// 只保存仍在 dicCommunicators 中的通讯（已删除的通讯关闭窗口时不再写回）
        /// </summary>
        private void SaveCommunicator(BaseCommunicator communicator)
        {
            // The reference comparison also rejects a different communicator that now holds the
            // same name.
            if (!GlobalVar.dicCommunicators.TryGetValue(communicator.CommunicatorName, out BaseCommunicator kept) || kept != communicator) return;
            // Connection values are stored as their ToString text, so a CpuType becomes its enum
            // name, which CommunicatorFromString parses back.
            var values = new Dictionary<string, string> { ["类型"] = communicator.GetType().FullName };
            foreach (string key in communicator.CommunicatorConnections.Keys)
                values[key] = communicator.CommunicatorConnections[key]?.ToString();
            GlobalVar.allCommunicatorsConnectionString[communicator.CommunicatorName] = JsonConvert.SerializeObject(values);
            SaveCommunicators();
        }

        private void SaveCommunicators()
        {
            if (!ConfigManager<ConcurrentDictionary<string, string>>.SaveConfig(GlobalVar.allCommunicatorsConnectionString, GlobalVar.allCommunicatorsConnectionStringPath))
                LogInfo("通讯配置保存失败", LogInfoType.ERROR);
        }

        private static BaseCommunicator CommunicatorFromString(string name, string connectionString)
        {
            try
            {
                var values = JsonConvert.DeserializeObject<Dictionary<string, string>>(connectionString);
                // Only types from the assembly that defines BaseCommunicator can be restored; a
                // missing "类型" key throws and ends in the catch.
                Type type = typeof(BaseCommunicator).Assembly.GetType(values["类型"]);
                if (type == null) return null;
                // The type needs a public constructor that takes the name; otherwise the exception
                // ends in the catch.
                var communicator = (BaseCommunicator)Activator.CreateInstance(type, name);
                foreach (var value in values)
                {
                    if (value.Key == "类型") continue;
                    // 型号存的是 CpuType 枚举（与新建时一致）
                    if (value.Key == "型号" && Enum.TryParse(value.Value, out CpuType cpuType))
                        communicator.CommunicatorConnections.Add(value.Key, cpuType);
                    else
                        communicator.CommunicatorConnections.Add(value.Key, value.Value);
                }
                return communicator;
            }
            catch (Exception)
            {
                // Malformed JSON and construction failures both come back as null, which
                // InitCommunicators logs as an invalid connection string.
                return null;
            }
        }
    }
}

/*
 * Loads the current product's process list and settings, then builds the overview tab, the
 * process-settings tab and one tab per process. Process tabs are kept in dicProcessPages by name
 * and follow GlobalVar.dicProcesses through its DictionaryChanged event. An add creates a tab, a
 * remove disposes it, and a rename moves the process folder and retitles the tab. Every change
 * rewrites the process list file. LoadProcessFiles has to run before the tabs are built, because
 * AddProcessPage only creates tabs for names already in dicProcesses. SaveProcesses writes each
 * process, then the list, trigger settings, layouts and CSV settings.
 */
using LB_SmartVision.Forms.Pages;
using LB_SmartVision.Forms.Pages.ProcessPage;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVision.ProcessRun;
using LB_SmartVisionCommon;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms
{
    /// <summary>
    /// 流程部分：主界面、流程设置和每个流程一页，以及当前产品的流程、触发设置、布局和 CSV 设置文件
    /// </summary>
    public partial class VisionForm
    {
        internal AllProcessesPage allProcessesPage;
        internal SettingEditPage settingEditPage;
        /// <summary>
        /// Process tabs keyed by process name. The duplicate-tab guard, removal and rename all look
        /// tabs up here, so keys must stay equal to the current process names.
        /// </summary>
        internal readonly Dictionary<string, TabPage> dicProcessPages = new Dictionary<string, TabPage>();

        partial void InitProcesses()
        {
            // Loaded first so the loop below finds every saved process in GlobalVar.dicProcesses.
            LoadProcessFiles();

            allProcessesPage = new AllProcessesPage();
            tabMain.TabPages.Add(allProcessesPage);
            settingEditPage = new SettingEditPage { Dock = DockStyle.Fill, LogInfo = LogInfo };
            // The settings page can remove a tab directly. RemoveProcessPage returns early for
            // names it no longer holds, so a later dictionary event for the same name does
            // nothing.
            settingEditPage.OnRemoveSettingPage += RemoveProcessPage;
            var settingTab = new TabPage("流程设置") { Name = "SettingEditPage" };
            settingTab.Controls.Add(settingEditPage);
            tabMain.TabPages.Add(settingTab);
            // Sorted with NaturalStringComparer, which fixes only the initial tab order. Processes
            // added later are appended at the end.
            foreach (var name in GlobalVar.dicProcesses.Keys.OrderBy(k => k, new LB_VisionControls.NaturalStringComparer()))
                AddProcessPage(name);

            GlobalVar.dicProcesses.DictionaryChanged += DicProcesses_DictionaryChanged;
            // The handler is removed on dispose because the static dictionary would otherwise keep
            // a reference to this form.
            Disposed += (s, e) => GlobalVar.dicProcesses.DictionaryChanged -= DicProcesses_DictionaryChanged;
            // 回到主界面时按最新的布局和结果重建图像块
            tabMain.SelectedIndexChanged += (s, e) => { if (tabMain.SelectedTab == allProcessesPage) allProcessesPage.Invalidate(); };
        }

        /// <summary>
        /// 读取当前产品的流程列表（每个流程一个 ProcessRunBll）、触发设置、布局和 CSV 设置
        /// </summary>
        internal static void LoadProcessFiles()
        {
            // Names already present are skipped, so a second call does not recreate ProcessRunBll
            // objects. A null load is treated as an empty list.
            foreach (string name in ConfigManager<List<string>>.LoadConfig(GlobalVar.allProcessConnectionStringPath) ?? new List<string>())
                if (!GlobalVar.dicProcesses.ContainsKey(name))
                    GlobalVar.dicProcesses.TryAdd(name, new ProcessRunBll(name, GlobalVar.dicCameras, GlobalVar.dicCommunicators));
            // The settings dictionaries are replaced outright, not merged with what is in memory.
            // A null load gives an empty dictionary.
            GlobalVar.dicProcessSetting = ConfigManager<ConcurrentDictionary<int, ConcurrentDictionary<string, string>>>.LoadConfig(GlobalVar.allProcessSettingStringPath)
                ?? new ConcurrentDictionary<int, ConcurrentDictionary<string, string>>();
            GlobalVar.dicLayout = ConfigManager<ConcurrentDictionary<int, Layout>>.LoadConfig(GlobalVar.allLayoutPath) ?? new ConcurrentDictionary<int, Layout>();
            GlobalVar.dicCsvSetting = ConfigManager<ConcurrentDictionary<string, CsvSetting>>.LoadConfig(GlobalVar.allCsvPath) ?? new ConcurrentDictionary<string, CsvSetting>();
        }

        partial void SaveProcesses()
        {
            // A process that fails to save is logged, and the remaining processes and files are
            // still saved.
            foreach (var process in GlobalVar.dicProcesses.Values)
                if (!process.Save(out string err)) LogInfo($"保存流程[{process.Name}]失败:{err}", LogInfoType.ERROR);
            SaveProcessList();
            SaveAllProcessSetting();
            LayoutPage.SaveLayouts();
            CsvPage.SaveToFile();
        }

        internal static bool SaveProcessList() => ConfigManager<List<string>>.SaveConfig(GlobalVar.dicProcesses.Keys.ToList(), GlobalVar.allProcessConnectionStringPath);

        /// <summary>
        /// 把触发设置 GlobalVar.dicProcessSetting 写入当前产品的 A_ProcessSettings.json
        /// </summary>
        public static bool SaveAllProcessSetting() => ConfigManager<ConcurrentDictionary<int, ConcurrentDictionary<string, string>>>.SaveConfig(GlobalVar.dicProcessSetting, GlobalVar.allProcessSettingStringPath);

        private void DicProcesses_DictionaryChanged(object sender, DictionaryChangedEventArgs<string, ProcessRunBll> e)
        {
            // The event can be raised on any thread, so the handler re-posts itself to the UI
            // thread before touching tabs.
            if (InvokeRequired) { BeginInvoke(new Action(() => DicProcesses_DictionaryChanged(sender, e))); return; }
            switch (e.ChangeType)
            {
                case DictionaryChangeType.Added:
                    AddProcessPage(e.NewKey);
                    break;
                case DictionaryChangeType.Removed:
                    RemoveProcessPage(e.OldKey);
                    break;
                case DictionaryChangeType.Renamed:
                    RenameProcess(e.OldKey, e.NewKey, e.NewValue);
                    break;
            }
            // Runs after every change type, including ones not handled above, so the saved list
            // always mirrors the dictionary keys.
            SaveProcessList();
        }

        private void AddProcessPage(string name)
        {
            // Skipped if a tab already exists or the process is no longer in the dictionary.
            if (dicProcessPages.ContainsKey(name) || !GlobalVar.dicProcesses.TryGetValue(name, out ProcessRunBll bll)) return;
            var page = new Pages.ProcessPage.ProcessPage(name, bll) { Dock = DockStyle.Fill, LogInfo = LogInfo };
            var tab = new TabPage(name) { Name = name };
            tab.Controls.Add(page);
            tabMain.TabPages.Add(tab);
            dicProcessPages[name] = tab;
        }

        private void RemoveProcessPage(string name)
        {
            if (!dicProcessPages.TryGetValue(name, out TabPage tab)) return;
            tabMain.TabPages.Remove(tab);
            dicProcessPages.Remove(name);
            // The tab is disposed only after it leaves the tab control, which also releases the
            // page inside it.
            tab.Dispose();
        }

        /// <summary>
        /// 流程改名：流程目录随之改名（流程已按旧名保存），页面和流程对象用新名
        /// </summary>
        private void RenameProcess(string oldName, string newName, ProcessRunBll bll)
        {
            // Both directories come from the folder part of the process's json path. For example,
            // allProcessPath + "A\A.json" gives allProcessPath + "A".
            string oldDir = Path.GetDirectoryName(GlobalVar.allProcessPath + oldName + "\\" + oldName + ".json");
            string newDir = Path.GetDirectoryName(GlobalVar.allProcessPath + newName + "\\" + newName + ".json");
            try
            {
                // The folder is moved only when the old one exists and the new one does not. If
                // the move fails, the error is logged and the rename still goes on.
                if (Directory.Exists(oldDir) && !Directory.Exists(newDir)) Directory.Move(oldDir, newDir);
            }
            catch (Exception ex)
            {
                LogInfo($"流程目录[{oldName}]改名失败:{ex.Message}", LogInfoType.ERROR);
            }
            // The process builds its file paths from Name, so later saves go to the new folder.
            bll.Name = newName;
            if (dicProcessPages.TryGetValue(oldName, out TabPage tab))
            {
                dicProcessPages.Remove(oldName);
                dicProcessPages[newName] = tab;
                tab.Text = tab.Name = newName;
                // Expects the page to be the tab's first control, as AddProcessPage places it.
                tab.Controls[0].Name = tab.Controls[0].Text = newName;
            }
            LogInfo($"流程[{oldName}]改名为[{newName}]", LogInfoType.PASS);
        }
    }
}

/*
 * Lays out one image-display control per layout title, for each layout whose process exists, in a
 * near-square grid inside controlsPanel, and lets a double-click switch between that grid and a
 * single control filling the panel. InitVisionUI runs once in the constructor and again each time
 * the page is invalidated. Each run prunes stale controls, recounts the layouts, sizes the grid
 * cells, reuses or creates a control for each title, records its cell and pushes the process's
 * latest image into it. The double-click handler and RestoreMatrixLayout share the full-screen
 * flag, the full-screen title and the recorded cells, and a rebuild resets the full-screen state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Concurrent;

using LB_SmartVision.Forms.Pages.SettingPage;
using HalconDotNet;

namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    /// <summary>
    /// 表单页面类，继承自TabPage类
    /// </summary>
    public partial class AllProcessesPage : TabPage
    {
        /// <summary>
        /// Controls keyed by layout title. If two layouts share a title, they share one control,
        /// and the later layout's cell wins.
        /// </summary>
        public ObservableConcurrentDictionary<string, ProcessControl> dicProcessControls = new ObservableConcurrentDictionary<string, ProcessControl>();

        /// <summary>
        /// Each title's grid cell as last placed by InitVisionUI, so RestoreMatrixLayout can put
        /// controls back after full-screen.
        /// </summary>
        private Dictionary<string, (Size Size, Point Location)> _originalControlLayouts = new Dictionary<string, (Size, Point)>();
        private bool _isFullScreen = false;
        private string _fullScreenControlTitle = string.Empty;

        public AllProcessesPage()
        {
            InitializeComponent();

            this.Name = "AllProcessesPage";
            this.Text = "主界面";

            InitVisionUI();

            // Every invalidation of the page rebuilds the grid and fetches the images again, not
            // just a repaint.
            this.Invalidated += AllProcessesPage_Invalidated;
        }

        private void AllProcessesPage_Invalidated(object sender, InvalidateEventArgs e)
        {
            InitVisionUI();
        }
        public void InitVisionUI()
        {
            //移除界面不再显示的图像UI（因图像名被删除等原因）
            List<string> titles = dicProcessControls.Keys.ToList();
            // Drops controls whose title is no longer in dicLayout, or whose layout's flow is gone,
            // as the count below skips them. The handler is detached before removal.
            foreach (var t in titles)
            {
                bool pass = false;
                foreach (var l in GlobalVar.dicLayout.Values)
                {
                    if (l.Title == t && GlobalVar.dicProcesses.ContainsKey(l.ProcessName))
                    {
                        pass = true;
                        break;
                    }
                }
                if (!pass)
                {
                    if (dicProcessControls.ContainsKey(t))
                    {
                        ProcessControl pc = dicProcessControls[t];
                        pc.event_MouseDoubleClick -= ProcessControl_DoubleClick;
                        controlsPanel.Controls.Remove(dicProcessControls[t]);
                        dicProcessControls.TryRemove(t, out _);

                        if (_originalControlLayouts.ContainsKey(t))
                        {
                            _originalControlLayouts.Remove(t);
                        }
                    }
                }
            }

            // 计算需要排列的控件总数
            int totalControls = 0;
            foreach (var l in GlobalVar.dicLayout.Values)
            {
                if (GlobalVar.dicProcesses.ContainsKey(l.ProcessName))
                {
                    totalControls++;
                }
            }

            // Rows are floor(sqrt(n)) and columns are ceil(n / rows). For example, 5 controls give
            // 2 rows and 3 columns, leaving one cell empty, and 10 give 3 by 4.
            int rows = (int)Math.Floor(Math.Sqrt(totalControls));
            // rows is 0 only when there are no controls, and returning here avoids dividing by
            // zero below. In that case the pruning loop above has already removed every control,
            // because no layout passed.
            if (totalControls == 0 || rows == 0)
            {
                _originalControlLayouts.Clear();
                _isFullScreen = false;
                _fullScreenControlTitle = string.Empty;
                return;
            }
            int columns = (int)Math.Ceiling((double)totalControls / rows);

            int currentControl = 0;
            // Integer division leaves a few pixels unused. For example, a width of 803 over 3
            // columns gives cells 267 wide, leaving 2 pixels on the right.
            int controlWidth = controlsPanel.Width / columns;
            int controlHeight = controlsPanel.Height / rows;

            // Cleared so that only titles placed in this pass keep a recorded cell.
            _originalControlLayouts.Clear();

            // 遍历 GlobalVar.dicLayout 来确定控件的顺序
            foreach (var kvp in GlobalVar.dicLayout)
            {
                string strProcessName = kvp.Value.ProcessName;
                string title = kvp.Value.Title;

                // Skipped layouts don't advance currentControl, so the cell indexes match
                // totalControls exactly.
                if (!GlobalVar.dicProcesses.ContainsKey(strProcessName))
                {
                    continue;
                }

                // Cells fill left to right, then downward. Example: index 4 with 3 columns lands in
                // cell (1, 1).
                int column = currentControl % columns;
                int row = currentControl / columns;

                Size controlSize = new Size(controlWidth, controlHeight);
                Point controlLocation = new Point(column * controlWidth, row * controlHeight);

                ProcessControl control;
                if (dicProcessControls.ContainsKey(title))
                {
                    control = dicProcessControls[title];
                    control.Size = controlSize;
                    control.Location = controlLocation;
                    control.Visible = true; // 矩阵布局时设为可见
                    // Detached here and reattached below so repeated rebuilds never stack
                    // handlers. With two subscriptions, one double-click would enter full-screen
                    // and then restore straight away.
                    control.event_MouseDoubleClick -= ProcessControl_DoubleClick; // 先移除事件
                }
                else
                {
                    control = new ProcessControl(kvp.Value);
                    control.Size = controlSize;
                    control.Location = controlLocation;
                    control.SetTitle(title);
                    dicProcessControls.TryAdd(title, control);
                    controlsPanel.Controls.Add(control);
                }

                control.event_MouseDoubleClick += ProcessControl_DoubleClick; // 重新绑定事件
                _originalControlLayouts[title] = (controlSize, controlLocation);

                //显示图像
                HObject ho_outputImage;
                // The image is pushed only when GetImage reports success; otherwise no show call
                // is made for this control.
                if (GlobalVar.dicProcesses[strProcessName].GetImage(kvp.Value, out _, out ho_outputImage))
                {
                    dicProcessControls[title].ShowHoImage(ho_outputImage);
                }

                currentControl++;
            }

            // The rebuild has just put every control back into its grid cell, so the full-screen
            // flags are reset to match.
            if (_isFullScreen)
            {
                _isFullScreen = false;
                _fullScreenControlTitle = string.Empty;
            }
        }

        /// <summary>
        /// Toggles the view. When the page is full-screen, a double-click on any control restores
        /// the grid, not just on the enlarged one.
        /// </summary>
        private void ProcessControl_DoubleClick(object sender, EventArgs e)
        {
            if (_isFullScreen)
            {
                RestoreMatrixLayout();
            }
            else
            {
                ProcessControl clickedControl = sender as ProcessControl;
                // A sender that isn't a ProcessControl, or one without a title, is ignored so that
                // no control is enlarged under an empty key.
                if (clickedControl == null || string.IsNullOrEmpty(clickedControl.Title)) return;

                _fullScreenControlTitle = clickedControl.Title;
                _isFullScreen = true;

                foreach (var pair in dicProcessControls)
                {
                    if (pair.Key != _fullScreenControlTitle)
                    {
                        pair.Value.Visible = false;
                    }
                    else
                    {
                        pair.Value.Size = controlsPanel.Size;
                        pair.Value.Location = new Point(0, 0);
                        pair.Value.BringToFront();
                    }
                }
            }
        }

        /// <summary>
        /// A control with no recorded cell keeps its current size and position but is still made
        /// visible again.
        /// </summary>
        private void RestoreMatrixLayout()
        {
            _isFullScreen = false;
            _fullScreenControlTitle = string.Empty;

            foreach (var pair in dicProcessControls)
            {
                string title = pair.Key;
                ProcessControl control = pair.Value;
                if (_originalControlLayouts.TryGetValue(title, out var originalLayout))
                {
                    control.Size = originalLayout.Size;
                    control.Location = originalLayout.Location;
                }
                control.Visible = true; // 恢复显示
            }
        }
    }
}

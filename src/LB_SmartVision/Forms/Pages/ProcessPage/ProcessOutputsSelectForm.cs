/*
 * Offers a tree of binding choices: a no-binding node, the global variable names from
 * IProcess.dicGlobalVars, and for each other process its input names and output names. The
 * constructor builds the tree once from the two mappings. OK and Cancel set the public
 * SelectedOutput field and close the form, and the caller reads that field afterwards. An empty
 * string means nothing was bound or the dialog was cancelled.
 */
using LB_VisionProcesses;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    public partial class ProcessOutputsSelectForm : Form
    {
        /// <summary>
        /// Read by the caller after the form closes; it stays empty unless OK is pressed on a child
        /// node.
        /// </summary>
        public string SelectedOutput = string.Empty;
        public ProcessOutputsSelectForm()
        {
            InitializeComponent();
        }

        public ProcessOutputsSelectForm(ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping,
            ConcurrentDictionary<string, List<string>> dicOutputsMapping, string ProcessName = "")
        {
            InitializeComponent();
            treeViewOutputs.Nodes.Clear();

            // Root-level node whose choice clears the binding.
            TreeNode nodeNone =  new TreeNode("无");
            treeViewOutputs.Nodes.Add(nodeNone);

            TreeNode rootGlobalVarsNode = new TreeNode("全局变量");
            foreach (var key in LB_VisionProcesses.IProcess.dicGlobalVars.Keys)
            {
                TreeNode globalVarNode = new TreeNode(key);
                rootGlobalVarsNode.Nodes.Add(globalVarNode);
            }

            treeViewOutputs.Nodes.Add(rootGlobalVarsNode);


            foreach (var Process in dicOutputsMapping)
            {
                // The process being edited is skipped, so its own inputs and outputs are not
                // offered.
                if (ProcessName != Process.Key) {
                    TreeNode ProcessNode = new TreeNode(Process.Key);
                    TreeNode rootInputsNode = new TreeNode("Inputs");

                    // Every key in dicOutputsMapping other than ProcessName needs an entry in
                    // dicInputsMapping, or this indexer throws KeyNotFoundException.
                    foreach (Tuple<string, string> keyValue in dicInputsMapping[Process.Key])
                    {
                        TreeNode inputNode = new TreeNode(keyValue.Item1);
                        rootInputsNode.Nodes.Add(inputNode);
                    }

                    TreeNode rootOutputsNode = new TreeNode("Outputs");
                    List<string> listOutputs = Process.Value;

                    foreach (string value in listOutputs)
                    {
                        TreeNode outputNode = new TreeNode(value);
                        rootOutputsNode.Nodes.Add(outputNode);
                    }

                    ProcessNode.Nodes.Add(rootInputsNode);
                    ProcessNode.Nodes.Add(rootOutputsNode);
                    treeViewOutputs.Nodes.Add(ProcessNode);
                }
            }
        }

        private void uiButtonOK_Click(object sender, EventArgs e)
        {
            // Pressing OK with nothing selected leaves the form open.
            if(treeViewOutputs.SelectedNode == null)
                return ;

            if (treeViewOutputs.SelectedNode.Text == "无")
            {
                SelectedOutput = string.Empty;
                Close();
            }
            // Any node below the root yields its text, for example a global variable name or an
            // output name; root nodes other than the no-binding node do nothing.
            if (treeViewOutputs.SelectedNode.Parent != null)
            {
                SelectedOutput = treeViewOutputs.SelectedNode.Text;
                Close();
            }
        }

        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears any earlier choice so the caller sees no binding.
            SelectedOutput = string.Empty;
            Close();
        }
    }
}

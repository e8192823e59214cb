// Stand-in for the maker's flow-node library (LB_VisionFlowNode): the flow node, the [Node]
// attribute, the flow context base and the flow editor, here a plain tree of nodes with a context
// menu (no graph canvas) that runs its nodes in order through the context.
using LB_VisionControls.Forms;
using Newtonsoft.Json;
using System.Reflection;

namespace LB_VisionFlowNode
{
    /// <summary>
    /// One node: Text names its step, Description is its node type (the [Node] description).
    /// A 分支/多分支 node holds one node list per branch.
    /// </summary>
    public class FlowNode
    {
        public string Text { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        /// <summary>屏蔽: the context skips the node and reports it passed.</summary>
        public bool Break { get; set; }
        public List<List<FlowNode>> Branches { get; set; } = new List<List<FlowNode>>();

        [JsonIgnore] public bool Result { get; set; }
        [JsonIgnore] public string BranchIndex { get; set; } = "0";
        [JsonIgnore] public bool HasRun { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class NodeAttribute : Attribute
    {
        public string Name { get; }
        public string Group { get; }
        public string Category { get; }
        public string Description { get; }

        public NodeAttribute(string name, string group, string category, string description)
        {
            Name = name; Group = group; Category = category; Description = description;
        }
    }

    /// <summary>
    /// Base of a flow context: its public [Node] methods, keyed by the attribute's description,
    /// are what a node of that description runs.
    /// </summary>
    public abstract class IFlowContext
    {
        public Dictionary<string, NodeAttribute> dicNodes { get; } = new Dictionary<string, NodeAttribute>();
        public Dictionary<string, MethodInfo> dicMethods { get; } = new Dictionary<string, MethodInfo>();
        public Dictionary<string, Action<FlowNode>> dicDelegates { get; } = new Dictionary<string, Action<FlowNode>>();

        public void InitializeMethods()
        {
            dicNodes.Clear();
            dicMethods.Clear();
            foreach (MethodInfo method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                NodeAttribute attr = method.GetCustomAttribute<NodeAttribute>();
                ParameterInfo[] ps = method.GetParameters();
                if (attr == null || ps.Length != 1 || ps[0].ParameterType != typeof(FlowNode)) continue;
                dicNodes[attr.Description] = attr;
                dicMethods[attr.Description] = method;
            }
        }

        public void InitializeDelegates()
        {
            dicDelegates.Clear();
            foreach (var kv in dicMethods)
                dicDelegates[kv.Key] = (Action<FlowNode>)Delegate.CreateDelegate(typeof(Action<FlowNode>), this, kv.Value);
        }

        /// <summary>Runs the node's method; false when no method has its description.</summary>
        public bool RunNode(FlowNode node)
        {
            if (!dicDelegates.TryGetValue(node.Description, out Action<FlowNode> run)) return false;
            run(node);
            return true;
        }

        public virtual void 开始(FlowNode node) { }
        public virtual void 结束(FlowNode node) { }
        public virtual void 分支(FlowNode node) { }
        public virtual void 多分支(FlowNode node) { }
    }

    /// <summary>
    /// The flow editor: a tree of the nodes, from 开始 to 结束, with the branches of 分支/多分支
    /// nodes under them. Its context menu adds a node of any [Node] type of the context (grouped as
    /// the attribute says), copies, renames, maps, deletes, edits, adds and deletes branches, and
    /// raises the matching action; the step behind a node is the handlers' business (renaming the
    /// node itself is left to RenameNode, called once the step is renamed).
    /// </summary>
    public class NodesControl : UserControl
    {
        public const string Start = "开始", End = "结束";

        private readonly IFlowContext context;
        internal readonly TreeView tree = new TreeView();
        internal readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly ToolStripMenuItem miAdd = new ToolStripMenuItem("添加节点");
        private readonly ToolStripMenuItem miCopy = new ToolStripMenuItem("复制");
        private readonly ToolStripMenuItem miRename = new ToolStripMenuItem("重命名");
        private readonly ToolStripMenuItem miInAndOut = new ToolStripMenuItem("输入映射");
        private readonly ToolStripMenuItem miDelete = new ToolStripMenuItem("删除");
        private readonly ToolStripMenuItem miEdit = new ToolStripMenuItem("编辑");
        private readonly ToolStripMenuItem miAddBranch = new ToolStripMenuItem("增加分支");
        private readonly ToolStripMenuItem miDeleteBranch = new ToolStripMenuItem("删除分支");
        private readonly ToolStripMenuItem miBreak = new ToolStripMenuItem("屏蔽");
        private List<FlowNode> nodes = new List<FlowNode>();

        public event Action<string, string> AddNodeAction;
        public event Action<string, string, string> CopyNodeAction;
        public event Action<string, string> RenameNodeAction;
        public event Action<string> InAndOutNodeAction;
        public event Action<string> DeleteNodeAction;
        public event Action<string> EditNodeAction;
        public event Action<string> AddBranchAction;
        public event Action<string> DeleteBranchAction;

        public NodesControl(IFlowContext context)
        {
            this.context = context;
            nodes.Add(new FlowNode { Text = Start, Description = Start });
            nodes.Add(new FlowNode { Text = End, Description = End });

            tree.Dock = DockStyle.Fill;
            tree.BackColor = Color.FromArgb(32, 41, 50);
            tree.ForeColor = Color.White;
            tree.HideSelection = false;
            tree.ContextMenuStrip = menu;
            tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) tree.SelectedNode = e.Node; };
            Controls.Add(tree);

            foreach (var group in context.dicNodes.Values.Where(a => a.Description != Start && a.Description != End).GroupBy(a => a.Group))
            {
                var miGroup = new ToolStripMenuItem(group.Key);
                foreach (NodeAttribute attr in group)
                    miGroup.DropDownItems.Add(attr.Name, null, (s, e) => AddNode(attr.Description));
                miAdd.DropDownItems.Add(miGroup);
            }
            miCopy.Click += (s, e) => CopyNode();
            miRename.Click += (s, e) => RenameSelected();
            miInAndOut.Click += (s, e) => { if (SelectedStep != null) InAndOutNodeAction?.Invoke(SelectedStep.Text); };
            miDelete.Click += (s, e) => DeleteNode();
            miEdit.Click += (s, e) => { if (SelectedStep != null) EditNodeAction?.Invoke(SelectedStep.Text); };
            miAddBranch.Click += (s, e) => AddBranch();
            miDeleteBranch.Click += (s, e) => DeleteBranch();
            miBreak.Click += (s, e) => { if (SelectedStep != null) { SelectedStep.Break = !SelectedStep.Break; RefreshTree(); } };
            menu.Items.AddRange(new ToolStripItem[] { miAdd, miCopy, miRename, miInAndOut, miDelete, miEdit, miAddBranch, miDeleteBranch, miBreak });
            menu.Opening += (s, e) =>
            {
                // 右键时先选中鼠标下的节点
                TreeNode hit = tree.GetNodeAt(tree.PointToClient(Cursor.Position));
                if (hit != null) tree.SelectedNode = hit;
                FlowNode step = SelectedStep;
                miCopy.Enabled = miRename.Enabled = miInAndOut.Enabled = miDelete.Enabled = miEdit.Enabled = miBreak.Enabled = step != null;
                miBreak.Checked = step?.Break == true;
                miAddBranch.Enabled = miDeleteBranch.Enabled = step != null && IsBranchNode(step);
            };
            RefreshTree();
        }

        /// <summary>The graph: the top-level nodes in order, branches inside their nodes.</summary>
        public List<FlowNode> Nodes
        {
            get => nodes;
            set { nodes = value ?? new List<FlowNode>(); RefreshTree(); }
        }

        /// <summary>Every node, branches included, in running order.</summary>
        public IEnumerable<FlowNode> AllNodes() => Flatten(nodes);

        private static IEnumerable<FlowNode> Flatten(List<FlowNode> list)
        {
            foreach (FlowNode node in list)
            {
                yield return node;
                foreach (var branch in node.Branches)
                    foreach (FlowNode inner in Flatten(branch)) yield return inner;
            }
        }

        public static bool IsBranchNode(FlowNode node) => node.Description == "分支" || node.Description == "多分支";

        /// <summary>
        /// Runs the nodes in order through the context; after a 分支/多分支 node the branch its
        /// BranchIndex names runs, then the nodes after it.
        /// </summary>
        public void Run()
        {
            foreach (FlowNode node in AllNodes()) node.HasRun = false;
            RunList(nodes);
            if (IsHandleCreated) BeginInvoke(new Action(RefreshTree));
        }

        private void RunList(List<FlowNode> list)
        {
            foreach (FlowNode node in list.ToList())
            {
                context.RunNode(node);
                node.HasRun = true;
                if (IsBranchNode(node) && int.TryParse(node.BranchIndex, out int index) && index >= 0 && index < node.Branches.Count)
                    RunList(node.Branches[index]);
            }
        }

        public bool RenameNode(string oriName, string newName)
        {
            FlowNode node = AllNodes().FirstOrDefault(n => n.Text == oriName);
            if (node == null) return false;
            node.Text = newName;
            RefreshTree();
            return true;
        }

        public bool RemoveNode(string name)
        {
            var found = Find(nodes, AllNodes().FirstOrDefault(n => n.Text == name));
            if (found == null) return false;
            found.Item1.RemoveAt(found.Item2);
            RefreshTree();
            return true;
        }

        /// <summary>The selected node when it is a step (not 开始/结束 and not a branch).</summary>
        internal FlowNode SelectedStep
        {
            get
            {
                FlowNode node = tree.SelectedNode?.Tag as FlowNode;
                return node == null || node.Description == Start || node.Description == End ? null : node;
            }
        }

        private string UniqueName(string description)
        {
            var names = new HashSet<string>(AllNodes().Select(n => n.Text));
            int i = 1;
            while (names.Contains(description + i)) i++;
            return description + i;
        }

        /// <summary>The list holding node and its index there.</summary>
        private Tuple<List<FlowNode>, int> Find(List<FlowNode> list, FlowNode node)
        {
            if (node == null) return null;
            int index = list.IndexOf(node);
            if (index >= 0) return Tuple.Create(list, index);
            foreach (FlowNode n in list)
                foreach (var branch in n.Branches)
                {
                    var found = Find(branch, node);
                    if (found != null) return found;
                }
            return null;
        }

        /// <summary>Puts node after the selected node, into the selected branch, or before 结束.</summary>
        private void Insert(FlowNode node)
        {
            object tag = tree.SelectedNode?.Tag;
            if (tag is List<FlowNode> branch)
                branch.Add(node);
            else
            {
                var found = Find(nodes, tag as FlowNode);
                if (found == null)
                {
                    int end = nodes.FindIndex(n => n.Description == End);
                    nodes.Insert(end < 0 ? nodes.Count : end, node);
                }
                else
                    found.Item1.Insert(found.Item1[found.Item2].Description == End ? found.Item2 : found.Item2 + 1, node);
            }
            RefreshTree(node);
        }

        internal void AddNode(string description)
        {
            var node = new FlowNode { Text = UniqueName(description), Description = description };
            if (IsBranchNode(node))
            {
                node.Branches.Add(new List<FlowNode>());
                node.Branches.Add(new List<FlowNode>());
            }
            Insert(node);
            AddNodeAction?.Invoke(node.Text, node.Description);
        }

        internal void CopyNode()
        {
            FlowNode ori = SelectedStep;
            if (ori == null) return;
            var node = new FlowNode { Text = UniqueName(ori.Description), Description = ori.Description, Break = ori.Break };
            foreach (var _ in ori.Branches) node.Branches.Add(new List<FlowNode>());
            Insert(node);
            CopyNodeAction?.Invoke(ori.Text, node.Text, node.Description);
        }

        private void RenameSelected()
        {
            FlowNode node = SelectedStep;
            if (node == null) return;
            var form = new RenameForm(node.Text, true);
            form.ShowDialog();
            if (!form.bRename) return;
            if (AllNodes().Any(n => n.Text == form.strNewName))
            {
                MessageBox.Show($"节点[{form.strNewName}]已存在", "提示");
                return;
            }
            RenameNodeAction?.Invoke(node.Text, form.strNewName);
        }

        /// <summary>Deletes the selected node with the nodes of its branches, innermost first.</summary>
        internal void DeleteNode()
        {
            FlowNode node = SelectedStep;
            if (node == null) return;
            foreach (FlowNode n in Flatten(new List<FlowNode> { node }).Reverse().ToList())
                DeleteNodeAction?.Invoke(n.Text);
            var found = Find(nodes, node);
            if (found != null) found.Item1.RemoveAt(found.Item2);
            RefreshTree();
        }

        internal void AddBranch()
        {
            FlowNode node = SelectedStep;
            if (node == null || !IsBranchNode(node)) return;
            node.Branches.Add(new List<FlowNode>());
            AddBranchAction?.Invoke(node.Text);
            RefreshTree(node);
        }

        /// <summary>Deletes the last branch; it must be empty.</summary>
        internal void DeleteBranch()
        {
            FlowNode node = SelectedStep;
            if (node == null || !IsBranchNode(node) || node.Branches.Count == 0) return;
            if (node.Branches.Last().Count > 0)
            {
                MessageBox.Show("请先删除分支内的节点", "提示");
                return;
            }
            node.Branches.RemoveAt(node.Branches.Count - 1);
            DeleteBranchAction?.Invoke(node.Text);
            RefreshTree(node);
        }

        private void RefreshTree() => RefreshTree(tree.SelectedNode?.Tag);

        private void RefreshTree(object select)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            TreeNode selected = null;
            AddTreeNodes(tree.Nodes, nodes, select, ref selected);
            tree.ExpandAll();
            tree.EndUpdate();
            if (selected != null) tree.SelectedNode = selected;
        }

        private void AddTreeNodes(TreeNodeCollection parent, List<FlowNode> list, object select, ref TreeNode selected)
        {
            foreach (FlowNode node in list)
            {
                string text = node.Text == node.Description ? node.Text : $"{node.Text}  [{node.Description}]";
                var tn = new TreeNode(node.Break ? text + " (屏蔽)" : text) { Tag = node };
                bool control = node.Description == Start || node.Description == End;
                tn.ForeColor = node.Break ? Color.Gray : !node.HasRun || control ? Color.White : node.Result ? Color.LimeGreen : Color.Red;
                if (node == select) selected = tn;
                for (int i = 0; i < node.Branches.Count; i++)
                {
                    var tb = new TreeNode($"Branch{i}") { Tag = node.Branches[i], ForeColor = Color.Gold };
                    if (node.Branches[i] == select) selected = tb;
                    AddTreeNodes(tb.Nodes, node.Branches[i], select, ref selected);
                    tn.Nodes.Add(tb);
                }
                parent.Add(tn);
            }
        }
    }
}

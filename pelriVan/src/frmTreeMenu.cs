/*
 * Shows the project's tasks as children of one "root" node in a tree docked on the left, reading
 * each task's name and state from a cIndex built on Program.getPrjPath(). Each task node keeps its
 * state as an int in Tag, and a node click turns it back into a TaskState for SetToolbarState.
 * Context menu items and the Delete key only raise ExcuteFunction with a command string such as
 * "newTask", "editTask", "delTask" or "RunTask", leaving the work to the subscriber. Refresh,
 * AddNewTask and DelTask are the public ways to change the tree from outside.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using lordaRen;
using SoukeyResource;
using lordaRen.Task;

namespace pelriVan
{
    public partial class frmTreeMenu : DockContent
    {
        /// <summary>
        /// Set only through the SelectedNode property, including on every node click, and read by
        /// the click handler for its Name and Tag.
        /// </summary>
        private TreeNode m_SelectedNode;
        /// <summary>
        /// One lock object guards the add and remove accessors of all five events.
        /// </summary>
        private readonly Object m_eventLock = new Object();

        /// <summary>
        /// The setter also selects the node in the tree, so the field and the visible selection
        /// agree; the getter returns the field, which changes only through this setter.
        /// </summary>
        public TreeNode SelectedNode {
            set {
                this.m_SelectedNode = value;
                this.treeMenu.SelectedNode = this.m_SelectedNode;
            }
            get {
                return this.m_SelectedNode;
            }
        }

        public frmTreeMenu()
        {
            InitializeComponent();
            //设置树型菜单停靠位置
            this.DockAreas = DockAreas.DockLeft;
        }

        private void frmTreeMenu_Load(object sender, EventArgs e)
        {
            // Indexes 0 to count-1 each give one task name and state, which become one child of
            // root.
            cIndex task = new cIndex(Program.getPrjPath());
            int count = task.GetCount();
            TreeNode childNode;
            for (int i = 0; i < count;i++ )
            {
                childNode = new TreeNode();

                // Name equals Text, so the Name passed with editTask and RunTask is the task name.
                childNode.Name = task.GetTaskName(i);
                childNode.Text = task.GetTaskName(i);
                // Tasks loaded from the project show image 1 when unselected and image 2 when
                // selected.
                childNode.ImageIndex = 1;
                // The state is stored as an int; the click handler parses it back with
                // int.Parse(Tag.ToString()).
                childNode.Tag = (int)task.GetTaskState(i);
                childNode.SelectedImageIndex = 2;
                this.treeMenu.Nodes["root"].Nodes.Add(childNode);
            }

            this.treeMenu.Nodes["root"].ExpandAll();
        }
        /// <summary>
        /// 刷新任务树菜单
        /// </summary>
        public void Refresh()
        {
            cIndex task = new cIndex(Program.getPrjPath());
            // Only the children are cleared, so Nodes["root"] still resolves for the rebuild loop
            // that follows.
            this.treeMenu.Nodes["root"].Nodes.Clear();
            int count = task.GetCount();
            TreeNode childNode;
            for (int i = 0; i < count; i++)
            {
                childNode = new TreeNode();

                childNode.Name = task.GetTaskName(i);
                childNode.Text = task.GetTaskName(i);
                childNode.ImageIndex = 1;
                childNode.Tag = (int)task.GetTaskState(i);
                childNode.SelectedImageIndex = 2;
                this.treeMenu.Nodes["root"].Nodes.Add(childNode);
            }

            this.treeMenu.Nodes["root"].ExpandAll();
        }

        /// <summary>
        /// 增加新任务到任务树菜单
        /// </summary>
        public void AddNewTask(string tName)
        {
            TreeNode nd = new TreeNode();
            nd.Name = tName;
            nd.Text = tName;
            // A task added here starts in TaskState.New and uses image 2 for both states.
            nd.Tag = (int)cGlobalParas.TaskState.New;
            nd.ImageIndex = 2;
            nd.SelectedImageIndex = 2;
            this.treeMenu.Nodes["root"].Nodes.Add(nd);
            // Sets the tree's selection directly, not through the property, so m_SelectedNode is
            // not updated here.
            this.treeMenu.SelectedNode = nd;
        }

        /// <summary>
        /// 删除根节点之下的子节点，即删除任务
        /// </summary>
        public bool DelTask()
        {
            // The root node cannot be deleted; false is returned here and when the user answers
            // No.
            if (this.treeMenu.SelectedNode.Name == "root") return false;
            System.Windows.Forms.DialogResult result = MessageBox.Show("是否继续删除任务："+this.treeMenu.SelectedNode.Text, "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return false;
            }

            // The task is deleted from the project by its Text before its node is removed from the
            // tree.
            cTask task = new cTask(Program.getPrjPath());
            task.DelTask(this.treeMenu.SelectedNode.Text);
            task = null;
            this.treeMenu.Nodes["root"].Nodes.Remove(this.treeMenu.SelectedNode);
            return true;
        }

        private void treeMenu_DoubleClick(object sender, EventArgs e)
        {
            // Passes the tree's own selected node, not m_SelectedNode.
            if (e_TreeNodeDoubleClick != null)
                e_TreeNodeDoubleClick(this, new TreeNodeDoubleClick(this.treeMenu.SelectedNode));

        }

        private event EventHandler<TreeNodeDoubleClick> e_TreeNodeDoubleClick;
        public event EventHandler<TreeNodeDoubleClick> TreeNodeDoubleClick
        {
            add { lock (m_eventLock) { e_TreeNodeDoubleClick += value; } }
            remove { lock (m_eventLock) { e_TreeNodeDoubleClick -= value; } }
        }

        private event EventHandler<SetControlPropertyEvent> e_SetControlProperty;
        public event EventHandler<SetControlPropertyEvent> SetControlProperty
        {
            add { lock (m_eventLock) { e_SetControlProperty += value; } }
            remove { lock (m_eventLock) { e_SetControlProperty -= value; } }
        }

        private event EventHandler<ExcuteFunctionEvent> e_ExcuteFunction;
        public event EventHandler<ExcuteFunctionEvent> ExcuteFunction
        {
            add { lock (m_eventLock) { e_ExcuteFunction += value; } }
            remove { lock (m_eventLock) { e_ExcuteFunction -= value; } }
        }

        private event EventHandler<TreeNodeMouseClickEvent> e_TreeNodeMouseClick;
        public event EventHandler<TreeNodeMouseClickEvent> TreeNodeMouseClick
        {
            add { lock (m_eventLock) { e_TreeNodeMouseClick += value; } }
            remove { lock (m_eventLock) { e_TreeNodeMouseClick -= value; } }
        }

        private event EventHandler<SetToolbarStateEvent> e_SetToolbarState;
        public event EventHandler<SetToolbarStateEvent> SetToolbarState
        {
            add { lock (m_eventLock) { e_SetToolbarState += value; } }
            remove { lock (m_eventLock) { e_SetToolbarState -= value; } }
        }

        /// <summary>
        /// Delete raises the same "delTask" command as the context menu, with no arguments.
        /// </summary>
        private void treeMenu_KeyDown(object sender, KeyEventArgs e)
        {
            //在菜单树获焦时，使用Delete键，响应删除命令
            if (e.KeyCode == Keys.Delete)
            {
                if (e_ExcuteFunction != null)
                    e_ExcuteFunction(this, new ExcuteFunctionEvent("delTask", null));
            }
        }

        /// <summary>
        /// 单击树结点，将该结点设为选中结点
        /// </summary>
        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Through the property, so a right-clicked node is selected in the tree as well and
            // the context menu acts on it.
            SelectedNode = e.Node;
            // Root has no state in Tag, so TaskState.root is sent instead of parsing; for a task
            // whose Tag holds 3, (TaskState)3 is sent.
            if (m_SelectedNode.Name == "root")
            {
                if (e_SetToolbarState != null)
                    e_SetToolbarState(this, new SetToolbarStateEvent(cGlobalParas.TaskState.root));
            }
            else
            {
                if (e_SetToolbarState != null)
                    e_SetToolbarState(this, new SetToolbarStateEvent((cGlobalParas.TaskState)int.Parse(m_SelectedNode.Tag.ToString())));
            }

        }

        private void rMenuEdit_Click(object sender, EventArgs e)
        {
            // The task name is the only argument.
            if (e_ExcuteFunction != null)
                e_ExcuteFunction(this, new ExcuteFunctionEvent("editTask", new object[] { this.treeMenu.SelectedNode.Name }));
        }

        private void rMenuAdd_Click(object sender, EventArgs e)
        {
            if (e_ExcuteFunction != null)
                e_ExcuteFunction(this, new ExcuteFunctionEvent("newTask", null));
        }

        private void rMenuDel_Click(object sender, EventArgs e)
        {
            if (e_ExcuteFunction != null)
                e_ExcuteFunction(this, new ExcuteFunctionEvent("delTask", null));
        }

        private void rMenuRun_Click(object sender, EventArgs e)
        {
            if (e_ExcuteFunction != null)
                e_ExcuteFunction(this, new ExcuteFunctionEvent("RunTask", new object[] { this.treeMenu.SelectedNode.Name, cGlobal.RunType.Single }));
        }
    }
}

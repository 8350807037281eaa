namespace pelriVan
{
    partial class frmTreeMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("我的任务");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTreeMenu));
            this.treeMenu = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.rMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.rMenuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuRun = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.发布任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeMenu
            // 
            this.treeMenu.ContextMenuStrip = this.contextMenuStrip1;
            this.treeMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMenu.HideSelection = false;
            this.treeMenu.ImageIndex = 0;
            this.treeMenu.ImageList = this.imageList1;
            this.treeMenu.Location = new System.Drawing.Point(0, 0);
            this.treeMenu.Name = "treeMenu";
            treeNode1.Name = "root";
            treeNode1.Text = "我的任务";
            this.treeMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeMenu.SelectedImageIndex = 0;
            this.treeMenu.Size = new System.Drawing.Size(230, 318);
            this.treeMenu.TabIndex = 0;
            this.treeMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseClick);
            this.treeMenu.DoubleClick += new System.EventHandler(this.treeMenu_DoubleClick);
            this.treeMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeMenu_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rMenuAdd,
            this.rMenuEdit,
            this.rMenuDel,
            this.toolStripSeparator1,
            this.rMenuRun,
            this.发布任务ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 142);
            // 
            // rMenuAdd
            // 
            this.rMenuAdd.Image = ((System.Drawing.Image)(resources.GetObject("rMenuAdd.Image")));
            this.rMenuAdd.Name = "rMenuAdd";
            this.rMenuAdd.Size = new System.Drawing.Size(152, 22);
            this.rMenuAdd.Text = "增加任务(&A)";
            this.rMenuAdd.Click += new System.EventHandler(this.rMenuAdd_Click);
            // 
            // rMenuEdit
            // 
            this.rMenuEdit.Image = ((System.Drawing.Image)(resources.GetObject("rMenuEdit.Image")));
            this.rMenuEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rMenuEdit.Name = "rMenuEdit";
            this.rMenuEdit.Size = new System.Drawing.Size(152, 22);
            this.rMenuEdit.Text = "修改任务(&E)";
            this.rMenuEdit.Click += new System.EventHandler(this.rMenuEdit_Click);
            // 
            // rMenuDel
            // 
            this.rMenuDel.Image = ((System.Drawing.Image)(resources.GetObject("rMenuDel.Image")));
            this.rMenuDel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rMenuDel.Name = "rMenuDel";
            this.rMenuDel.Size = new System.Drawing.Size(152, 22);
            this.rMenuDel.Text = "删除任务(&D)";
            this.rMenuDel.Click += new System.EventHandler(this.rMenuDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // rMenuRun
            // 
            this.rMenuRun.Image = ((System.Drawing.Image)(resources.GetObject("rMenuRun.Image")));
            this.rMenuRun.Name = "rMenuRun";
            this.rMenuRun.Size = new System.Drawing.Size(152, 22);
            this.rMenuRun.Text = "运行任务(&R)";
            this.rMenuRun.Click += new System.EventHandler(this.rMenuRun_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "TreeMenu.bmp");
            this.imageList1.Images.SetKeyName(1, "任务5.bmp");
            this.imageList1.Images.SetKeyName(2, "任务铅笔.bmp");
            this.imageList1.Images.SetKeyName(3, "taskError.ico");
            this.imageList1.Images.SetKeyName(4, "taskcomplete.ico");
            this.imageList1.Images.SetKeyName(5, "TaskRun.ico");
            this.imageList1.Images.SetKeyName(6, "taskStop.ico");
            // 
            // 发布任务ToolStripMenuItem
            // 
            this.发布任务ToolStripMenuItem.Name = "发布任务ToolStripMenuItem";
            this.发布任务ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.发布任务ToolStripMenuItem.Text = "发布任务";
            // 
            // frmTreeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(230, 318);
            this.Controls.Add(this.treeMenu);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTreeMenu";
            this.Text = "任务树莱单";
            this.Load += new System.EventHandler(this.frmTreeMenu_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.TreeView treeMenu;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem rMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem rMenuDel;
        private System.Windows.Forms.ToolStripMenuItem rMenuEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem rMenuRun;
        private System.Windows.Forms.ToolStripMenuItem 发布任务ToolStripMenuItem;
    }
}

/*
 * Shows a dialog that lists step types in collapsible groups and returns the chosen step's code to
 * its caller. On load, a fixed master list of group header rows and child rows is built and copied
 * into the list view. Clicking a header's image collapses or expands its group by removing or
 * re-inserting the same row objects from that master list. Choosing a child row with the Apply
 * button or a double-click passes its Tag string to the rStep callback and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldetecControl.CustomControl;

namespace pelriVan
{
    public class frmAddStep : Form
    {
        /// <summary>
        /// Master copy of every row, headers and children, in display order; it is filled once on
        /// load and never changes, so collapsed children can be restored from it.
        /// </summary>
        private List<ListViewItem> items;
        public delegate void ReturnStep(string stepCode);
        /// <summary>
        /// Receives the selected step code. The caller must assign it before the user confirms,
        /// because SelectedStep invokes it without a null check.
        /// </summary>
        public ReturnStep rStep;

        private IContainer components;
        private Button cmdCancel;
        private Button cmdApply;
        private ImageList imageList1;
        private cMyListview listStep;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        public frmAddStep()
        {
			this.InitializeComponent();
            // Subscribed after InitializeComponent because listStep is only created there.
            listStep.ImageClick += (new EventHandler<cImageClickEvent>(this.on_ImageClick));
            this.items= new List<ListViewItem>();
        }

        /// <summary>
        /// Only rows showing image 0 or 1 react to a click. Headers start at 0 and children have
        /// -1, so clicking a child does nothing.
        /// </summary>
        private void on_ImageClick(object sender, cImageClickEvent e)
        {
            int selectIndex = e.Index;

            // Image 0 ("minus") marks an expanded group: its children are removed and the icon
            // switches to 1 ("plus"), and the reverse happens for a collapsed group. The toggle
            // keeps children out of the list before they are re-inserted, since a ListView rejects
            // an item it already holds.
            if (listStep.Items[selectIndex].ImageIndex == 0)
            {
                DelDealRule(listStep.Items[selectIndex].Name, selectIndex);
                listStep.Items[selectIndex].ImageIndex = 1;
            }
            else if (listStep.Items[selectIndex].ImageIndex == 1)
            {
                AddDealRule(listStep.Items[selectIndex].Name, selectIndex);
                listStep.Items[selectIndex].ImageIndex = 0;
            }
        }
        /// <summary>
        /// Removes the visible children of group gName, meaning rows after the header whose Name
        /// starts with gName plus "-".
        /// </summary>
        private void DelDealRule(string gName, int index)
        {
            // The trailing "-" keeps the header itself out of the match, and it also keeps "Step1"
            // from matching a name such as "Step10-1".
            string nodeName = gName + "-";

            // Names are gathered first and removed afterwards, because removing rows inside the
            // index loop would shift the positions still to be scanned.
            List<string> del = new List<string>();
            for (int i = index; i < listStep.Items.Count; i++)
            {
                string itemName = listStep.Items[i].Name;
                if (itemName.StartsWith(nodeName))
                {
                    del.Add(itemName);
                    continue;
                }
            }
            for (int i = 0; i < del.Count; i++)
            {
                this.listStep.Items.RemoveByKey(del[i]);
            }
        }
        /// <summary>
        /// Re-inserts the group's children directly under the header at index, in master-list
        /// order. For example, if Step1 is collapsed, Step2 sits at index 1, so Step2-1 goes to 2
        /// and Step2-2 to 3.
        /// </summary>
        private void AddDealRule(string gName, int index)
        {
            int subItem = 0;
            for (int i = 0; i < items.Count; i++)
            {
                // The IndexOf check skips the header itself, whose name has no "-".
                if (items[i].Name.StartsWith(gName) && items[i].Name.IndexOf("-") > 0)
                {
                    // subItem counts children already inserted, so each one lands just below the
                    // previous one.
                    this.listStep.Items.Insert(index + subItem + 1, items[i]);
                    subItem = subItem + 1;
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Every header gets ImageIndex 0 and a blank description, and has no Tag. Every child gets
        /// ImageIndex -1 and a Tag holding a cGlobal.Step value as a number string. SelectedStep
        /// relies on the missing Tag to tell headers from children.
        /// </summary>
        private void frmAddStep_Load(object sender, EventArgs e)
        {
            ListViewItem listItem = new ListViewItem();
            listItem.Name = "Step1";
            listItem.Text = "一、加入数据采集条件步骤";
            listItem.SubItems.Add("");
            listItem.ImageIndex = 0;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step1-1";
            listItem.Text = "URL地址规则";
            listItem.SubItems.Add("用于指定需要提取数据的写真网页的URL地址");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.OpenUrl).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step1-2";
            listItem.Text = "[文本]HTML代码处理规则";
            listItem.SubItems.Add("提取[文本]使用的处理规则");
            listItem.Tag = ((int)lordaRen.cGlobal.Step.GetUrls).ToString();
            listItem.ImageIndex = -1;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step1-3";
            listItem.Text = "[图片]HTML代码处理规则";
            listItem.SubItems.Add("提取[图片]使用的处理规则");
            listItem.Tag = ((int)lordaRen.cGlobal.Step.ClearCookie).ToString();
            listItem.ImageIndex = -1;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step1-4";
            listItem.Text = "[视频]HTML代码处理规则";
            listItem.SubItems.Add("提取[视频]使用的处理规则");
            listItem.Tag = ((int)lordaRen.cGlobal.Step.PageScroll).ToString();
            listItem.ImageIndex = -1;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step2";
            listItem.Text = "二、提取设置";
            listItem.SubItems.Add("");
            listItem.ImageIndex = 0;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step2-1";
            listItem.Text = "正则表达式配置";
            listItem.SubItems.Add("使用正则表达式，提取文本数据");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.Login).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step2-2";
            listItem.Text = "字符替换";
            listItem.SubItems.Add("使用字符替换方式，提取文本数据");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.ElementOP).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step3";
            listItem.Text = "三、数据处理步骤";
            listItem.SubItems.Add("");
            listItem.ImageIndex = 0;
            this.items.Add(listItem);
            listItem = new ListViewItem();
            listItem.Name = "Step3-1";
            listItem.Text = "文本处理规则";
            listItem.SubItems.Add("对数据采集的结果，进行文本处理");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.JumpStep).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step3-2";
            listItem.Text = "获取图片大小";
            listItem.SubItems.Add("获取数据采集结果中，图片的尺寸数据");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.Pause).ToString();
            this.items.Add(listItem);
            // 插入执行脚本
            listItem = new ListViewItem();
            listItem.Name = "Step4";
            listItem.Text = "四、执行脚本";
            listItem.SubItems.Add("");
            listItem.ImageIndex = 0;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step4-1";
            listItem.Text = "插入执行JS脚本";
            listItem.SubItems.Add("在数据提取前，在所打开的WEB页面中执行JS语句");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.GetData).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step4-2";
            listItem.Text = "插入执行Winform脚本";
            listItem.SubItems.Add("在数据提取前，执行C#脚本代码");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.MergeData).ToString();
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step5";
            listItem.Text = "五、扩展步骤";
            listItem.SubItems.Add("");
            listItem.ImageIndex = 0;
            this.items.Add(listItem);

            listItem = new ListViewItem();
            listItem.Name = "Step5-1";
            listItem.Text = "扩展操作";
            listItem.SubItems.Add("扩展操作步骤");
            listItem.ImageIndex = -1;
            listItem.Tag = ((int)lordaRen.cGlobal.Step.SaveDB).ToString();
            this.items.Add(listItem);

            // Adds the rows with every group expanded, matching the headers' initial image 0.
            for (int i = 0; i < items.Count; i++)
            {
                listStep.Items.Add(items[i]);
            }


        }

        private void cmdApply_Click(object sender, EventArgs e)
        {
            SelectedStep();
        }
        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only selection. With nothing selected,
        /// the method returns silently. A header row, having no Tag, gets an information message
        /// and the form stays open.
        /// </summary>
        private void SelectedStep()
        {
            if (listStep.SelectedItems.Count == 0) return;
            if (listStep.SelectedItems[0] == null) return;
            if (listStep.SelectedItems[0].Tag == null)
            {
                MessageBox.Show("选中的内容无效，不能使用，请选择类型为『具体操作』的步骤。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Sends the Tag string, the Step value as text, to the caller and then closes the
            // dialog.
            this.rStep(listStep.SelectedItems[0].Tag.ToString());
            this.Close();
        }

        private void listStep_DoubleClick(object sender, EventArgs e)
        {
            SelectedStep();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the form's controls. imageList1 keys index 0 as "minus" and index 1 as "plus",
        /// which matches the ImageIndex values that on_ImageClick toggles. The Cancel button also
        /// carries DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddStep));
            this.cmdCancel = new Button();
            this.cmdApply = new Button();
            this.imageList1 = new ImageList(this.components);
            this.listStep = new cMyListview(this.components);
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.SuspendLayout();

            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.FlatStyle = FlatStyle.Flat;
            this.cmdCancel.Image = (Image)resources.GetObject("cmdCancel.Image");
            this.cmdCancel.ImageAlign = ContentAlignment.BottomLeft;
            this.cmdCancel.ImeMode = ImeMode.NoControl;
            this.cmdCancel.Location = new Point(434, 258);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(65, 22);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.TextAlign = ContentAlignment.MiddleRight;
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);

            this.cmdApply.FlatStyle = FlatStyle.Flat;
            this.cmdApply.Image = (Image)resources.GetObject("cmdApply.Image");
            this.cmdApply.ImageAlign = ContentAlignment.MiddleLeft;
            this.cmdApply.ImeMode = ImeMode.NoControl;
            this.cmdApply.Location = new Point(361, 258);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new Size(65, 22);
            this.cmdApply.TabIndex = 14;
            this.cmdApply.Text = "确定";
            this.cmdApply.TextAlign = ContentAlignment.MiddleRight;
            this.cmdApply.UseVisualStyleBackColor = true;
            this.cmdApply.Click += new EventHandler(this.cmdApply_Click);

            this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "minus");
            this.imageList1.Images.SetKeyName(1, "plus");

            this.listStep.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.listStep.FullRowSelect = true;
            this.listStep.Location = new Point(12, 12);
            this.listStep.MultiSelect = false;
            this.listStep.Name = "listStep";
            this.listStep.Size = new Size(487, 238);
            this.listStep.SmallImageList = this.imageList1;
            this.listStep.TabIndex = 16;
            this.listStep.UseCompatibleStateImageBehavior = false;
            this.listStep.View = View.Details;
            this.listStep.DoubleClick += new EventHandler(this.listStep_DoubleClick);

            this.columnHeader1.Text = "步骤";
            this.columnHeader1.Width = 180;

            this.columnHeader2.Text = "说明";
            this.columnHeader2.Width = 260;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(511, 290);
            this.Controls.Add(this.listStep);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdApply);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddStep";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加步骤";
            this.Load += new EventHandler(this.frmAddStep_Load);
            this.ResumeLayout(false);
        }
        
    }
}

/*
 * Shows and edits a task's name, save path and run mode, reading from and writing back to the
 * cTask passed in. The constructor loads the task into the controls, Load may then replace the
 * save path with a default, and the radio-button handlers enable only the inputs that match the
 * chosen mode. cmdOK_Click validates, copies the controls back into the same task object and
 * closes with OK. On a validation failure it sets DialogResult to None, and
 * frmTaskPrty_FormClosing cancels any close while DialogResult is None, so the dialog stays open.
 */
using System;
using System.Windows.Forms;
using System.IO;

using SoukeyResource;

using lordaRen;

namespace pelriVan
{
    public partial class frmTaskPrty : Form
    {
        /// <summary>
        /// The caller's task object; cmdOK_Click writes into it directly, so the caller sees the
        /// edits through its own reference.
        /// </summary>
        lordaRen.Task.cTask m_Task;
        /// <summary>
        /// Normal means a new task and Modify means an existing one. The name-uniqueness check in
        /// cmdOK_Click and the default save path in Load depend on this value.
        /// </summary>
        SoukeyResource.cGlobalParas.FormState m_fState = SoukeyResource.cGlobalParas.FormState.Normal;
        public frmTaskPrty(lordaRen.Task.cTask nTask, SoukeyResource.cGlobalParas.FormState fState)
        {
            InitializeComponent();

            this.m_fState = fState;

            if (fState == cGlobalParas.FormState.Modify)
            {
                // A modified task keeps its name, which is why cmdOK_Click skips the name checks
                // in Modify state.
                this.txtTName.Enabled = false;
            }

            m_Task = nTask;
            this.txtTName.Text = m_Task.TaskName;

            //新增时间下拉列表选项
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Monday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Tuesday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Wednesday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Thursday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Friday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Saturday"));
            this.comWeekly.Items.Add(localResource.getValue("Parent.taskPrty.WeeklySelect.Sunday"));
            // Monday is the fallback when the task is not weekly or RunWeekly is outside 1..7.
            this.comWeekly.SelectedIndex = 0;

            this.txtSavePath.Text = m_Task.SavePath;

            //执行模式
            if (m_Task.rType == lordaRen.cGlobal.RunType.Normal)
            {
                this.raNormal.Checked = true;
            }
            else if (m_Task.rType == lordaRen.cGlobal.RunType.Plan)
            {
                // Setting this raises raPlan_CheckedChanged, which enables groupBox1; it starts
                // disabled.
                this.raPlan.Checked = true;

                //指定间隔时间
                if (m_Task.planType == lordaRen.cGlobal.PlanType.Interval)
                {
                    this.raInterval.Checked = true;

                    // NumericUpDown throws if RunInterval lies outside its 5..10000 range.
                    this.udInterval.Value = m_Task.RunInterval;
                }
                else if (m_Task.planType == lordaRen.cGlobal.PlanType.Day)
                {
                    raDay.Checked = true;

                    //选择时间
                    DayRunTime.Value = DateTime.Parse(m_Task.RunDayTime);
                }
                else if (m_Task.planType == lordaRen.cGlobal.PlanType.Weekly)
                {
                    // RunWeekly uses Tuesday=1 through Sunday=6 and Monday=7, while the list runs
                    // Monday..Sunday at indexes 0..6. So values 1..6 map straight to the same
                    // index and 7 maps to 0; for example, a stored 3 selects index 3, Thursday.
                    // cmdOK_Click applies the reverse mapping.
                    switch (m_Task.RunWeekly)
                    {
                        case 1:
                            comWeekly.SelectedIndex = 1;
                            break;
                        case 2:
                            comWeekly.SelectedIndex = 2;
                            break;
                        case 3:
                            comWeekly.SelectedIndex = 3;
                            break;
                        case 4:
                            comWeekly.SelectedIndex = 4;
                            break;
                        case 5:
                            comWeekly.SelectedIndex = 5;
                            break;
                        case 6:
                            comWeekly.SelectedIndex = 6;
                            break;
                        case 7:
                            comWeekly.SelectedIndex = 0;
                            break;
                        default:
                            break;
                    }
                    WeeklyRunTime.Value = DateTime.Parse(m_Task.RunWeeklyTime);
                    // Checking this last raises raWeekly_CheckedChanged, which enables the day
                    // list and the time picker filled in just above.
                    this.raWeekly.Checked = true;
                }
            }
        }

        /// <summary>
        /// Validates the input, copies every control back into m_Task and closes with OK. Each
        /// validation failure shows a message, focuses the bad field and leaves the dialog open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            /* 如果添加任务，进行相同性检查。如果修改任务，不进行名称检查 */
            if (this.m_fState == SoukeyResource.cGlobalParas.FormState.Normal)
            {
                if (this.txtTName.Text.Trim() == "")
                {
                    MessageBox.Show(localResource.getValue("Parent.taskPrty.Message.TaskNameNULL"), localResource.getValue("Global.ConfirmTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtTName.Focus();
                    // With DialogResult None the form stays open, and frmTaskPrty_FormClosing also
                    // refuses any close while it is None.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Checks the trimmed name against existing tasks indexed under the project path,
                // so only a new task must have a unique name.
                lordaRen.Task.cIndex cindex = new lordaRen.Task.cIndex(pelriVan.Program.getPrjPath());
                if (cindex.IsExist(this.txtTName.Text.Trim()))
                {
                    cindex = null;
                    MessageBox.Show(localResource.getValue("Parent.taskPrty.Message.TaskNameExist"), localResource.getValue("Global.ConfirmTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtTName.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
                cindex = null;

            }

            if (this.txtSavePath.Text.Trim() == "")
            {
                MessageBox.Show(localResource.getValue("Parent.taskPrty.Message.TaskSaveNULL"), localResource.getValue("Global.ConfirmTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txtSavePath.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }

            this.m_Task.TaskName = this.txtTName.Text.Trim();
            // The thread count is always reset to 1, whatever the task held before.
            this.m_Task.ThreadCount = 1;
            this.m_Task.SavePath = this.txtSavePath.Text;
            // In Normal mode only rType changes, so any earlier schedule fields on the task are
            // kept.
            if (this.raNormal.Checked)
            {
                this.m_Task.rType = lordaRen.cGlobal.RunType.Normal;
            }
            else if (this.raPlan.Checked)
            {
                if (this.raInterval.Checked)
                {
                    this.m_Task.planType = lordaRen.cGlobal.PlanType.Interval;
                }
                else if (this.raDay.Checked)
                {
                    this.m_Task.planType = lordaRen.cGlobal.PlanType.Day;
                }
                else if (this.raWeekly.Checked)
                {
                    this.m_Task.planType = lordaRen.cGlobal.PlanType.Weekly;
                }
                this.m_Task.rType = lordaRen.cGlobal.RunType.Plan;

                // All three schedule values are saved whatever sub-mode is chosen; planType
                // decides which one applies. The control has no decimal places, so a Value of 5
                // becomes the text "5" and then the int 5.
                this.m_Task.RunInterval = int.Parse(udInterval.Value.ToString());
                this.m_Task.RunDayTime = DayRunTime.Value.ToLongTimeString();

                // The chosen day is matched by its localized text, so these keys must match the
                // ones added to comWeekly in the constructor.
                string s = this.comWeekly.Text;

                if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Monday"))
                        {
                            // Monday is stored as 7, the same value the constructor maps back to
                            // index 0.
                            this.m_Task.RunWeekly = 7;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Tuesday"))
                        {
                            this.m_Task.RunWeekly = 1;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Wednesday"))
                        {
                            this.m_Task.RunWeekly = 2;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Thursday"))
                        {
                            this.m_Task.RunWeekly = 3;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Friday"))
                        {
                            this.m_Task.RunWeekly = 4;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Saturday"))
                        {
                            this.m_Task.RunWeekly = 5;
                        }
                else if (s == localResource.getValue("Parent.taskPrty.WeeklySelect.Sunday"))
                        {
                            this.m_Task.RunWeekly = 6;
                        }

                this.m_Task.RunWeeklyTime = WeeklyRunTime.Value.ToLongTimeString();

            }


            // Setting OK before Close lets frmTaskPrty_FormClosing allow the close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Blocks closing whenever DialogResult is None, which cmdOK_Click sets on a validation
        /// failure.
        /// </summary>
        private void frmTaskPrty_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only a confirmed folder choice replaces the path; cancelling the browser leaves the text
        /// unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtSavePath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void frmTaskPrty_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor; only a new task, or one with no save path yet,
            // gets the default path.
            if (this.m_fState == cGlobalParas.FormState.Normal || this.txtSavePath.Text == "")
                this.txtSavePath.Text = pelriVan.Program.getPrjPath() + localResource.getValue("Parent.Input.DataBase.Path");
        }

        /// <summary>
        /// CheckedChanged fires on both the button being cleared and the one being set, so each
        /// handler acts only when its own button becomes checked. Disabling groupBox1 also disables
        /// every schedule control inside it.
        /// </summary>
        private void raNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (raNormal.Checked)
            {
                groupBox1.Enabled = false;
            }
        }

        private void raPlan_CheckedChanged(object sender, EventArgs e)
        {
            if (raPlan.Checked)
            {
                groupBox1.Enabled = true;
            }
        }

        /// <summary>
        /// The three schedule radio buttons sit inside groupBox1, so they form their own group
        /// apart from Normal/Scheduled. Each handler enables only the inputs for its own mode.
        /// </summary>
        private void raInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (raInterval.Checked)
            {
                this.udInterval.Enabled = true;
                this.DayRunTime.Enabled = false;
                this.comWeekly.Enabled = false;
                this.WeeklyRunTime.Enabled = false;
            }
        }

        private void raDay_CheckedChanged(object sender, EventArgs e)
        {
            if (raDay.Checked)
            {
                this.udInterval.Enabled = false;
                this.DayRunTime.Enabled = true;
                this.comWeekly.Enabled = false;
                this.WeeklyRunTime.Enabled = false;
            }
        }

        private void raWeekly_CheckedChanged(object sender, EventArgs e)
        {
            if (raWeekly.Checked)
            {
                this.udInterval.Enabled = false;
                this.DayRunTime.Enabled = false;
                this.comWeekly.Enabled = true;
                this.WeeklyRunTime.Enabled = true;
            }
        }




    }
}

/*
 * Copies the given variables and their field rules into a private list and shows names, types and
 * values in the upper grid, where row i of gridVar stands for m_Vars[i]. In mode 1, moving the
 * current cell refills the lower grid with that entry's rules, and rule edits are written back to
 * the same entry. OK in mode 2 hands the selected name to rVar. In mode 1 it rebuilds the list
 * from the grid rows, reusing the copied entries so their rules survive, and passes it to
 * rListVar. The caller fills the dialog through Ini.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using lordaRen;
using lordaRen.Task;
using Soukey.Task;
using SoukeyResource;

namespace pelriVan
{
    /// <summary>
    /// 任务变量：模式1编辑变量（类型、值及其数据加工规则）并交回变量列表；模式2选择一个变量并交回其名称
    /// </summary>
    public class frmVariable : Form
    {
        public delegate void ReturnListVar(List<cVariable> vars);
        public delegate void ReturnVar(string value);
        /// <summary>
        /// Callbacks invoked only from cmdOK_Click; when one is null, nothing is handed back.
        /// </summary>
        public ReturnListVar rListVar;
        public ReturnVar rVar;

        private int m_Mode;
        /// <summary>
        /// True while gridVar_CurrentCellChanged refills gridRule, so SaveRules ignores any
        /// CellValueChanged raised by the added rows and does not overwrite the rules with a
        /// half-filled grid.
        /// </summary>
        private bool m_Showing;
        /// <summary>
        /// Copies of the caller's variables, in the same order as the rows of gridVar; rule edits
        /// change these copies, not the caller's objects.
        /// </summary>
        private List<cVariable> m_Vars = new List<cVariable>();
        private DataGridView gridVar;
        private DataGridView gridRule;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewComboBoxColumn colType;
        private DataGridViewTextBoxColumn colValue;
        private DataGridViewComboBoxColumn colRuleType;
        private DataGridViewTextBoxColumn colRule;
        private Button cmdOK;
        private Button cmdCancel;

        public frmVariable(int mode)
        {
            // m_Mode must be set before InitializeComponent, which reads it to choose the layout,
            // the read-only state and the event hookups.
            m_Mode = mode;
            // Made here, before the grids fill: Mono makes it on the first combo edit and rebinds gridVar then, which would refill gridRule under the edit.
            this.BindingContext = new BindingContext();
            this.InitializeComponent();
        }

        public void Ini(string taskName, List<cVariable> variables)
        {
            this.Text = this.Text + "：" + taskName;
            foreach (cVariable v in variables)
            {
                // Each variable and each rule is copied field by field, so edits made in the
                // dialog never reach the objects in the caller's list.
                cVariable copy = new cVariable();
                copy.vName = v.vName;
                copy.vType = v.vType;
                copy.vValue = v.vValue;
                foreach (cFieldRule r in v.varRule)
                {
                    cFieldRule rule = new cFieldRule();
                    rule.Field = r.Field;
                    rule.FieldRuleType = r.FieldRuleType;
                    rule.FieldRule = r.FieldRule;
                    copy.varRule.Add(rule);
                }
                m_Vars.Add(copy);
                // Rows are added in the same order as m_Vars, which keeps the row-index pairing
                // that CurrentVar relies on.
                this.gridVar.Rows.Add(v.vName, v.vType.ToString(), v.vValue);
            }
        }

        /// <summary>
        /// Maps the current cell's row to m_Vars; the new-row placeholder and rows the user added
        /// after the copied ones return null, so they show no rules and save none.
        /// </summary>
        private cVariable CurrentVar()
        {
            int i = -1;
            if (this.gridVar.CurrentCell != null)
                i = this.gridVar.CurrentCell.RowIndex;
            if (i >= 0 && i < m_Vars.Count)
                return m_Vars[i];
            return null;
        }

        private void gridVar_CurrentCellChanged(object sender, EventArgs e)
        {
            m_Showing = true;
            this.gridRule.Rows.Clear();
            cVariable v = CurrentVar();
            if (v != null)
            {
                foreach (cFieldRule r in v.varRule)
                    this.gridRule.Rows.Add(((cGlobalParas.FieldRuleType)r.FieldRuleType).ToString(), r.FieldRule);
            }
            m_Showing = false;
        }

        private void gridRule_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SaveRules();
        }

        private void gridRule_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            SaveRules();
        }

        private void SaveRules()
        {
            cVariable v = CurrentVar();
            // Skips the refill in progress and rows that have no copied variable behind them.
            if (m_Showing || v == null)
                return;
            // The whole list is rebuilt from the grid, so deleted or edited rule rows are
            // reflected, and each rule's Field is set to the variable's current name.
            v.varRule.Clear();
            foreach (DataGridViewRow row in this.gridRule.Rows)
            {
                // Skips the placeholder row and rows where no rule type was chosen.
                if (row.IsNewRow || row.Cells[0].Value == null)
                    continue;
                cFieldRule rule = new cFieldRule();
                rule.Field = v.vName;
                // The combo offers only FieldRuleType names, so Enum.Parse turns the chosen name
                // back into the int that is stored.
                rule.FieldRuleType = (int)Enum.Parse(typeof(cGlobalParas.FieldRuleType), row.Cells[0].Value.ToString());
                rule.FieldRule = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
                v.varRule.Add(rule);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (m_Mode == 2)
            {
                cVariable v = CurrentVar();
                if (v != null && rVar != null)
                    rVar(v.vName);
            }
            else
            {
                List<cVariable> vars = new List<cVariable>();
                for (int i = 0; i < this.gridVar.Rows.Count; i++)
                {
                    DataGridViewRow row = this.gridVar.Rows[i];
                    if (row.IsNewRow || row.Cells[0].Value == null)
                        continue;
                    // Rows past the copied count were added by the user and get a fresh variable
                    // with no rules.
                    cVariable v = i < m_Vars.Count ? m_Vars[i] : new cVariable();
                    v.vName = row.Cells[0].Value.ToString();
                    // An empty type cell becomes Custom; otherwise the combo's enum name is parsed
                    // back.
                    v.vType = row.Cells[1].Value == null ? cGlobal.VariableType.Custom : (cGlobal.VariableType)Enum.Parse(typeof(cGlobal.VariableType), row.Cells[1].Value.ToString());
                    v.vValue = row.Cells[2].Value == null ? "" : row.Cells[2].Value.ToString();
                    // Rules are stamped again with the name, because the name may have been edited
                    // in the grid.
                    foreach (cFieldRule r in v.varRule)
                        r.Field = v.vName;
                    vars.Add(v);
                }
                if (rListVar != null)
                    rListVar(vars);
            }
            // Mode 2 still closes with OK when no row is selected; rVar is simply not called.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.gridVar = new DataGridView();
            this.gridRule = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colType = new DataGridViewComboBoxColumn();
            this.colValue = new DataGridViewTextBoxColumn();
            this.colRuleType = new DataGridViewComboBoxColumn();
            this.colRule = new DataGridViewTextBoxColumn();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();

            this.colName.Name = "name";
            this.colName.HeaderText = "变量名";
            this.colName.Width = 180;
            this.colType.Name = "type";
            this.colType.HeaderText = "类型";
            this.colType.Width = 150;
            this.colType.Items.AddRange(Enum.GetNames(typeof(cGlobal.VariableType)));
            this.colValue.Name = "value";
            this.colValue.HeaderText = "值";
            this.colValue.Width = 240;
            this.gridVar.Columns.AddRange(new DataGridViewColumn[] { this.colName, this.colType, this.colValue });
            this.gridVar.Location = new Point(10, 10);
            this.gridVar.Size = new Size(620, 200);
            this.gridVar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridVar.MultiSelect = false;
            this.gridVar.ReadOnly = m_Mode != 1;
            this.gridVar.AllowUserToAddRows = m_Mode == 1;

            this.colRuleType.Name = "ruleType";
            this.colRuleType.HeaderText = "加工规则";
            this.colRuleType.Width = 200;
            this.colRuleType.Items.AddRange(Enum.GetNames(typeof(cGlobalParas.FieldRuleType)));
            this.colRule.Name = "rule";
            this.colRule.HeaderText = "规则内容";
            this.colRule.Width = 360;
            this.gridRule.Columns.AddRange(new DataGridViewColumn[] { this.colRuleType, this.colRule });
            this.gridRule.Location = new Point(10, 220);
            this.gridRule.Size = new Size(620, 190);

            this.cmdOK.Text = "确定";
            this.cmdOK.Width = 75;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);

            this.cmdCancel.Text = "取消";
            this.cmdCancel.Width = 75;
            this.cmdCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(this.gridVar);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.CancelButton = this.cmdCancel;
            // Mode 1 edits the variables and their rules; mode 2 only picks a variable.
            if (m_Mode == 1)
            {
                this.gridVar.CurrentCellChanged += new EventHandler(this.gridVar_CurrentCellChanged);
                this.gridRule.CellValueChanged += new DataGridViewCellEventHandler(this.gridRule_CellValueChanged);
                this.gridRule.UserDeletedRow += new DataGridViewRowEventHandler(this.gridRule_UserDeletedRow);
                this.ClientSize = new Size(640, 460);
                this.Controls.Add(this.gridRule);
                this.Text = "任务变量";
            }
            else
            {
                this.ClientSize = new Size(640, 300);
                this.Text = "选择变量";
            }
            this.cmdOK.Location = new Point(470, this.ClientSize.Height - 35);
            this.cmdCancel.Location = new Point(555, this.ClientSize.Height - 35);
            this.ResumeLayout(false);
        }
    }
}

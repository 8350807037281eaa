using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
        public ReturnListVar rListVar;
        public ReturnVar rVar;

        private int m_Mode;
        private List<cVariable> m_Vars = new List<cVariable>();
        private DataGridView gridVar = new DataGridView();
        private DataGridView gridRule = new DataGridView();

        public frmVariable(int mode)
        {
            m_Mode = mode;
            // Made here, before the grids fill: Mono makes it on the first combo edit and rebinds gridVar then, which would refill gridRule under the edit.
            BindingContext = new BindingContext();
            Text = mode == 1 ? "任务变量" : "选择变量";
            ClientSize = new Size(640, mode == 1 ? 460 : 300);
            gridVar.SetBounds(10, 10, 620, 200);
            gridVar.Columns.Add(new DataGridViewTextBoxColumn { Name = "name", HeaderText = "变量名", Width = 180 });
            DataGridViewComboBoxColumn type = new DataGridViewComboBoxColumn { Name = "type", HeaderText = "类型", Width = 150 };
            type.Items.AddRange(Enum.GetNames(typeof(cGlobal.VariableType)));
            gridVar.Columns.Add(type);
            gridVar.Columns.Add(new DataGridViewTextBoxColumn { Name = "value", HeaderText = "值", Width = 240 });
            gridVar.ReadOnly = mode != 1;
            gridVar.AllowUserToAddRows = mode == 1;
            gridVar.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridVar.MultiSelect = false;
            Controls.Add(gridVar);
            if (mode == 1)
            {
                gridRule.SetBounds(10, 220, 620, 190);
                DataGridViewComboBoxColumn ruleType = new DataGridViewComboBoxColumn { Name = "ruleType", HeaderText = "加工规则", Width = 200 };
                ruleType.Items.AddRange(Enum.GetNames(typeof(cGlobalParas.FieldRuleType)));
                gridRule.Columns.Add(ruleType);
                gridRule.Columns.Add(new DataGridViewTextBoxColumn { Name = "rule", HeaderText = "规则内容", Width = 360 });
                Controls.Add(gridRule);
                gridVar.CurrentCellChanged += (s, e) => ShowRules();
                gridRule.CellValueChanged += (s, e) => SaveRules();
                gridRule.UserDeletedRow += (s, e) => SaveRules();
            }
            Button cmdOK = new Button { Text = "确定", Location = new Point(470, ClientSize.Height - 35), Width = 75 };
            Button cmdCancel = new Button { Text = "取消", Location = new Point(555, ClientSize.Height - 35), Width = 75, DialogResult = DialogResult.Cancel };
            cmdOK.Click += cmdOK_Click;
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            CancelButton = cmdCancel;
        }

        public void Ini(string taskName, List<cVariable> variables)
        {
            Text = Text + "：" + taskName;
            foreach (cVariable v in variables)
            {
                cVariable copy = new cVariable { vName = v.vName, vType = v.vType, vValue = v.vValue };
                copy.varRule.AddRange(v.varRule.Select(r => new cFieldRule { Field = r.Field, FieldRuleType = r.FieldRuleType, FieldRule = r.FieldRule }));
                m_Vars.Add(copy);
                gridVar.Rows.Add(v.vName, v.vType.ToString(), v.vValue);
            }
        }

        private cVariable CurrentVar()
        {
            int i = gridVar.CurrentCell == null ? -1 : gridVar.CurrentCell.RowIndex;
            return i >= 0 && i < m_Vars.Count ? m_Vars[i] : null;
        }

        private bool m_Showing;

        private void ShowRules()
        {
            m_Showing = true;
            gridRule.Rows.Clear();
            cVariable v = CurrentVar();
            if (v != null)
                foreach (cFieldRule r in v.varRule)
                    gridRule.Rows.Add(((cGlobalParas.FieldRuleType)r.FieldRuleType).ToString(), r.FieldRule);
            m_Showing = false;
        }

        private void SaveRules()
        {
            cVariable v = CurrentVar();
            if (m_Showing || v == null)
                return;
            v.varRule.Clear();
            foreach (DataGridViewRow row in gridRule.Rows)
                if (!row.IsNewRow && row.Cells[0].Value != null)
                    v.varRule.Add(new cFieldRule { Field = v.vName, FieldRuleType = (int)Enum.Parse(typeof(cGlobalParas.FieldRuleType), row.Cells[0].Value.ToString()), FieldRule = (row.Cells[1].Value ?? "").ToString() });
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
                for (int i = 0; i < gridVar.Rows.Count; i++)
                {
                    DataGridViewRow row = gridVar.Rows[i];
                    if (row.IsNewRow || row.Cells[0].Value == null)
                        continue;
                    cVariable v = i < m_Vars.Count ? m_Vars[i] : new cVariable();
                    v.vName = row.Cells[0].Value.ToString();
                    v.vType = row.Cells[1].Value == null ? cGlobal.VariableType.Custom : (cGlobal.VariableType)Enum.Parse(typeof(cGlobal.VariableType), row.Cells[1].Value.ToString());
                    v.vValue = (row.Cells[2].Value ?? "").ToString();
                    foreach (cFieldRule r in v.varRule)
                        r.Field = v.vName;
                    vars.Add(v);
                }
                if (rListVar != null)
                    rListVar(vars);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

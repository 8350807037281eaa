/*
 * Handles the task editor's step tree and the URL-rule controls of a get-URLs step. Edits set
 * isSave's text to "true", and isSave_TextChanged turns that into enabled save and step-adding
 * buttons; the exit handler then reads the save button's state as the sign of unsaved changes.
 * Selecting a step chooses which move and delete menu items apply and opens the step for editing.
 * Deleting a step removes it and its sub-steps from m_Task.steps, shifts later indices down,
 * renumbers the tree to match and saves the task. The URL-rule handlers write into the step at
 * m_CurIndex.
 */
namespace pelriVan
{
    using lordaRen;
    using lordaRen.Task;
    using SoukeyResource;
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class frmTask : DockContent
    {
        /// <summary>
        /// isSave's text works as a change flag: only the exact text "true" enables the save menu
        /// and the step buttons, and any other text disables them all.
        /// </summary>
        private void isSave_TextChanged(object sender, EventArgs e)
        {
            if (this.isSave.Text == "true")
            {
                this.toolMenuSave.Enabled = true;
                this.butOpenUrlSave.Enabled = true;
                this.butGetUrlSave.Enabled = true;
                this.butLoginSave.Enabled = true;
                this.butGetDataSave.Enabled = true;
                this.butElemOP.Enabled = true;
                this.butStepJump.Enabled = true;
                this.butSaveDB.Enabled = true;
                this.butPauseStep.Enabled = true;
                this.butPageScrollStep.Enabled = true;
                this.butMergeDataStep.Enabled = true;
            }
            else
            {
                this.toolMenuSave.Enabled = false;
                this.butOpenUrlSave.Enabled = false;
                this.butGetUrlSave.Enabled = false;
                this.butLoginSave.Enabled = false;
                this.butGetDataSave.Enabled = false;
                this.butElemOP.Enabled = false;
                this.butStepJump.Enabled = false;
                this.butSaveDB.Enabled = false;
                this.butPauseStep.Enabled = false;
                this.butPageScrollStep.Enabled = false;
                this.butMergeDataStep.Enabled = false;
            }
        }

        /// <summary>
        /// The menu state is chosen from the selected node's name.
        /// </summary>
        private void treeStep_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.treeStep.SelectedNode == null)
            {
                this.toolMenuDelStep.Enabled = false;
                this.toolMenuUpStep.Enabled = false;
                this.toolMenuDownStep.Enabled = false;
            }
            else if (Regex.IsMatch(this.treeStep.SelectedNode.Name, @"^[-+]?\d*\.\d+$"))
            {
                this.toolMenuDelStep.Enabled = false;
                this.toolMenuUpStep.Enabled = false;
                this.toolMenuDownStep.Enabled = false;
            }
            else if (this.treeStep.SelectedNode.Name == "0")
            {
                this.toolMenuDelStep.Enabled = true;
                this.toolMenuUpStep.Enabled = false;
                this.toolMenuDownStep.Enabled = true;
            }
            else if (this.treeStep.SelectedNode.Name == this.treeStep.Nodes.Count.ToString())
            {
                this.toolMenuDelStep.Enabled = true;
                this.toolMenuUpStep.Enabled = true;
                this.toolMenuDownStep.Enabled = false;
            }
            else
            {
                this.toolMenuDelStep.Enabled = true;
                this.toolMenuUpStep.Enabled = true;
                this.toolMenuDownStep.Enabled = true;
            }
            // EditStep runs on every selection, including a null one.
            this.EditStep();
        }

        private void toolMenuDelStep_Click(object sender, EventArgs e)
        {
            this.DelStepInfo();
        }

        private void DelStepInfo()
        {
            // SaveTask runs even when nothing was selected or the user answered No.
            this.DelStep();
            this.SaveTask();
        }

        private void DelStep()
        {
            if (this.treeStep.SelectedNode != null)
            {
                // Any answer but No goes ahead with the deletion.
                if (MessageBox.Show("确定要删除步骤" + this.treeStep.SelectedNode.Text, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                {
                    // The name must parse as a whole number, so the step's name can't be a
                    // sub-step's "2.1" here.
                    int result = int.Parse(this.treeStep.SelectedNode.Name);
                    // The step is removed with its sub-steps, whose whole part is its number.
                    for (int index = this.m_Task.steps.Count - 1; index >= 0; index--)
                    {
                        if (result == (int)this.m_Task.steps[index].StepIndex)
                        {
                            this.m_Task.steps.Remove(this.m_Task.steps[index]);
                        }
                    }
                    // Later steps and their sub-steps move down by one, so deleting step 2 makes 3
                    // into 2 and 3.1 into 2.1.
                    for (int j = 0; j < this.m_Task.steps.Count; j++)
                    {
                        if (this.m_Task.steps[j].StepIndex > result)
                        {
                            this.m_Task.steps[j].StepIndex--;
                        }
                    }
                    // Renaming the doomed node to "-1" keeps it below every index, so the
                    // renumbering pass leaves it alone before it is removed.
                    this.treeStep.SelectedNode.Name = "-1";
                    for (int i = 0; i < this.treeStep.Nodes.Count; i++)
                    {
                        this.ModifyTreeviewNodes(this.treeStep.Nodes[i], result);
                    }
                    this.treeStep.Nodes.Remove(this.treeStep.SelectedNode);
                    this.isSave.Text = "true";
                }
            }
        }

        /// <summary>
        /// Only nodes named above index are decremented, in both name and label. For example,
        /// deleting step 2 turns node "3" into "2", and its sub-step "3.1" into "2.1".
        /// </summary>
        private void ModifyTreeviewNodes(TreeNode node, int index)
        {
            int stepNumber;
            // Top-level names are parsed as integers, so every top-level node must carry a
            // whole-number name.
            if (int.Parse(node.Name) > index)
            {
                stepNumber = int.Parse(node.Name);
                node.Text = Regex.Replace(node.Text, "(?:\x6b65\x9aa4[0-9]+)", "步骤" + (stepNumber - 1).ToString());
                node.Name = (stepNumber - 1).ToString();
            }
            // The parent is renamed before its children are visited, so sub-steps receive its new
            // number.
            foreach (TreeNode child in node.Nodes)
            {
                // The pattern check comes first, so sub-step names are never passed to
                // int.Parse; they follow their step's number.
                if (!Regex.IsMatch(child.Name, @"^[-+]?\d*\.\d+$") && (int.Parse(child.Name) > index))
                {
                    stepNumber = int.Parse(child.Name);
                    child.Text = Regex.Replace(child.Text, "(?:\x6b65\x9aa4[0-9]+)", "步骤" + (stepNumber - 1).ToString());
                    child.Name = (stepNumber - 1).ToString();
                    this.ModifyTreeviewNodes(child, index);
                }
                else
                {
                    // A sub-step, or a whole-numbered child not above index, takes the parent's
                    // current name before its dot.
                    this.RenumberSubStep(child, node.Name);
                }
            }
        }

        /// <summary>
        /// A sub-step node takes its step's number before the dot, in its name and in a label
        /// that shows it (a reopened task's): "3.1" under step 2 becomes "2.1".
        /// </summary>
        private void RenumberSubStep(TreeNode subStep, string stepNumber)
        {
            // The lookahead keeps the dot, so only the leading digits change: "3.1" with "2" gives
            // "2.1".
            string subName = Regex.Replace(subStep.Name, @"^\d+(?=\.)", stepNumber);
            // The label is updated first, because the replacement searches for the old name; a
            // label without that name stays as it is.
            subStep.Text = subStep.Text.Replace(subStep.Name, subName);
            subStep.Name = subName;
        }

        /// <summary>
        /// The cast needs the step at m_CurIndex to be a cStepGetUrls; any other step type throws
        /// InvalidCastException.
        /// </summary>
        private void txtNUrlRule_TextChanged(object sender, EventArgs e)
        {
            ((cStepGetUrls) this.m_Task.steps[this.m_CurIndex].Step).UrlRule = this.txtNUrlRule.Text;
            this.isSave.Text = "true";
        }

        private void butNurlRule_Click(object sender, EventArgs e)
        {
            // If neither rule button is checked, m_isDoubleSelect keeps its earlier value.
            if (this.raSingleURule.Checked)
            {
                this.m_isDoubleSelect = false;
            }
            else if (this.raMultiURule.Checked)
            {
                this.m_isDoubleSelect = true;
                // Multiple-URL picking restarts its mouse-down count from zero.
                this.m_MouseDownCount = 0;
            }
            // activeControl names the text box that receives the picked path.
            this.activeControl = "txtNUrlRule";
            this.SelectXPath();
        }

        private void txtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter navigates to the text of nUrl, not of the box that raised the event.
                this.GotoUrl(this.nUrl.Text);
            }
        }

        private void toolMenuPrty_Click(object sender, EventArgs e)
        {
            // The dialog edits m_Task directly; only an OK result marks the task changed.
            frmTaskPrty prty = new frmTaskPrty(this.m_Task, cGlobalParas.FormState.Modify);
            if (prty.ShowDialog() == DialogResult.OK)
            {
                this.isSave.Text = "true";
            }
            // A dialog shown with ShowDialog is not disposed when it closes, so it is disposed
            // here.
            prty.Dispose();
        }

        private void toolMenuExit_Click(object sender, EventArgs e)
        {
            // Yes saves the edits before the editor closes; No closes it without saving them.
            if (this.toolMenuSave.Enabled && MessageBox.Show("保存当前修改的配置吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.SaveTask();
            }
            base.Close();
        }

        private void raSingleURule_Click(object sender, EventArgs e)
        {
            if (this.raSingleURule.Checked)
            {
                // Single and multiple URL rules share the one-URL panel and differ only in the URL
                // type stored on the step.
                this.panelOneUrl.Visible = true;
                this.panelCustomUrl.Visible = false;
                this.panelRuleUrl.Visible = false;
                ((cStepGetUrls) this.m_Task.steps[this.m_CurIndex].Step).gUrlType = cGlobal.GetUrlType.SingleUrl;
            }
        }

        private void raSingleURule_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same panels as the single-URL choice, but the step records the multiple-URL type.
        /// </summary>
        private void raMultiURule_Click(object sender, EventArgs e)
        {
            if (this.raMultiURule.Checked)
            {
                this.panelOneUrl.Visible = true;
                this.panelCustomUrl.Visible = false;
                this.panelRuleUrl.Visible = false;
                ((cStepGetUrls) this.m_Task.steps[this.m_CurIndex].Step).gUrlType = cGlobal.GetUrlType.MultiUrl;
            }
        }

        /// <summary>
        /// Custom URLs show their own panel; the rule panel stays hidden under all three choices.
        /// </summary>
        private void raCustomURule_Click(object sender, EventArgs e)
        {
            if (this.raCustomURule.Checked)
            {
                this.panelOneUrl.Visible = false;
                this.panelCustomUrl.Visible = true;
                this.panelRuleUrl.Visible = false;
                ((cStepGetUrls) this.m_Task.steps[this.m_CurIndex].Step).gUrlType = cGlobal.GetUrlType.Custom;
            }
        }

        /// <summary>
        /// Double-clicking reopens the selected step without changing the menu state.
        /// </summary>
        private void treeStep_DoubleClick(object sender, EventArgs e)
        {
            this.EditStep();
        }
    }
}

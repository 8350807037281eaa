using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace pelriVan
{
    /// <summary>
    /// 设置保存数据的数据库连接：FormState 0 SQLite，1 SQL Server，2 MySQL，3 Oracle
    /// </summary>
    public class frmSetData : Form
    {
        public delegate void ReturnDataSource(string connectionString);
        public ReturnDataSource rDataSource;
        public int FormState;

        private TextBox txtHost = new TextBox();
        private TextBox txtPort = new TextBox();
        private TextBox txtUser = new TextBox();
        private TextBox txtPwd = new TextBox();
        private TextBox txtDataBase = new TextBox();

        public frmSetData()
        {
            Text = "数据库连接";
            ClientSize = new Size(330, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            string[] labels = { "服务器", "端口", "用户名", "密码", "数据库" };
            TextBox[] boxes = { txtHost, txtPort, txtUser, txtPwd, txtDataBase };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(10, 13 + i * 30), AutoSize = true });
                boxes[i].SetBounds(80, 10 + i * 30, 240, 20);
                Controls.Add(boxes[i]);
            }
            txtPwd.UseSystemPasswordChar = true;
            Button cmdTest = new Button { Text = "测试连接", Location = new Point(80, 180), Width = 75 };
            Button cmdOK = new Button { Text = "确定", Location = new Point(165, 180), Width = 75 };
            Button cmdCancel = new Button { Text = "取消", Location = new Point(245, 180), Width = 75, DialogResult = DialogResult.Cancel };
            cmdTest.Click += cmdTest_Click;
            cmdOK.Click += cmdOK_Click;
            Controls.AddRange(new Control[] { cmdTest, cmdOK, cmdCancel });
            CancelButton = cmdCancel;
            Load += (s, e) =>
            {
                txtHost.Text = FormState == 0 ? "" : "127.0.0.1";
                txtPort.Text = new[] { "", "1433", "3306", "1521" }[FormState];
                txtHost.Enabled = txtPort.Enabled = txtUser.Enabled = txtPwd.Enabled = FormState != 0;
            };
        }

        private string ConnectionString()
        {
            switch (FormState)
            {
                case 0: return "data source=" + txtDataBase.Text;
                case 1: return "Data Source=" + txtHost.Text + "," + txtPort.Text + ";Initial Catalog=" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
                case 2: return "Server=" + txtHost.Text + ";Port=" + txtPort.Text + ";Database=" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
                default: return "Data Source=" + txtHost.Text + ":" + txtPort.Text + "/" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
            }
        }

        private void cmdTest_Click(object sender, EventArgs e)
        {
            string conn = ConnectionString();
            try
            {
                using (DbConnection c = FormState == 0 ? new Mono.Data.Sqlite.SqliteConnection(conn)
                    : FormState == 1 ? new System.Data.SqlClient.SqlConnection(conn)
                    : FormState == 2 ? new MySqlConnector.MySqlConnection(conn)
                    : (DbConnection)new System.Data.OracleClient.OracleConnection(conn))
                    c.Open();
                MessageBox.Show("连接成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("连接失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (rDataSource != null)
                rDataSource(ConnectionString());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

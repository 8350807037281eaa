/*
 * A dialog that collects database connection fields and hands back one connection string. The
 * caller sets FormState and rDataSource before showing it. Load fills defaults and disables the
 * server fields for SQLite. OK builds the string for the chosen kind, passes it to the callback
 * and closes with DialogResult.OK; Cancel closes without calling back.
 */
using System;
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
        /// <summary>
        /// If this is null, OK just closes without building a string.
        /// </summary>
        public ReturnDataSource rDataSource;
        /// <summary>
        /// Must be 0 to 3 before Load runs, since it indexes the default port list.
        /// </summary>
        public int FormState;

        private TextBox txtHost;
        private TextBox txtPort;
        private TextBox txtUser;
        private TextBox txtPwd;
        private TextBox txtDataBase;
        private Button cmdOK;
        private Button cmdCancel;

        public frmSetData()
        {
            this.InitializeComponent();
        }

        private void frmSetData_Load(object sender, EventArgs e)
        {
            // The index matches FormState: SQLite needs no port, and the other kinds get their
            // usual default ports.
            string[] ports = { "", "1433", "3306", "1521" };
            txtHost.Text = FormState == 0 ? "" : "127.0.0.1";
            txtPort.Text = ports[FormState];
            // SQLite needs only a database file, so txtDataBase alone stays enabled.
            txtHost.Enabled = FormState != 0;
            txtPort.Enabled = FormState != 0;
            txtUser.Enabled = FormState != 0;
            txtPwd.Enabled = FormState != 0;
        }

        private string ConnectionString()
        {
            switch (FormState)
            {
                // For SQLite, the database box holds the file path.
                case 0: return "data source=" + txtDataBase.Text;
                case 1: return "Data Source=" + txtHost.Text + "," + txtPort.Text + ";Initial Catalog=" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
                case 2: return "Server=" + txtHost.Text + ";Port=" + txtPort.Text + ";Database=" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
                // State 3, and any other value, uses the host:port/database form.
                default: return "Data Source=" + txtHost.Text + ":" + txtPort.Text + "/" + txtDataBase.Text + ";User ID=" + txtUser.Text + ";Password=" + txtPwd.Text;
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (rDataSource != null)
                rDataSource(ConnectionString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtHost = new TextBox();
            this.txtPort = new TextBox();
            this.txtUser = new TextBox();
            this.txtPwd = new TextBox();
            this.txtDataBase = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();

            string[] labels = { "服务器", "端口", "用户名", "密码", "数据库" };
            TextBox[] boxes = { this.txtHost, this.txtPort, this.txtUser, this.txtPwd, this.txtDataBase };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.Text = labels[i];
                label.Location = new Point(10, 13 + i * 30);
                label.AutoSize = true;
                this.Controls.Add(label);
                boxes[i].Location = new Point(80, 10 + i * 30);
                boxes[i].Size = new Size(240, 20);
                this.Controls.Add(boxes[i]);
            }
            this.txtPwd.UseSystemPasswordChar = true;

            this.cmdOK.Location = new Point(165, 180);
            this.cmdOK.Text = "确定";
            this.cmdOK.Width = 75;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);

            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(245, 180);
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Width = 75;

            this.ClientSize = new Size(330, 220);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.CancelButton = this.cmdCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Text = "数据库连接";
            this.Load += new EventHandler(this.frmSetData_Load);
            this.ResumeLayout(false);
        }
    }
}

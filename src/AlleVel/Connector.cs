/*
 * A dialog that collects a server, login and password and turns them into a SQL Server connection
 * string; ServerName lets callers prefill or read the server box.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlleVel
{
	public partial class Connector : Form
	{
		public Connector()
		{
			InitializeComponent();
		}

		public string ServerName
		{
			get
			{
				return txtServer.Text;
			}
			set
			{
				txtServer.Text = value;
			}
		}

		public SqlConnectionStringBuilder ConnectionStringBuilder
		{
			get
			{
				// A fresh builder is made on each get, so it reflects the boxes as they are at
				// that moment.
				SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
				builder.DataSource = txtServer.Text;
				// An empty login selects Windows integrated security and the password box is then
				// ignored.
				if (string.IsNullOrEmpty(txtLogin.Text))
				{
					builder.IntegratedSecurity = true;
				}
				else
				{
					builder.UserID = txtLogin.Text;
					builder.Password = txtPassword.Text;
				}
				return builder;
			}
		}
	}
}

using System;
using System.Windows.Forms;

namespace Stat4cctv
{
    /// <summary>
    /// Logowanie do klienta BVMS, którego używają połączenia z BVMS w oknie administracyjnym.
    /// </summary>
    public partial class FormBvmsLogin : Form
    {
        public FormBvmsLogin()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Global.bvmsLogin = login.Text;
            Global.bvmsPassword = haslo.Text;
            this.Close();
        }
    }
}

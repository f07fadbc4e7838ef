/*
 * Form laid out by its designer with waiting, overlimit and oldest figures plus a queue list.
 */
using System;
using System.Windows.Forms;

namespace LobbyCentral.Desktop_Alert
{
    public partial class NotifierLarge : Form
    {
        public NotifierLarge()
        {
            InitializeComponent();
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }
    }
}

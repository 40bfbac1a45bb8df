/*
 * Dialog that reads a message id and terminal id. Its OK button stores them in abortParams and
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace PayAtTableECR
{
    public partial class AbortForm : Form
    {
        /// <summary>
        /// Stays null if the form closes without the button being clicked.
        /// </summary>
        public AbortParams abortParams;

        public AbortForm()
        {
            InitializeComponent();
        }

        private void sendAbort_Click(object sender, EventArgs e)
        {
            abortParams = new AbortParams(messageId.Text, terminalId.Text);
            this.Close();
        }
    }
}

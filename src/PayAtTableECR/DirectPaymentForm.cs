/*
 * Collects payment details from the controls and, on Send, packs them into paymentParams and
 * closes, so the caller reads paymentParams after the dialog returns; it stays null if closed any
 * other way.
 */
using System;
using System.Windows.Forms;

namespace PayAtTableECR
{
    public partial class DirectPaymentForm : Form
    {
        public PaymentParams paymentParams;

        public DirectPaymentForm()
        {
            InitializeComponent();
        }

        void sendTransaction_Click(object sender, EventArgs e)
        {
            paymentParams = new PaymentParams(currency.Text, amount.Text, null, paymentType.Text, null, null, null, null, terminalIdtextBox.Text, true, false, optWaitForRemoval.Checked, true, true, messageIdtextBox.Text);
            Close();
        }
    }
}

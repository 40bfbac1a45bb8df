/*
 * Checks the ECR's direct payment dialogs by taking the terminal's place on this machine.
 * SendToTerminal registers a terminal through the table protocol and stops the ECR's own socket
 * listener so the shared port is free. It then binds that port on loopback and runs Terminal.Serve
 * to accept one connection, answer it and hand back the received patdirect message. Each dialog is
 * opened and filled in from the test thread, but every control access is marshalled onto the UI
 * thread. After each send the port is released and comms are toggled off and on, so the ECR
 * listens again before the next request.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PayAtTableECR.Tests
{
    public class DirectPaymentTests : EcrTests
    {
        public DirectPaymentTests(EcrFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// A terminal connects, then answers on this machine's port 45017 in the ECR's place while the
        /// button's dialog is filled in and sent. Returns the patdirect element the terminal received.
        /// </summary>
        XmlElement SendToTerminal(string button, string sendButton, Action<Form> fillIn)
        {
            // Asserting the button enabled right after registration makes a missing registration
            // fail here, instead of as a dialog that never appears in WaitForDialog.
            Request("TerminalRegistration");
            Assert.True(OnUi(() => Find<Button>(button).Enabled));
            // The ECR listens on Terminal.Port on this same machine, so its listener has to
            // release the port before the test can bind it; RestartComms in finally gives it back.
            SocketListener().Stop();
            TcpListener terminal = new TcpListener(IPAddress.Loopback, Terminal.Port);
            // ReuseAddress lets the bind succeed while connections on the port the ECR just closed
            // may still be shutting down.
            terminal.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            try
            {
                // StartWhenFree retries Start every 50 ms for up to 200 polls, about 10 s, until
                // the ECR has let the port go.
                StartWhenFree(terminal);
                // The listener is already started, so a connection the ECR makes before this task
                // reaches accept waits in the backlog rather than being refused.
                Task<string> received = Task.Run(() => Terminal.Serve(terminal));
                SendFromDialog(button, sendButton, fillIn);
                // If the ECR never connects, Serve stays blocked in accept until terminal.Stop in
                // finally ends it with an exception.
                Assert.True(received.Wait(10000));
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(received.Result);
                return doc.DocumentElement;
            }
            finally
            {
                // The order matters: this listener must stop first so the ECR can bind the port
                // again, and RestartComms then waits until a registration exchange succeeds.
                terminal.Stop();
                RestartComms();
            }
        }

        void SendFromDialog(string button, string sendButton, Action<Form> fillIn)
        {
            // ClickForDialog clicks through BeginInvoke because a synchronous Invoke would block
            // until the modal dialog closed; it then polls OpenForms for the visible dialog.
            Form dialog = ClickForDialog(button);
            // Invoke runs on the UI thread inside the dialog's modal loop and returns only after
            // the send button's click handler has returned, so anything fillIn records is set by
            // the time this line completes.
            dialog.Invoke((Action)(() =>
            {
                fillIn(dialog);
                ((Button)dialog.Controls.Find(sendButton, true).Single()).PerformClick();
            }));
        }

        static void SetText(Form dialog, string control, string text)
        {
            // Single throws when the name matches no control, or more than one, anywhere in the
            // dialog, so a renamed control fails the test at once.
            dialog.Controls.Find(control, true).Single().Text = text;
        }

        string WaitForReferenceShown()
        {
            string shown = null;
            // The assignment inside the lambda keeps the last value read; WaitFor fails after 200
            // polls of 50 ms if ECR.GetReferenceNumber still finds nothing in the box's text.
            WaitFor(() => (shown = ECR.GetReferenceNumber(OnUi(() => Find<TextBox>("directPaymentTextBox").Text))) != null);
            return shown;
        }

        static Action<Form> FillInPayment(string amount, string cashBack, string type)
        {
            return dialog =>
            {
                SetText(dialog, "amount", amount);
                SetText(dialog, "cashback", cashBack);
                SetText(dialog, "paymentType", type);
                // These fixed IDs come back as the patdirect id and terminalId attributes in the
                // transaction test.
                SetText(dialog, "terminalIdtextBox", "T1");
                SetText(dialog, "messageIdtextBox", "M1");
            };
        }

        XmlElement Transaction(string amount, string cashBack, string type)
        {
            return SendToTerminal("directPaymentTransaction", "button1", FillInPayment(amount, cashBack, type));
        }

        [Fact]
        public void TransactionSendsTheAmountsAndShowsTheReply()
        {
            // Clearing the box first keeps WaitForReferenceShown from returning a reference left
            // there by an earlier test in the shared window.
            OnUi(() => Find<TextBox>("directPaymentTextBox").Text = string.Empty);
            XmlElement request = Transaction("123.45", "10.00", "Normal");
            Assert.Equal("request", request.GetAttribute("type"));
            Assert.Equal("M1", request.GetAttribute("id"));
            Assert.Equal("T1", request.GetAttribute("terminalId"));
            // The typed payment type Normal is sent as Purchase, while CashAdvance and Refund
            // below are expected unchanged.
            Assert.Equal("Purchase", request.SelectSingleNode("TransactionData/Type").InnerText);
            // Amounts typed with two decimals arrive as the value times 100: 123.45 becomes 12345
            // and 10.00 becomes 1000.
            Assert.Equal("12345", request.SelectSingleNode("TransactionData/Amounts/Amount").InnerText);
            Assert.Equal("1000", request.SelectSingleNode("TransactionData/Amounts/CashBackAmount").InnerText);
            Assert.Equal("752", request.SelectSingleNode("TransactionData/Amounts/SelectedCurrency").InnerText);
            Assert.NotEqual(string.Empty, WaitForReferenceShown());

            // Each further Transaction call repeats the whole cycle of registration, port
            // take-over and comms restart in SendToTerminal.
            Assert.Equal("CashAdvance", Transaction("50.00", "0.00", "CashAdvance").SelectSingleNode("TransactionData/Type").InnerText);
            Assert.Equal("Refund", Transaction("50.00", "0.00", "Refund").SelectSingleNode("TransactionData/Type").InnerText);
            // A typed type that is not in the list is sent as no type
            Assert.Equal("None", Transaction("50.00", "0.00", "Sale").SelectSingleNode("TransactionData/Type").InnerText);
        }

        [Fact]
        public void TransactionThatNoTerminalAnswersIsReported()
        {
            // The terminal registers, but once the ECR's listener stops nothing binds the port, so
            // the ECR finds no terminal to send to.
            Request("TerminalRegistration");
            SocketListener().Stop();
            try
            {
                // Listening turns false once an exchange on the port throws a SocketException or
                // gets no reply, so the port is confirmed closed before the dialog sends.
                WaitFor(() => !Listening());
                SendFromDialog("directPaymentTransaction", "button1", FillInPayment("20.00", "0.00", "Normal"));
                // The text is polled because the ECR writes the failure some time after the click
                // returns.
                WaitFor(() => OnUi(() => Find<TextBox>("directPaymentTextBox").Text) == "No response from the terminal at 127.0.0.1");
            }
            finally
            {
                RestartComms();
            }
        }

        [Fact]
        public void AbortSendsAnAbort()
        {
            XmlElement request = SendToTerminal("directPaymentAbort", "abortButton", dialog =>
            {
                // The abort dialog's controls are named messageId and terminalId, unlike the
                // payment dialog's messageIdtextBox and terminalIdtextBox.
                SetText(dialog, "messageId", "M2");
                SetText(dialog, "terminalId", "T2");
            });
            Assert.Equal("abort", request.GetAttribute("type"));
            Assert.Equal("M2", request.GetAttribute("id"));
            Assert.Equal("T2", request.GetAttribute("terminalId"));
            // An abort is expected to carry no child elements, not even an empty TransactionData.
            Assert.False(request.HasChildNodes);
        }

        [Fact]
        public void ReversalRefersToTheLastReferenceNumber()
        {
            OnUi(() => Find<TextBox>("directPaymentTextBox").Text = string.Empty);
            Transaction("20.00", "0.00", "Normal");
            // The shown reference comes from Terminal's reply, whose counter is static and keeps
            // counting across tests, so the test compares against the value shown rather than a
            // fixed number.
            string reference = WaitForReferenceShown();

            string title = null;
            XmlElement request = SendToTerminal("reversal", "abortButton", dialog =>
            {
                // The reversal dialog is sent with a button named abortButton; its title is
                // captured on the UI thread and is set by the time SendToTerminal returns.
                title = dialog.Text;
                SetText(dialog, "messageId", "M3");
                SetText(dialog, "terminalId", "T3");
            });
            Assert.Equal("Reversal", title);
            Assert.Equal("request", request.GetAttribute("type"));
            Assert.Equal("Reversal", request.SelectSingleNode("TransactionData/Type").InnerText);
            // The reversal names the earlier transaction through RetrievalReference, carrying
            // exactly the reference the ECR showed for it.
            Assert.Equal(reference, request.SelectSingleNode("TransactionData/RetrievalReference").InnerText);
        }
    }
}

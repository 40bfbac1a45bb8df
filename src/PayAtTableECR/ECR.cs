/*
 * Windows Forms harness that plays the till side of a pay-at-table link. On load it builds a bound
 * list of tables, fills them with sample data, picks a department preset for the tree view and
 * starts a Listener. Other code reaches the form through the static inst field; it records traffic
 * with AddMessageToHistory and refreshes the UI through UpdateTableStatus and LogLastMessage,
 * which marshal onto the UI thread. The direct payment buttons build "patdirect" XML envelopes and
 * send them through DirectPaymentClient to the listener's current remoteIpAddress. Those buttons
 * are enabled only after LogLastMessage sees that the listener has a remote address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DalviDor.Standalone;
using System.Xml.Serialization;

namespace PayAtTableECR
{
    public partial class ECR : Form
    {
        /// <summary>
        /// Set in the constructor before InitializeComponent runs, so it points at the most
        /// recently constructed form even while its controls are still being created.
        /// </summary>
        public static ECR inst = null;
        /// <summary>
        /// Null means comms are stopped. ToggleComms creates or discards it, and every reader uses
        /// a null check or ?. so a stopped listener yields a null remote address rather than an
        /// exception.
        /// </summary>
        private Listener socketListener = null;
        /// <summary>
        /// Bound as the DataSource of TableList in ECR_Load. Tables are changed in place, so
        /// callers invoke ResetBindings afterwards to make the list box redraw each Summary.
        /// </summary>
        private BindingList<Table> tables = new BindingList<Table>();
        /// <summary>
        /// Static, so it is shared by every ECR instance; records stay in insertion order, and
        /// btnExport_Click writes them in that order.
        /// </summary>
        private static List<MessageRecord> messageHistory = new List<MessageRecord>();
        private DirectPaymentClient directPaymentClient;
        /// <summary>
        /// SetupDepartments replaces this with a new list on each preset, so any code holding the
        /// previous reference keeps the old departments.
        /// </summary>
        public List<Department> mDepts = new List<Department>();

        /// <summary>
        /// Number of table positions walked in ECR_Load. Position 5 becomes two subtables, so the
        /// list ends with 41 entries (39 plain tables plus 2).
        /// </summary>
        const int TableCount = 40;

        /// <summary>
        /// One logged message, with its direction and the time it was recorded.
        /// </summary>
        class MessageRecord
        {
            string message;
            bool received;
            /// <summary>
            /// Captured when the record is constructed, which is the moment AddMessageToHistory is
            /// called.
            /// </summary>
            DateTime timestamp = DateTime.Now;
            public MessageRecord(string txt, bool wasInbound)
            {
                message = txt;
                received = wasInbound;
            }
            /// <summary>
            /// Appends "RX " or "TX ", the timestamp line, the message and a blank separator line
            /// as UTF-8; the stream is neither flushed nor closed, since the caller owns it.
            /// </summary>
            public void Write(Stream s)
            {
                StringBuilder sb = new StringBuilder();
                if (received)
                { sb.Append("RX "); }
                else
                { sb.Append("TX "); }
                sb.AppendLine(timestamp.ToString());
                sb.AppendLine(message);
                sb.AppendLine();
                byte[] ba = Encoding.UTF8.GetBytes(sb.ToString());
                s.Write(ba, 0, ba.Length);
            }
        }

        public ECR()
        {
            inst = this;
            InitializeComponent();
            directPaymentClient = new DirectPaymentClient();
        }

        /// <summary>
        /// Initial load of the form - build the table list.
        /// </summary>
        private void ECR_Load(object sender, EventArgs e)
        {
            // Create the table collection
            int subTableId = 5;
            for (int i = 1; i <= TableCount; i++)
            {
                if (i == subTableId)
                {
                    // Add subtables here
                    for (int k = 1; k <= 2; k++)
                    {
                        // Produces the names "5/1" and "5/2"; both go in department "2" and stand
                        // in place of a plain table 5.
                        string name = subTableId.ToString() + "/" + k.ToString();
                        tables.Add(new Table(name) 
                        { isSubTable = true,
                            department = "2"
                        } );
                    }
                }
                else
                {
                    // Tables 1 and 2 get an empty department string, and tables 3 and up get "1".
                    tables.Add(new Table(i.ToString())
                    {
                        isSubTable = false,
                        department = (i > 2 ? "1" : string.Empty)
                    });
                }
            }
            // Each list entry shows the Table's Summary property rather than its ToString.
            TableList.DisplayMember = "Summary";
            TableList.DataSource = tables;

            // Tables are populated before the listener starts; socketListener is still null here,
            // so ToggleComms starts comms rather than stopping them.
            doAutoPopulate();
            ToggleComms();
        }

        /// <summary>
        /// Autopopulate the tables
        /// </summary>
        private void doAutoPopulate()
        {
            // Each table fills itself in place, and ResetBindings then refreshes the list text.
            // The call to SetupDepartments(1) means the Auto populate button also resets the
            // department tree to preset A.
            foreach (Table t in tables)
            {
                t.AutoPopulate();
            }
            tables.ResetBindings();
            SetupDepartments(1);
        }

        #region Control update
        /// <summary>
        /// User has selected a different table, so update the display
        /// </summary>
        private void lstTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the list has no selection, in which case the status box is
            // cleared.
            Table t = (Table)TableList.SelectedItem;
            if (t != null)
            {
                t.RenderTo(txtTableStatus);
            }
            else
            {
                txtTableStatus.Text = string.Empty;
            }
        }

        /// <summary>
        /// User has double-clicked a table.
        /// Opens a modal table editing dialog.
        /// </summary>
        private void lstTables_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Table t = (Table)TableList.SelectedItem;
            if (t != null)
            {
                // Blocks until the modal editor closes; the status box and list summaries are then
                // refreshed to show any edits.
                t.ShowDialog();
                t.RenderTo(txtTableStatus);
                tables.ResetBindings();
            }
        }

        /// <summary>
        /// Display the status of the currently selected table.
        /// </summary>
        public void UpdateTableStatus()
        {
            // May be called from a non-UI thread. Invoke re-enters this method on the UI thread
            // and is synchronous, so the caller waits until the redraw is done.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => UpdateTableStatus()));
            }
            else
            {
                Table t = (Table)TableList.SelectedItem;
                if (t != null)
                {
                    t.RenderTo(txtTableStatus);
                }
                // Runs even with no selection, so summaries of tables changed elsewhere still
                // update in the list.
                tables.ResetBindings();
            }
        }

        /// <summary>
        /// Pass inbound as true for received traffic, which exports as "RX"; false exports as "TX".
        /// </summary>
        public static void AddMessageToHistory(string message, bool inbound)
        {
            messageHistory.Add(new MessageRecord(message, inbound));
        }

        /// <summary>
        /// Parses the text and returns the inner text of the first ReferenceNumber element at any
        /// depth, or "" when there is none. If the XML fails to parse, the exception is written to
        /// the console and null is returned.
        /// </summary>
        public static string GetReferenceNumber(string xmlText)
        {
            string s = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StringReader sr = new StringReader(xmlText))
                {
                    doc.Load(sr);
                    s = doc.GetElementsByTagName("ReferenceNumber")[0]?.InnerText ?? "";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in XML: " + e.Message);
            }

            return s;
        }

        /// <summary>
        /// Reindents XML for display. On a parse failure it does not throw; instead it returns the
        /// exception message followed by the raw text.
        /// </summary>
        public static string FormatXml(string xmlText)
        {
            string s = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                using (StringReader sr = new StringReader(xmlText))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Encoding.Unicode makes the writer emit UTF-16 with a byte-order mark,
                        // which the StreamReader below detects, so the text decodes correctly.
                        using (XmlTextWriter xmlWriter = new XmlTextWriter(ms, Encoding.Unicode))
                        {
                            xmlWriter.Formatting = Formatting.Indented;
                            doc.Load(sr);
                            // WriteContentTo writes every child of the document, so any XML
                            // declaration in the input is kept in the output.
                            doc.WriteContentTo(xmlWriter);
                            xmlWriter.Flush();
                            ms.Flush();
                            // The stream must be rewound after writing, or ReadToEnd would start
                            // at the end and return an empty string.
                            ms.Position = 0;
                            using (StreamReader sReader = new StreamReader(ms))
                            {
                                s = sReader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                s = "Exception in XML: " + e.Message + "\r\n" + xmlText;
            }
            return s;
        }

        public void LogLastMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => LogLastMessage(message)));
            }
            else
            {
                // The three direct payment buttons are enabled only once the listener reports a
                // remote address; nothing in this form disables them again.
                if (socketListener?.remoteIpAddress != null)
                {
                    directPaymentTransaction.Enabled = true;
                    directPaymentAbort.Enabled = true;
                    directPaymentReversal.Enabled = true;
                }
                txtLastMessage.Text = message;
            }
        }
        /// <summary>
        /// Has no InvokeRequired check, unlike LogLastMessage, so callers must already be on the UI
        /// thread.
        /// </summary>
        public void LogLastDirectPaymentMessage(string message)
        {
            directPaymentTextBox.Text = message;
        }

        #endregion
        /// <summary>
        /// Starts a new Listener when stopped and stops the current one when running. The window
        /// title becomes the listener's WhereAmI text.
        /// </summary>
        private void ToggleComms()
        {
            if (socketListener==null)
            {
                socketListener = new Listener();

                this.Text = socketListener.WhereAmI;
                socketListener.StartSocketListener();
            }
            else
            {
                socketListener.Stop();
                // Cleared so that the next toggle builds a fresh Listener instead of restarting
                // the stopped one.
                socketListener = null;
            }

            // The button caption names the action the next click will take.
            if (socketListener == null)
            { btnToggleComms.Text = "Start comms"; }
            else
            { btnToggleComms.Text = "Stop comms"; }
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (socketListener!= null)
            {
                // The modal box stays open while MessageLock is held, so any code that locks the
                // same object waits until the box is closed.
                lock (socketListener.MessageLock)
                {
                    MessageBox.Show("Message handling paused.  Close to resume.");
                }
            }
        }

        /// <summary>
        /// Stops the listener, if comms are running, before the form closes.
        /// </summary>
        private void ECR_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (socketListener!= null)
            {
                socketListener.Stop();
            }
        }

        private void btnAutoPopulate_Click(object sender, EventArgs e)
        {
            doAutoPopulate();
        }

        private void btnToggleComms_Click(object sender, EventArgs e)
        {
            ToggleComms();
        }

        private void optOverrideResponseCode_CheckedChanged(object sender, EventArgs e)
        {
            // The empty-reply option is only available while the error response override is
            // ticked.
            optEmptyResponse.Enabled = optOverrideResponseCode.Checked;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = "pat_messages.txt";
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Stream fileStream; 

                // OpenFile creates or overwrites the chosen file. Every recorded message is
                // written in order, then the file is closed.
                if ((fileStream = saveFileDialog.OpenFile()) != null)
                {
                    foreach (MessageRecord message in messageHistory)
                    {
                        message.Write(fileStream);
                    }
                    fileStream.Close();
                }
            }
        }

        public bool DepartmentsEnabled()
        {
            return optDeptsEnabled.Checked;
        }

        /// <summary>
        /// Builds one of four department presets for the tree. The FetchMode objects are shared
        /// between departments, so each Modes list holds references to the same three objects. Any
        /// option other than 2, 3 or 4 falls through to the default layout.
        /// </summary>
        private void SetupDepartments(int option)
        {
            FetchMode tableMode = new FetchMode { Id = "table", Label = "Tables", Prompt = "Table #" };
            FetchMode ticketMode = new FetchMode { Id = "ticket", Label = "Tickets", Prompt = "Ticket #" };
            FetchMode barMode = new FetchMode { Id = "bar", Label = "Bar tabs", Prompt = "Bar tab" };

            Department d1 = new Department { Id = "d1", Label = "Restaurant" };
            Department outside = new Department { Id = "out", Label = "Outside seating" };
            Department bar = new Department { Id = "bar", Label = "Bar area" };
            Department takeaway = new Department { Id = "takeaway", Label = "Takeaway" };

            switch (option)
            {
                case 1:
                default:
                    // Preset A: four departments with 3, 2, 3 and 3 modes, listed in a different
                    // order in each department.
                    mDepts = new List<Department> { d1 };
                    d1.Modes = new List<FetchMode> { tableMode, barMode, ticketMode };
                    mDepts.Add(outside);
                    outside.Modes = new List<FetchMode> { tableMode, barMode };
                    mDepts.Add(bar);
                    bar.Modes = new List<FetchMode> { barMode, tableMode, ticketMode };
                    mDepts.Add(takeaway);
                    takeaway.Modes = new List<FetchMode> { ticketMode, tableMode, barMode };
                    break;
                case 2:
                    // Preset B: "Outside seating" lists the same table mode four times, the bar
                    // has one mode, and takeaway has an empty mode list.
                    mDepts = new List<Department> { d1 };
                    d1.Modes = new List<FetchMode> { tableMode, barMode, ticketMode };
                    mDepts.Add(outside);
                    outside.Modes = new List<FetchMode> { tableMode, tableMode, tableMode, tableMode };
                    mDepts.Add(bar);
                    bar.Modes = new List<FetchMode> { barMode };
                    mDepts.Add(takeaway);
                    takeaway.Modes = new List<FetchMode> { };
                    break;
                case 3:
                    // Preset C: only the restaurant department, with all three modes.
                    mDepts = new List<Department> { d1 };
                    d1.Modes = new List<FetchMode> { tableMode, barMode, ticketMode };
                    break;
                case 4:
                    // Preset D: an empty list, so the tree shows no nodes.
                    mDepts = new List<Department> {  };
                    break;
            }
            UpdateDepartmentTree();
        }
        /// <summary>
        /// Clears and rebuilds the tree with one node per department and one child node per mode,
        /// then expands every node. A null department list or a null Modes list simply adds
        /// nothing. Nodes use ToString, so the restaurant appears as "Restaurant (d1)".
        /// </summary>
        private void UpdateDepartmentTree()
        {
            treeDepartments.Nodes.Clear();
            if (mDepts!=null)
            {
                foreach (Department dept in mDepts)
                {
                    TreeNode deptNode = new TreeNode(dept.ToString());
                    treeDepartments.Nodes.Add(deptNode);
                    if (dept.Modes!=null)
                    {
                        foreach (FetchMode mode in dept.Modes)
                        {
                            TreeNode modeNode = new TreeNode(mode.ToString());
                            deptNode.Nodes.Add(modeNode);
                        }
                    }
                }
            }
            treeDepartments.ExpandAll();
        }
        private void btnDeptPresetA_Click(object sender, EventArgs e)
        {
            SetupDepartments(1);
        }

        private void btnDeptPresetB_Click(object sender, EventArgs e)
        {
            SetupDepartments(2);
        }

        private void btnDeptPresetC_Click(object sender, EventArgs e)
        {
            SetupDepartments(3);
        }

        private void btnDeptPresetD_Click(object sender, EventArgs e)
        {
            SetupDepartments(4);
        }

        private void optDeptsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Only greys out the tree; mDepts is unchanged, and other code can read the tick box
            // through DepartmentsEnabled.
            treeDepartments.Enabled = optDeptsEnabled.Checked;
        }

        private void directPaymentGroupBox_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Maps the payment form's text to a type. Any other string, including null, gives
        /// TransactionType.None.
        /// </summary>
        private TransactionType GetTransactionType(string txnType)
        {
            if (txnType == "Normal")
            {
                return TransactionType.Purchase;
            }
            else if (txnType == "Refund")
            {
                return TransactionType.Refund;
            }
            else if (txnType == "CashAdvance")
            {
                return TransactionType.CashAdvance;
            }
            return TransactionType.None;
        }
        /// <summary>
        /// Shows the payment dialog and only sends a request when it returns non-null parameters.
        /// Tipping and contactless are listed as disabled for every request built here.
        /// </summary>
        private void directPaymentTransaction_Click(object sender, EventArgs e)
        {
            PaymentForm paymentForm = new PaymentForm();
            paymentForm.ShowDialog();
            PaymentParams paymentParams = paymentForm.paymentParams;

            if (paymentParams != null)
            {
                TransactionOptions transactionOptions = new TransactionOptions
                {
                    DisabledFeatures = new List<TransactionFeatures>()
                    {
                        TransactionFeatures.Tipping,
                        TransactionFeatures.Contactless
                    },
                    TippingRules = new TipCustomisation
                    {
                        AllowSkipOnOk = true,
                        MaximumTip = 500,
                        TipPrompt = TipCustomisation.Prompts.AmountPlusExtra
                    }
                };
                // The amount becomes minor units by deleting dots: "12.50" becomes 1250, but
                // "12.5" becomes 125. Text that does not parse as an unsigned integer, such as
                // "12,50" or a negative value, gives 0.
                string s = paymentParams.Amount.Replace(".", "");
                uint amount = uint.TryParse(s, out uint a) ? a : 0;
                // A missing cashback value becomes "", which fails to parse, so the cashback
                // amount is 0.
                s = paymentParams?.CashBack?.Replace(".", "") ?? "";
                uint cashBackAmount = uint.TryParse(s, out uint b) ? b : 0;
                TransactionAmounts transactionAmounts = new TransactionAmounts(amount, cashBackAmount, 0)
                {
                    CashAdvanceChargeAmount = 0,
                    GratuityAmount = 0
                };
                // Only "SEK" maps to a numeric code (752). Any other currency string makes the
                // lookup below throw KeyNotFoundException.
                Dictionary<string, int> currencies = new Dictionary<string, int>
                {
                    {"SEK", 752}
                };
                transactionAmounts.SelectedCurrency = currencies[paymentParams.Currency];

                TransactionData transactionRequest = new TransactionData()
                {
                    Type = GetTransactionType(paymentParams.PaymentType),
                    Amounts = transactionAmounts,
                    RetrievalReference = "",
                    Options = transactionOptions,
                    Extensions = null
                };

                // Builds the envelope <patdirect protocol="1.0" type="request" id=...
                // terminalId=...> that wraps the serialized TransactionData.
                XmlDocument xmlDocument = new XmlDocument();
                XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDocument.AppendChild(xmldecl);
                XmlElement docElement = xmlDocument.CreateElement("patdirect");
                docElement.SetAttribute("protocol", "1.0");
                docElement.SetAttribute("type", "request");
                docElement.SetAttribute("id", paymentParams.MessageId);
                docElement.SetAttribute("terminalId", paymentParams.TerminalId);
                xmlDocument.AppendChild(docElement);

                // The navigator's AppendChild writer lets XmlSerializer write TransactionData as a
                // child element of patdirect. Closing the writer commits that content into the
                // document.
                var nav = docElement.CreateNavigator();
                using (var xw = nav.AppendChild())
                {
                    var ser = new XmlSerializer(typeof(TransactionData));
                    xw.WriteWhitespace("");
                    ser.Serialize(xw, transactionRequest, null);
                    xw.Close();
                }

                // The address is copied on every send, so it follows the listener's current peer;
                // if comms are stopped it becomes null.
                directPaymentClient.remoteIpAddress = socketListener?.remoteIpAddress;
                directPaymentClient.DoMessageTransaction(xmlDocument.OuterXml);
            }
        }

        /// <summary>
        /// Sends an envelope of type "abort" with only the message and terminal ids, and no body.
        /// </summary>
        private void directPaymentAbort_Click(object sender, EventArgs e)
        {
            AbortForm abortForm = new AbortForm();
            abortForm.ShowDialog();
            AbortParams abortParams = abortForm.abortParams;

            if (abortParams != null)
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDocument.AppendChild(xmldecl);
                XmlElement docElement = xmlDocument.CreateElement("patdirect");
                docElement.SetAttribute("protocol", "1.0");
                docElement.SetAttribute("type", "abort");
                docElement.SetAttribute("id", abortParams.messageId);
                docElement.SetAttribute("terminalId", abortParams.terminalId);
                xmlDocument.AppendChild(docElement);
                directPaymentClient.remoteIpAddress = socketListener?.remoteIpAddress;
                directPaymentClient.DoMessageTransaction(xmlDocument.OuterXml);
            }
        }

        /// <summary>
        /// Reuses AbortForm only to collect the message and terminal ids. The envelope has type
        /// "request", like a transaction, and the body is a Reversal.
        /// </summary>
        private void directPaymentReversal_Click(object sender, EventArgs e)
        {
            AbortForm reversalForm = new AbortForm();
            reversalForm.Text = "Reversal";
            reversalForm.ShowDialog();
            AbortParams reversalParams = reversalForm.abortParams;

            if (reversalParams != null)
            {
                // Refers back to the reference number held by directPaymentClient, or sends an
                // empty reference if it has none.
                TransactionData reversalRequest = new TransactionData()
                {
                    Type = TransactionType.Reversal,
                    RetrievalReference = directPaymentClient.referenceNumber ?? ""
                };

                XmlDocument xmlDocument = new XmlDocument();
                XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null);
                xmlDocument.AppendChild(xmldecl);
                XmlElement docElement = xmlDocument.CreateElement("patdirect");
                docElement.SetAttribute("protocol", "1.0");
                docElement.SetAttribute("type", "request");
                docElement.SetAttribute("id", reversalParams.messageId);
                docElement.SetAttribute("terminalId", reversalParams.terminalId);
                xmlDocument.AppendChild(docElement);

                // Write transaction and send it
                var nav = docElement.CreateNavigator();
                using (var xw = nav.AppendChild())
                {
                    var ser = new XmlSerializer(typeof(TransactionData));
                    xw.WriteWhitespace("");
                    ser.Serialize(xw, reversalRequest, null);
                    xw.Close();
                }
                directPaymentClient.remoteIpAddress = socketListener?.remoteIpAddress;
                directPaymentClient.DoMessageTransaction(xmlDocument.OuterXml);
            }
        }

        #region Member classes
        /// <summary>
        /// A way of looking up a bill. ToString gives, for example, "Tables (table)" for display in
        /// the tree.
        /// </summary>
        public class FetchMode
        {
            public string Id;
            public string Label;
            public string Prompt;
            public override string ToString()
            {
                return Label + " (" + Id + ")";
            }
        }

        public class Department
        {
            public string Id;
            public string Label;
            public override string ToString()
            {
                return Label + " (" + Id + ")";
            }
            /// <summary>
            /// Stays null until a preset assigns it; UpdateDepartmentTree treats null as no modes.
            /// </summary>
            public List<FetchMode> Modes = null;
        }
        #endregion
    }
}

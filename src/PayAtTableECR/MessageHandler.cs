/*
 * Acts as the register side of a pay-at-table exchange. Each accepted socket gets a handler that,
 * on its own thread, reads one length-prefixed UTF-8 XML request, answers with one length-prefixed
 * XML reply and closes the connection. The rtmp/request element is parsed and its common
 * attributes are stored in instance fields. The target table is looked up in the UI table list,
 * and a per-type handler changes table state (waiter lock, payments, closing) and builds the reply
 * through BuildResponse, which echoes those stored fields. Helpers add table details, VAT totals
 * and receipts, honouring the UI options that override the response code or empty the reply.
 * Receipt numbers and login names come from static counters shared by all handlers under one lock,
 * and the table list is refreshed on the UI thread after each handled request.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using System.Text;

namespace PayAtTableECR
{
    /// <summary>
    /// Holds the state of one request: fields set by HandleRequest are read later by the handlers
    /// and BuildResponse, so HandleRequest must run first and the instance handles a single message
    /// from its socket.
    /// </summary>
    public class MessageHandler
    {
        /// <summary>
        /// Values are written as integers into the responseCode attribute of each reply; the
        /// override option in BuildResponse forces GenericError, 80.
        /// </summary>
        public enum ResponseCodes
        {
            Success = 0,
            Legacy_waiterInvalid = 1,
            Legacy_TableInvalid = 2,
            Legacy_TableClosed = 3,
            Legacy_TableLocked = 4,
            Legacy_RefundTooHigh = 7,
            Legacy_NoOpenTables = 8,
            Legacy_LoyaltyRegistrationFailed = 9,
            GenericError = 80,
            WaiterInvalid = 81,
        };

        /// <summary>
        /// Echoed as the protocol attribute of every response.
        /// </summary>
        public static string ProtocolVersion = "2.0";
        /// <summary>
        /// Shared across instances and created by the first constructor call; UTF8Encoding(false)
        /// means no byte-order mark would be emitted with these settings.
        /// </summary>
        static XmlWriterSettings WriterSettings = null;
        /// <summary>
        /// Socket.Poll takes microseconds, so 5,000,000 gives a five-second wait for data before
        /// each read starts.
        /// </summary>
        const int rxTimeout = 5000000;
        System.Net.Sockets.Socket sock;

        public MessageHandler(Socket incoming)
        {
            sock = incoming;

            if (WriterSettings == null)
            {
                WriterSettings = new XmlWriterSettings();
                WriterSettings.Encoding = new UTF8Encoding(false);
                WriterSettings.Indent = true;
            }
        }
        const string cmdOpenTable = "OpenTable";
        const string cmdUpdateTable = "UpdateTable";
        const string cmdCloseTable = "CloseTable";
        const string cmdTableReceipt = "TableReceipt";
        const string cmdReverseTable = "ReverseTable";
        const string cmdReleaseTable = "ReleaseTable";
        const string cmdProFormaReceipt = "ProFormaReceipt";
        const string cmdFetchTables = "FetchTables";
        const string cmdFetchDepartments = "FetchDepartments";
        const string cmdLoyalty = "Loyalty";
        const string cmdTerminalRegistration = "TerminalRegistration";
        const string cmdLogin = "Login";

        /// <summary>
        /// Request header fields captured by HandleRequest; BuildResponse copies serialNumber,
        /// sequenceNumber and requestType back into the reply.
        /// </summary>
        string serialNumber;
        string requestType;
        string terminalId;
        int sequenceNumber;
        string tableId;
        string waiterId;

        /// <summary>
        /// Payment fields parsed by the update and reverse handlers; amount and extra are whole
        /// numbers read with long.Parse, which throws on decimals or text.
        /// </summary>
        long amount;
        long extra;
        string paymentType;
        string referenceNumber;
        string financialInstitution;

        const string cashPaymentType = "cash";
        const string cardPaymentType = "card";
        /// <summary>
        /// Table whose TableId exactly matches the request's tableId, or null when the id is absent
        /// or unknown; cleared at the start of every request.
        /// </summary>
        Table selectedTable = null;
        /// <summary>
        /// Error text for the current reply; handlers fill it through StandardResponseCode's out
        /// parameter, and BuildResponse writes it as errorString only when non-empty.
        /// </summary>
        string errorText;
        /// <summary>
        /// Static and shared by every handler thread; counterLock guards both receiptnumber and
        /// nameSeq so concurrent connections do not hand out the same receipt number.
        /// </summary>
        static int receiptnumber = 1;
        static Object counterLock = new Object();

        /// <summary>
        /// Index of the next login name; it cycles through waiterNames and wraps to 0 after the
        /// last entry.
        /// </summary>
        static int nameSeq = 0;
        private static string[] waiterNames = new string[] { "Íñigo Jones", "Zoë", "Борис Николаевич Ельцин", "Nguyễn Tấn Dũng", "朱莉娅·罗伯茨", String.Empty };

        /// <summary>
        /// Per-instance check numbers for sub-tables in FetchTables replies, starting at 100 for
        /// each handler and rising by one per element.
        /// </summary>
        int checkNo = 100;

        /// <summary>
        /// Returns at once; reading, handling and answering the request happen on a new thread.
        /// </summary>
        public void Start()
        {
            Thread t = new Thread(new ThreadStart(this.GetAndHandleMessage));
            t.Start();
        }

        /// <summary>
        /// Reads the 4-byte length prefix, then exactly that many bytes, processes them, and closes
        /// the socket whether or not a reply was sent.
        /// </summary>
        void GetAndHandleMessage()
        {
            try
            {
                if (sock != null)
                {
                    byte[] data = GetDataFromSocket(4);
                    // First 4 bytes contain message length
                    if (data != null && data.Length == 4)
                    {
                        // The prefix is big-endian: bytes 00 00 01 2C give 0x12C, so 300 bytes of
                        // XML follow. A first byte of 0x80 or more makes the int negative, so the
                        // length > 0 test skips such prefixes too.
                        int length =
                             data[3] +
                            (data[2] << 8) +
                            (data[1] << 16) +
                            (data[0] << 24);
                        if (length > 0)
                        {
                            byte[] message = GetDataFromSocket(length);
                            if (message != null)
                            {
                                ProcessRawXml(message);
                            }
                        }
                    }
                    // Normally SendReply has already closed the socket; the ?. covers a failed
                    // read that set sock to null.
                    sock?.Close();
                    // Runs even when nothing was received, so the UI status is refreshed after
                    // every connection that did not throw.
                    ECR.inst.UpdateTableStatus();
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing required attribute, malformed XML or a parse
                // failure in a handler, ends here: no reply is sent, and the message box blocks
                // this worker thread until dismissed.
                sock?.Close();
                MessageBox.Show(ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Returns exactly bytesToRead bytes, or null after closing and clearing sock on timeout,
        /// receive error or peer close; callers treat null as the end of the connection.
        /// </summary>
        byte[] GetDataFromSocket(int bytesToRead)
        {
            if (sock == null)
            {
                return null;
            }

            // Poll waits only once, before the loop; later Receive calls in the loop block without
            // this timeout.
            bool dataAvailable = sock.Poll(rxTimeout, System.Net.Sockets.SelectMode.SelectRead);
            if (dataAvailable == false)
            {
                // Time out
                sock.Close();
                sock = null;
                return null;
            }

            byte[] buf = new byte[bytesToRead];
            // Loop to read all data
            int offset = 0;
            // Receive may return fewer bytes than asked for, so offset advances until the full
            // count arrives, e.g. 300 requested, then 200 and 100 received.
            while (bytesToRead > 0)
            {
                int size;
                try
                {
                    size = sock.Receive(buf, offset, bytesToRead, SocketFlags.None);
                }
                catch
                {
                    // The connection is already gone; release the socket
                    sock.Close();
                    sock = null;
                    return null;
                }

                // Receive returns 0 once the peer has shut down its side; without this check the
                // loop would repeat with no progress.
                if (size <= 0)
                {
                    sock.Close();
                    sock = null;
                    return null;
                }

                bytesToRead -= size;
                offset += size;
            }

            return (buf);
        }

        /// <summary>
        /// Serialises the reply, adds it to the history, sends it with the same big-endian 4-byte
        /// length prefix used for requests and closes the socket. It is the last step of every
        /// handler, so nothing can be sent after it.
        /// </summary>
        void SendReply(XmlDocument doc)
        {
            // Create UTF-8 string form of XML reply
            string replyString;
            // Utf8StringWriter makes the XML declaration say utf-8, matching the bytes that are
            // actually sent.
            using (Utf8StringWriter replyStream = new Utf8StringWriter())
            {
                using (XmlWriter replyWriter = XmlWriter.Create(replyStream))
                {
                    doc.WriteTo(replyWriter);
                    replyWriter.Flush();
                    replyWriter.Close();
                }
                replyString = replyStream.GetStringBuilder().ToString();
            }

            ECR.AddMessageToHistory(ECR.FormatXml(replyString), false);

            // Encode reply as a byte array.
            byte[] utf8ReplyString = System.Text.Encoding.UTF8.GetBytes(replyString);
            // Encapsulate length in a 4 byte array
            byte[] replyLength = new byte[4];
            // The prefix counts encoded bytes, not characters: 290 ASCII characters plus five
            // two-byte characters make 300 bytes, sent as 00 00 01 2C.
            replyLength[0] = (byte)((utf8ReplyString.Length & 0xff000000) >> 24);
            replyLength[1] = (byte)((utf8ReplyString.Length & 0x00ff0000) >> 16);
            replyLength[2] = (byte)((utf8ReplyString.Length & 0x0000ff00) >> 8);
            replyLength[3] = (byte)(utf8ReplyString.Length & 0x000000ff);
            // Send length
            if (sock.Send(replyLength) == replyLength.Length)
            {
                // Send string
                sock.Send(utf8ReplyString);
            }

            // The body goes out only if the whole prefix was sent; the socket is closed either
            // way, ending the single exchange.
            sock.Close();
        }

        /// <summary>
        /// Decodes the UTF-8 body, records a formatted copy in the UI log and history, parses it
        /// and passes the first /rtmp/request element on; a document without that path gets no
        /// reply.
        /// </summary>
        void ProcessRawXml(byte[] message)
        {
            string xmlString = System.Text.Encoding.UTF8.GetString(message);
            string formatted = ECR.FormatXml(xmlString);

            ECR.inst.LogLastMessage(formatted);
            ECR.AddMessageToHistory(formatted, true);

            // Create full xml document
            XmlDocument doc = new XmlDocument();
            // With a null resolver, the parser does not fetch external DTDs or entities referenced
            // by the message.
            doc.XmlResolver = null;
            using (StringReader sr = new StringReader(xmlString))
            {
                // Load throws XmlException on malformed input, which propagates to the catch in
                // GetAndHandleMessage.
                doc.Load(sr);
                //This will only return the first occurance. If you have two or more children with the same tag below another tag... You will need to creat the nodelist manually and loop through them all.
                var nd = doc.SelectSingleNode("/rtmp/request");
                if (nd != null) HandleRequest(nd);
            }
        }

        /// <summary>
        /// Resets per-request state, reads the common attributes, finds the target table and
        /// dispatches by type; an unrecognised type gets no reply but still refreshes the list.
        /// </summary>
        void HandleRequest(XmlNode request)
        {
            // Cleared here because handlers that never call StandardResponseCode only set it on
            // their own error paths.
            errorText = null;

            serialNumber = request.GetRequiredStringAttr("serialNumber");
            terminalId = request.GetRequiredStringAttr("terminalId");
            // GetRequiredStringAttr throws when an attribute is absent or empty, and int.Parse
            // throws on non-numeric text; either aborts the request before any reply.
            sequenceNumber = int.Parse(request.GetRequiredStringAttr("sequenceNumber"));
            requestType = request.GetRequiredStringAttr("type");
            // These four types are not tied to one table, so tableId is not required; FetchTables
            // later reads it as an optional filter.
            if (requestType == cmdFetchTables || requestType == cmdTerminalRegistration || requestType == cmdFetchDepartments || requestType == cmdLogin)
            {
                tableId = null;
            }
            else
            {
                tableId = request.GetRequiredStringAttr("tableId");
            }

            selectedTable = null;
            if (!string.IsNullOrEmpty(tableId))
            {
                // Linear search of the UI list from this worker thread; the first exact,
                // case-sensitive TableId match wins.
                foreach (object o in ECR.inst.TableList.Items)
                {
                    Table t = o as Table;
                    if (t != null)
                    {
                        if (t.TableId == tableId)
                        {
                            selectedTable = t;
                            break;
                        }
                    }

                }
            }

            switch (requestType)
            {
                case cmdOpenTable:    HandleOpenTable(request);    break;
                case cmdUpdateTable:  HandleUpdateTable(request);  break;
                case cmdCloseTable:   HandleCloseTable(request);   break;
                case cmdTableReceipt: HandleTableReceipt(request); break;
                case cmdReverseTable: HandleReverseTable(request); break;
                case cmdReleaseTable: HandleReleaseTable(request); break;
                case cmdProFormaReceipt: HandleProFormaReceipt(request); break;
                case cmdFetchTables: HandleFetchTables(request); break;
                case cmdFetchDepartments: HandleFetchDepartments(request); break;
                case cmdLoyalty: HandleLoyalty(request); break;
                case cmdTerminalRegistration: HandleTerminalRegistration(request); break;
                case cmdLogin: HandleLogin(request); break;
            }

            // The handler runs off the UI thread, so the refresh is marshalled with Invoke, which
            // waits until the UI thread has run it.
            ECR.inst.TableList.Invoke((Action)(() => ECR.inst.TableList.Refresh()));
        }

        /// <summary>
        /// Creates the skeleton rtmp/response and hands back the response element so callers can
        /// append children. It reads serialNumber, sequenceNumber, requestType and errorText, so
        /// HandleRequest and any errorText change must come first.
        /// </summary>
        XmlDocument BuildResponse(int responseCode, out XmlElement response)
        {
            // With the override option on, every reply carries code 80 and the text box's error
            // text; only this local parameter changes, not the caller's own code variable.
            if (ECR.inst.optOverrideResponseCode.Checked)
            {
                responseCode = (int)ResponseCodes.GenericError;
                errorText = ECR.inst.txtErrorText.Text;
            }

            XmlDocument reply = new XmlDocument();

            XmlDeclaration declaration = reply.CreateXmlDeclaration("1.0", "utf-8", null);
            reply.AppendChild(declaration);

            XmlElement rtmp = reply.CreateElement("rtmp");
            reply.AppendChild(rtmp);

            // rtmp was created without a namespace, so the response and later table elements share
            // its empty namespace URI.
            response = reply.CreateElement("response", reply.DocumentElement.NamespaceURI);
            response.SetAttribute("protocol", ProtocolVersion);
            response.SetAttribute("sequenceNumber", sequenceNumber.ToString());
            response.SetAttribute("serialNumber", serialNumber);
            response.SetAttribute("type", requestType);
            response.SetAttribute("responseCode", responseCode.ToString());
            if (!string.IsNullOrEmpty(errorText))
            {
                response.SetAttribute("errorString", errorText);
            }

            rtmp.AppendChild(response);

            return reply;
        }

        /// <summary>
        /// Common validity check: an unknown table gives GenericError with "Table ID not valid", a
        /// closed table GenericError with "Table closed", otherwise Success with null text. The out
        /// parameter shadows the field; callers pass the field itself.
        /// </summary>
        ResponseCodes StandardResponseCode(out string errorText)
        {
            ResponseCodes responseCode = ResponseCodes.Success;
            errorText = null;
            if (selectedTable == null)
            {
                responseCode = ResponseCodes.GenericError;
                errorText = "Table ID not valid";
            }
            else if (selectedTable.Open == false)
            {
                responseCode = ResponseCodes.GenericError;
                errorText = "Table closed";
            }

            return responseCode;
        }

        /// <summary>
        /// Locks the table to the requesting waiter. If another waiter holds it, the auto-lock
        /// option decides: checked gives WaiterInvalid, 81, unchecked lets the new waiter take
        /// over. Example: table held by 7, request from 9 with auto-lock on, reply 81 and the
        /// holder stays 7.
        /// </summary>
        void HandleOpenTable(XmlNode request)
        {
            var responseCode = StandardResponseCode(out errorText);

            // Read after the table check, so a missing waiterId throws even when the table is
            // invalid.
            waiterId = request.GetRequiredStringAttr("waiterId");

            if (responseCode != ResponseCodes.Success)
            {
                responseCode = ResponseCodes.GenericError;
            }
            else
            {
                if (selectedTable.waiterId != null && waiterId != selectedTable.waiterId)
                {
                    if (ECR.inst.optAutoLock.Checked)
                    {
                        responseCode = ResponseCodes.WaiterInvalid;
                    }
                    else
                    {
                        responseCode = ResponseCodes.Success;
                    }
                }
                else
                {
                    responseCode = ResponseCodes.Success;
                }

                if (responseCode == ResponseCodes.Success)
                {
                    selectedTable.waiterId = waiterId;
                }

            }

            XmlElement response;
            XmlDocument reply = BuildResponse((int)responseCode, out response);

            // Table details accompany a refusal too, as long as the table exists.
            if (selectedTable != null)
            {
                AddTableElement(reply, response);
            }

            SendReply(reply);

        }

        /// <summary>
        /// Chooses open tables by the waiterId value: "1" gives all of them, "2" the first and
        /// last, "3" only the last, any other value none, which yields GenericError "No open
        /// tables". Example: open tables A, B, C and waiterId 2 return A and C; with a single open
        /// table it appears once.
        /// </summary>
        void HandleFetchTables(XmlNode request)
        {
            XmlElement response;
            var responseCode = ResponseCodes.Success;

            var openTables = new List<Table>();
            foreach (object o in ECR.inst.TableList.Items)
            {
                Table t = o as Table;
                if (t != null)
                {
                    if (t.Open) openTables.Add(t);
                }
            }


            waiterId = request.GetRequiredStringAttr("waiterId");
            // Optional here; when given it filters the chosen tables by case-insensitive prefix,
            // so "1" matches 1, 12 and 15.
            tableId = request.GetStringAttr("tableId");

            var fetchTables = new List<Table>();
            if (openTables.Count > 0)
            {
                if ("1" == waiterId)
                {
                    foreach (var t in openTables)
                        fetchTables.Add(t);
                }
                else if ("2" == waiterId)
                {
                    fetchTables.Add(openTables[0]);
                    if (openTables.Count > 1) fetchTables.Add(openTables[openTables.Count - 1]);
                }
                else if ("3" == waiterId)
                {
                    fetchTables.Add(openTables[openTables.Count - 1]);
                }
            }

            // The code is decided before the prefix filter, so a filter matching nothing still
            // gives Success with no table elements.
            if (fetchTables.Count > 0)
            {
                responseCode = ResponseCodes.Success;
            }
            else
            {
                responseCode = ResponseCodes.GenericError;
                errorText = "No open tables";
            }

            XmlDocument reply = BuildResponse((int)responseCode, out response);

            foreach (var t in fetchTables)
            {
                if (string.IsNullOrEmpty(tableId) || t.TableId.StartsWith(tableId, StringComparison.OrdinalIgnoreCase))
                {
                    // Set only while the element is built, so sub-tables report a checkNumber
                    // instead of totalAmount in this reply alone.
                    t.inFetchTable = true;
                    AddTableElement(t, reply, response);
                    t.inFetchTable = false;
                }
            }

            SendReply(reply);
        }

        /// <summary>
        /// Lists departments with their modes when departments are enabled and loaded; otherwise
        /// GenericError "No departments enabled" and no list. A department with null Modes still
        /// gets an empty modes element.
        /// </summary>
        void HandleFetchDepartments(XmlNode request)
        {
            XmlElement response;
            var responseCode = ResponseCodes.Success;

            if(!ECR.inst.DepartmentsEnabled() || ECR.inst.mDepts == null)
            {
                responseCode = ResponseCodes.GenericError;
                errorText = "No departments enabled";
            }

            XmlDocument reply = BuildResponse((int)responseCode, out response);
            if(responseCode == ResponseCodes.Success)
            {
                if(ECR.inst.mDepts != null)
                {
                    var departments = reply.CreateElement("departments");
                    response.AppendChild(departments);
                    foreach(var dept in ECR.inst.mDepts)
                    {
                        var department = reply.CreateElement("department");
                        departments.AppendChild(department);
                        department.SetAttribute("id", dept.Id);
                        department.SetAttribute("label", dept.Label);
                        var modes = reply.CreateElement("modes");
                        department.AppendChild(modes);
                        if(dept.Modes != null)
                        {
                            foreach (var m in dept.Modes)
                            {
                                var mode = reply.CreateElement("mode");
                                modes.AppendChild(mode);
                                mode.SetAttribute("id", m.Id);
                                mode.SetAttribute("label", m.Label);
                                mode.SetAttribute("prompt", m.Prompt);
                            }
                        }
                    }
                }
            }

            SendReply(reply);
        }

        /// <summary>
        /// Requires a non-empty card number and answers with the standard table check only; no body
        /// is added.
        /// </summary>
        void HandleLoyalty(XmlNode request)
        {
            XmlElement response;
            var loyaltyCard = request.GetRequiredStringAttr("loyaltyCardNumber");

            XmlDocument reply = BuildResponse((int)StandardResponseCode(out errorText), out response);
            SendReply(reply);
        }

        /// <summary>
        /// Answers Success with no body, subject only to the override option in BuildResponse.
        /// </summary>
        void HandleTerminalRegistration(XmlNode request)
        {
            XmlElement response;
            XmlDocument reply = BuildResponse((int)ResponseCodes.Success, out response);
            SendReply(reply);
        }

        /// <summary>
        /// Echoes the waiterId with the next name from the shared rotation; the local waiterId
        /// shadows the field, which stays unchanged. With six names, the seventh login gets the
        /// first name again.
        /// </summary>
        void HandleLogin(XmlNode request)
        {
            XmlElement response;
            var waiterId = request.GetRequiredStringAttr("waiterId");

            string waiterName;
            // Read, increment and wrap happen under one lock so concurrent logins cannot read an
            // index past the end of the array.
            lock (counterLock)
            {
                waiterName = waiterNames[nameSeq];
                nameSeq++;
                if(nameSeq >= waiterNames.Length)
                {
                    nameSeq = 0;
                }
            }

            XmlDocument reply = BuildResponse((int)ResponseCodes.Success, out response);
            var waiter = reply.CreateElement("waiter");
            waiter.SetAttribute("id", waiterId);
            waiter.SetAttribute("name", waiterName);
            response.AppendChild(waiter);

            SendReply(reply);
        }

        /// <summary>
        /// Records a payment on an open table and replies with the table including it. Card
        /// payments require financialInstitution, other types store an empty string;
        /// referenceNumber is optional here but required when reversing.
        /// </summary>
        void HandleUpdateTable(XmlNode request)
        {
            waiterId = request.GetRequiredStringAttr("waiterId");
            amount = long.Parse(request.GetRequiredStringAttr("amount"));
            extra = long.Parse(request.GetRequiredStringAttr("extra"));
            paymentType = request.GetRequiredStringAttr("paymentType");
            referenceNumber = request.GetStringAttr("referenceNumber");
            if (paymentType == cardPaymentType)
            {
                financialInstitution = request.GetRequiredStringAttr("financialInstitution");
            }
            else
            {
                financialInstitution = string.Empty;
            }

            // The payment is added before the reply is built, so the table element already lists
            // it; an unknown or closed table records nothing and gets the standard error.
            if (selectedTable != null && selectedTable.Open)
            {
                Payment p = new Payment();
                p.Amount = amount;
                p.Extra = extra;
                p.Institution = financialInstitution;
                p.ReferenceNumber = referenceNumber;
                p.PaymentType = paymentType;
                selectedTable.Payments.Add(p);
            }

            XmlElement response;
            XmlDocument reply = BuildResponse((int)StandardResponseCode(out errorText), out response);
            AddTableElement(reply, response);

            SendReply(reply);
        }

        /// <summary>
        /// Closes the table only if nothing remains due; AmountDue() &gt; 0 gives GenericError with
        /// its own text.
        /// </summary>
        void HandleCloseTable(XmlNode request)
        {
            var responseCode = StandardResponseCode(out errorText);
            if (selectedTable != null)
            {
                if (selectedTable.AmountDue() > 0)
                {
                    responseCode = ResponseCodes.GenericError;
                    errorText = "Cannot close table with non-zero amount to pay";
                }
            }

            XmlElement response;
            XmlDocument reply = BuildResponse((int)responseCode, out response);
            AddTableElement(reply, response);

            // The reply is sent before CloseTable runs, so its table element shows the state
            // before closing. Closing follows this local code, so the override option changes what
            // the terminal sees but not whether the table closes.
            SendReply(reply);
            if(selectedTable != null)
            {
                if (responseCode == ResponseCodes.Success)
                {
                    selectedTable.CloseTable();
                }
            }

        }

        /// <summary>
        /// With the empty-response options the reply stays bare; in pre-formatted mode a fixed text
        /// block goes into receiptContent; otherwise the control box id, optional header and
        /// footer, a receipt number, the table and VAT totals are added.
        /// </summary>
        void HandleTableReceipt(XmlNode request)
        {
            XmlElement response;
            XmlDocument reply = BuildResponse((int)StandardResponseCode(out errorText), out response);
            if (ResponseElementsRequired())
            {
                if(ECR.inst.optMicrosMode.Checked)
                {
                    // Fixed sample content of at most 32 characters per line, sent as one
                    // attribute whose lines are separated by AppendLine's newline.
                    StringBuilder folded = new StringBuilder();
                    folded.AppendLine("      MICROS MODE RECEIPT");
                    folded.AppendLine("");
                    folded.AppendLine("00000000011111111112222222222333");
                    folded.AppendLine("12345678901234567890123456789012");
                    folded.AppendLine("");
                    folded.AppendLine("The content of this receipt");
                    folded.AppendLine("is pre-formatted by the Micros");
                    folded.AppendLine("ECR.  The terminal can only");
                    folded.AppendLine("print it without inspection.");
                    folded.AppendLine("");
                    folded.AppendLine("Left                       Right");
                    folded.AppendLine("1234         Check          5678");
                    folded.AppendLine("1234         the            5678");
                    folded.AppendLine("1234         spacing        5678");
                    folded.AppendLine("1234         here           5678");
                    folded.AppendLine("1234                        5678");
                    folded.AppendLine("1234     ÅåÆæØøÅåÄäÖö       5678");
                    folded.AppendLine("");
                    folded.AppendLine("            THE END");
                    response.SetAttribute("receiptContent", folded.ToString());
                }
                else
                {
                    response.SetAttribute("controlBox", ECR.inst.txtControlBoxId.Text);
                    if (!string.IsNullOrEmpty(ECR.inst.txtReceiptFooter.Text))
                    {
                        response.SetAttribute("footer", ECR.inst.txtReceiptFooter.Text);
                    }
                    if (!string.IsNullOrEmpty(ECR.inst.txtReceiptHeader.Text))
                    {
                        response.SetAttribute("header", ECR.inst.txtReceiptHeader.Text);
                    }
                    // Shared by all handlers and incremented under counterLock, so each receipt in
                    // the process gets a distinct number, starting at 1.
                    lock (counterLock)
                    {
                        response.SetAttribute("receiptNumber", receiptnumber.ToString());
                        receiptnumber++;
                    }
                    AddTableElement(reply, response);
                    // VAT elements go directly under response, after the table element rather than
                    // inside it.
                    AddVatElement(reply, response);
                }
            }

            SendReply(reply);
        }

        /// <summary>
        /// Removes the first payment matching reference number, amount, extra and type; institution
        /// is read but not compared. Example: payments (card,1000,0,R1) and (cash,500,0,R2) with
        /// reversal (card,1000,0,R1) remove the first and succeed; any differing field gives
        /// GenericError.
        /// </summary>
        void HandleReverseTable(XmlNode request)
        {
            waiterId = request.GetRequiredStringAttr("waiterId");
            amount = long.Parse(request.GetRequiredStringAttr("amount"));
            extra = long.Parse(request.GetRequiredStringAttr("extra"));
            paymentType = request.GetRequiredStringAttr("paymentType");
            referenceNumber = request.GetRequiredStringAttr("referenceNumber");
            if (paymentType == cardPaymentType)
            {
                financialInstitution = request.GetRequiredStringAttr("financialInstitution");
            }
            else
            {
                financialInstitution = request.GetStringAttr("financialInstitution");
            }

            // For an existing table the standard code is discarded, so a match succeeds even on a
            // closed table, while any errorText from the check still goes into the reply.
            var responseCode = StandardResponseCode(out errorText);
            if (selectedTable != null)
            {
                responseCode = ResponseCodes.GenericError;
                if (selectedTable.Payments != null)
                {
                    for(var i=0; i<selectedTable.Payments.Count; ++i)
                    {
                        if(selectedTable.Payments[i].ReferenceNumber == referenceNumber &&
                            selectedTable.Payments[i].Amount == amount &&
                            selectedTable.Payments[i].Extra == extra &&
                            selectedTable.Payments[i].PaymentType == paymentType)
                        {
                            selectedTable.Payments.RemoveAt(i);
                            responseCode = ResponseCodes.Success;
                            break;
                        }
                    }
                }
            }

            XmlElement response;
            XmlDocument reply = BuildResponse((int)responseCode, out response);
            AddTableElement(reply, response);

            SendReply(reply);
        }

        /// <summary>
        /// Removes the waiter lock when the requester holds it; any other waiter, including when no
        /// one holds it, gets WaiterInvalid. waiterId is read only when the table exists.
        /// </summary>
        void HandleReleaseTable(XmlNode request)
        {
            var responseCode = StandardResponseCode(out errorText);
            if (selectedTable != null)
            {
                waiterId = request.GetRequiredStringAttr("waiterId");
                if(selectedTable.waiterId != waiterId)
                {
                    responseCode = ResponseCodes.WaiterInvalid;
                }
                else
                {
                    selectedTable.waiterId = null;
                }
            }

            XmlElement response;
            XmlDocument reply = BuildResponse((int)responseCode, out response);

            SendReply(reply);
        }

        /// <summary>
        /// Pre-formatted mode puts fixed text into receiptContent without consulting the
        /// empty-response options; otherwise the table element is added, which does consult them.
        /// </summary>
        void HandleProFormaReceipt(XmlNode request)
        {
            XmlElement response;
            XmlDocument reply = BuildResponse((int)StandardResponseCode(out errorText), out response);
            if (ECR.inst.optMicrosMode.Checked)
            {
                StringBuilder folded = new StringBuilder();
                folded.AppendLine("      MICROS MODE PROFORMA");
                folded.AppendLine("");
                folded.AppendLine("00000000011111111112222222222333");
                folded.AppendLine("12345678901234567890123456789012");
                folded.AppendLine("");
                folded.AppendLine("This is a micros mode proforma");
                folded.AppendLine("receipt.  It is pre-formatted.");
                folded.AppendLine("");
                folded.AppendLine("Left                       Right");
                folded.AppendLine("1234         Check          5678");
                folded.AppendLine("1234         the            5678");
                folded.AppendLine("1234         spacing        5678");
                folded.AppendLine("1234         here           5678");
                folded.AppendLine("1234                        5678");
                folded.AppendLine("1234     ÅåÆæØøÅåÄäÖö       5678");
                folded.AppendLine("");
                folded.AppendLine("            THE END");
                response.SetAttribute("receiptContent", folded.ToString());
            }
            else
            {
                AddTableElement(reply, response);
            }

            SendReply(reply);
        }

        /// <summary>
        /// False only when both the override and empty-response options are checked; every
        /// element-adding helper consults it.
        /// </summary>
        bool ResponseElementsRequired()
        {
            bool required = true;
            if (ECR.inst.optOverrideResponseCode.Checked && ECR.inst.optEmptyResponse.Checked)
            {
                required = false;
            }
            return required;
        }

        /// <summary>
        /// Adds the table selected by HandleRequest; nothing is added when none was found.
        /// </summary>
        void AddTableElement(XmlDocument reply, XmlElement responseNode)
        {
            AddTableElement(selectedTable, reply, responseNode);
        }

        /// <summary>
        /// Builds one table element with id, display text, total or check number, optional
        /// department and extra, and nested payments and order lists, then appends it to
        /// responseNode.
        /// </summary>
        void AddTableElement(Table t, XmlDocument reply, XmlElement responseNode)
        {
            if(t == null)
            {
                return;
            }

            if(!ResponseElementsRequired())
            {
                return;
            }
            XmlElement table = reply.CreateElement("table", reply.DocumentElement.NamespaceURI);
            table.SetAttribute("tableId", t.TableId);
            var tableText = "tbl " + t.TableId;
            // Ids ending in 5 get a longer label, e.g. "15" becomes "long text tbl 15".
            if (tableText.EndsWith("5"))
            {
                tableText = "long text " + tableText;
            }
            table.SetAttribute("tableText", tableText);

            long foodSum = 0;
            if (t != null)
            {
                if (t.FoodOrder != null)
                {
                    foreach (Food f in t.FoodOrder)
                    {
                        // Each line's price times quantity is converted to long before being added
                        // to the total.
                        foodSum += (long)(f.Price * f.Quantity);
                    }
                }
            }
            // checkNumber replaces totalAmount only for sub-tables in a FetchTables reply; the
            // counter advances once per element written.
            if (t.isSubTable && t.inFetchTable)
            {
                table.SetAttribute("checkNumber", checkNo.ToString());
                checkNo += 1;
            }
            else
            {
                table.SetAttribute("totalAmount", foodSum.ToString());
            }
            if (ECR.inst.optMicrosMode.Checked)
            {
                table.SetAttribute("checkSequenceNr", t.TableId);
            }

            if (!string.IsNullOrEmpty(t.department))
            {
                table.SetAttribute("departmentId", t.department);
            }

            // Extras from all payments are summed, and the extra attribute appears only when the
            // sum is positive, e.g. 50 and 25 give extra="75"; payment elements carry only type
            // and amount.
            decimal extras = 0;

            XmlElement payments = reply.CreateElement("payments");
            table.AppendChild(payments);
            if (t.Payments != null)
            {
                foreach (Payment p in t.Payments)
                {
                    extras += p.Extra;

                    XmlElement payment = reply.CreateElement("payment");
                    payment.SetAttribute("type", p.PaymentType);
                    payment.SetAttribute("amount", p.Amount.ToString());
                    payments.AppendChild(payment);
                }
            }
            if (extras > 0)
            {
                table.SetAttribute("extra", extras.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            // The order element is present even when FoodOrder is null, just empty.
            XmlElement foods = reply.CreateElement("order");
            table.AppendChild(foods);
            if (t.FoodOrder != null)
            {
                foreach (Food f in t.FoodOrder)
                {
                    XmlElement food = reply.CreateElement("food");
                    food.SetAttribute("name", f.Name);
                    food.SetAttribute("price", f.Price.ToString());
                    food.SetAttribute("count", f.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    foods.AppendChild(food);
                }
            }

            responseNode.AppendChild(table);
        }

        /// <summary>
        /// Adds one food element per ordered item of the selected table directly under
        /// responseNode, subject to the empty-response options.
        /// </summary>
        void AddFoodElement(XmlDocument reply, XmlElement responseNode)
        {
            if (ResponseElementsRequired())
            {
                if (selectedTable != null)
                {
                    if (selectedTable.FoodOrder != null)
                    {
                        foreach (Food f in selectedTable.FoodOrder)
                        {
                            XmlElement food = reply.CreateElement("food");
                            food.SetAttribute("name", f.Name);
                            food.SetAttribute("price", f.Price.ToString());
                            food.SetAttribute("count", f.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            responseNode.AppendChild(food);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Adds one vat element per key of VatTotals(), with the key as percent and its value as
        /// amount, in the dictionary's enumeration order.
        /// </summary>
        void AddVatElement(XmlDocument reply, XmlElement responseNode)
        {
            if (ResponseElementsRequired())
            {
                if (selectedTable != null)
                {
                    Dictionary<int, long> vat = selectedTable.VatTotals();
                    if (vat != null)
                    {
                        foreach (int percent in vat.Keys)
                        {
                            XmlElement usedVat = reply.CreateElement("vat", reply.DocumentElement.NamespaceURI);
                            usedVat.SetAttribute("percent", percent.ToString());
                            usedVat.SetAttribute("amount", vat[percent].ToString());
                            responseNode.AppendChild(usedVat);
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Attribute readers used for all request parsing in MessageHandler.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Returns null when the attribute is absent; a present but empty attribute returns its
        /// empty value.
        /// </summary>
        public static string GetStringAttr(this XmlNode node, string attributeName)
        {
            string result = null;
            XmlAttribute attr = (XmlAttribute)node.Attributes.GetNamedItem(attributeName);
            if(attr != null)
            {
                result = attr.Value;
            }
            return result;
        }

        /// <summary>
        /// Treats absent and empty alike and throws a plain Exception naming the attribute, which
        /// aborts the whole request without a reply.
        /// </summary>
        public static string GetRequiredStringAttr(this XmlNode node, string attributeName)
        {
            string result = GetStringAttr(node, attributeName);
            if (string.IsNullOrEmpty(result))
            {
                throw new System.Exception(attributeName + " is empty");
            }
            return result;
        }
    }

    /// <summary>
    /// StringWriter normally reports UTF-16, which an XmlWriter puts in the declaration; reporting
    /// UTF-8 keeps the declaration consistent with the bytes sent.
    /// </summary>
    public sealed class Utf8StringWriter : StringWriter
    {
        public override Encoding Encoding => utf8;

        readonly Encoding utf8 = Encoding.UTF8;
    }

    /// <summary>
    /// One recorded payment; Amount and Extra hold the whole numbers parsed from the request, and
    /// Institution is empty for non-card payments added by UpdateTable.
    /// </summary>
    public class Payment
    {
        public string PaymentType;
        public long Amount;
        public long Extra;
        public string Institution;
        public string ReferenceNumber;
    }
}

/*
 * Checks the ECR's answer to each table-protocol request type. Each test sends text lines that
 * Terminal.BuildRequest turns into rtmp requests and Request exchanges with the ECR on loopback,
 * then reads the response element's attributes and children. Many tests also read or change the
 * ECR's own Table objects through the Table helper. The base constructor puts back the
 * auto-populated sample tables and default options before each test, so the counts, totals and IDs
 * asserted here belong to that sample data. In these replies a responseCode of 0 marks success and
 * 80 comes with an errorString, while 81 is what a waiter gets for a table another waiter holds.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PayAtTableECR.Tests
{
    public class TableProtocolTests : EcrTests
    {
        public TableProtocolTests(EcrFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// Only the response's direct table children are read, in document order, so the array
        /// comparisons below also check the order in which the ECR lists tables.
        /// </summary>
        static string[] TableIds(XmlElement response)
        {
            return response.SelectNodes("table").Cast<XmlElement>().Select(t => t.GetAttribute("tableId")).ToArray();
        }

        [Fact]
        public void FetchTablesListsTheOpenTablesTheWaiterMaySee()
        {
            XmlElement all = Request("FetchTables waiterId=1");
            Assert.Equal("0", all.GetAttribute("responseCode"));
            // Waiter 1 gets 41 tables, while waiters 2 and 3 get fewer below, so which tables are
            // listed depends on the waiter.
            Assert.Equal(41, TableIds(all).Length);
            XmlElement subTable = (XmlElement)all.SelectSingleNode("table[@tableId='5/2']");
            Assert.True(subTable.HasAttribute("checkNumber"));
            // A sub-table such as 5/2 carries a checkNumber but no totalAmount, while table 40
            // carries its total.
            Assert.False(subTable.HasAttribute("totalAmount"));
            Assert.Equal("16500", ((XmlElement)all.SelectSingleNode("table[@tableId='40']")).GetAttribute("totalAmount"));

            Assert.Equal(new[] { "1", "40" }, TableIds(Request("FetchTables waiterId=2")));
            Assert.Equal(new[] { "40" }, TableIds(Request("FetchTables waiterId=3")));
            // Adding tableId=5 narrows the list to its sub-tables 5/1 and 5/2, with no entry for 5
            // itself.
            Assert.Equal(new[] { "5/1", "5/2" }, TableIds(Request("FetchTables waiterId=1 tableId=5")));

            // A waiter with no visible tables gets an error rather than an empty list.
            XmlElement none = Request("FetchTables waiterId=4");
            Assert.Equal("80", none.GetAttribute("responseCode"));
            Assert.Equal("No open tables", none.GetAttribute("errorString"));
        }

        [Fact]
        public void OpenTableReturnsTheTableAndTakesItForTheWaiter()
        {
            XmlElement response = Request("OpenTable tableId=1 waiterId=7");
            Assert.Equal("0", response.GetAttribute("responseCode"));
            XmlElement table = (XmlElement)response.SelectSingleNode("table");
            // Table 1's total of 60850 and its four food lines come from the sample data.
            Assert.Equal("60850", table.GetAttribute("totalAmount"));
            Assert.Equal(4, table.SelectNodes("order/food").Count);
            Assert.NotNull(table.SelectSingleNode("payments"));
            // Opening takes the table for the waiter, so the ECR's Table object now holds waiterId
            // 7.
            Assert.Equal("7", Table("1").waiterId);

            XmlElement unknown = Request("OpenTable tableId=99 waiterId=7");
            Assert.Equal("80", unknown.GetAttribute("responseCode"));
            Assert.Equal("Table ID not valid", unknown.GetAttribute("errorString"));

            // The Table helper's own OnUi nested in here runs directly, because Control.Invoke
            // called on the UI thread does not queue, so the nesting does not deadlock.
            OnUi(() => Table("3").CloseTable());
            XmlElement closed = Request("OpenTable tableId=3 waiterId=7");
            Assert.Equal("80", closed.GetAttribute("responseCode"));
            Assert.Equal("Table closed", closed.GetAttribute("errorString"));
            // A refused open leaves the table's lock unset.
            Assert.Null(Table("3").waiterId);
        }

        [Fact]
        public void AutoLockRefusesAnotherWaiterOnly()
        {
            // Without auto-lock a second waiter may open a table the first has just opened; after
            // these two opens, waiter 8 is the last to have taken table 2.
            Assert.Equal("0", Request("OpenTable tableId=2 waiterId=7").GetAttribute("responseCode"));
            Assert.Equal("0", Request("OpenTable tableId=2 waiterId=8").GetAttribute("responseCode"));

            OnUi(() => Find<CheckBox>("optAutoLock").Checked = true);
            // With auto-lock on, waiter 7 is refused table 2 because waiter 8 took it last, waiter
            // 8 may open it again, and waiter 7 may still open table 6, which nobody holds.
            Assert.Equal("81", Request("OpenTable tableId=2 waiterId=7").GetAttribute("responseCode"));
            Assert.Equal("0", Request("OpenTable tableId=2 waiterId=8").GetAttribute("responseCode"));
            Assert.Equal("0", Request("OpenTable tableId=6 waiterId=7").GetAttribute("responseCode"));
        }

        [Fact]
        public void UpdateTableAddsThePayment()
        {
            // Here extra shows up on the table element, amount and paymentType on the payment
            // element, and financialInstitution and referenceNumber only on the stored Payment.
            XmlElement response = Request("UpdateTable tableId=6 waiterId=7 amount=5000 extra=500 paymentType=card financialInstitution=VISA referenceNumber=R1");
            Assert.Equal("0", response.GetAttribute("responseCode"));
            XmlElement table = (XmlElement)response.SelectSingleNode("table");
            Assert.Equal("500", table.GetAttribute("extra"));
            XmlElement payment = (XmlElement)table.SelectSingleNode("payments/payment");
            Assert.Equal("card", payment.GetAttribute("type"));
            Assert.Equal("5000", payment.GetAttribute("amount"));
            // Single also shows that table 6 held no payment before this update.
            Payment stored = Table("6").Payments.Single();
            Assert.Equal("VISA", stored.Institution);
            Assert.Equal("R1", stored.ReferenceNumber);

            OnUi(() => Table("3").CloseTable());
            // An update to a closed table is refused and stores nothing.
            Assert.Equal("80", Request("UpdateTable tableId=3 waiterId=7 amount=100 extra=0 paymentType=cash").GetAttribute("responseCode"));
            Assert.Empty(Table("3").Payments);
        }

        [Fact]
        public void CloseTableIsRefusedWhileAnAmountIsDue()
        {
            // Table 1 still has an amount to pay in the sample data, so the close is refused and
            // the table stays open.
            XmlElement due = Request("CloseTable tableId=1");
            Assert.Equal("80", due.GetAttribute("responseCode"));
            Assert.Equal("Cannot close table with non-zero amount to pay", due.GetAttribute("errorString"));
            Assert.True(Table("1").Open);

            // Table 3 closes, and once closed it drops out of FetchTables.
            Assert.Equal("0", Request("CloseTable tableId=3").GetAttribute("responseCode"));
            Assert.False(Table("3").Open);
            Assert.DoesNotContain("3", TableIds(Request("FetchTables waiterId=1")));
        }

        [Fact]
        public void TableReceiptCarriesTheReceiptAndVat()
        {
            XmlElement first = Request("TableReceipt tableId=1");
            Assert.Equal("0", first.GetAttribute("responseCode"));
            Assert.Equal("1", first.GetAttribute("controlBox"));
            Assert.StartsWith("Harbour Bistro restaurant", first.GetAttribute("header"));
            Assert.StartsWith("Receipt footer text", first.GetAttribute("footer"));
            Assert.NotNull(first.SelectSingleNode("table[@tableId='1']"));
            // VAT is listed per rate: for table 1, 4805 at 12 percent and 3200 at 25 percent.
            Assert.Equal("4805", ((XmlElement)first.SelectSingleNode("vat[@percent='12']")).GetAttribute("amount"));
            Assert.Equal("3200", ((XmlElement)first.SelectSingleNode("vat[@percent='25']")).GetAttribute("amount"));

            XmlElement second = Request("TableReceipt tableId=1");
            // Only the difference between two receipt numbers is checked, so the test does not
            // depend on how many receipts were issued before it.
            Assert.Equal(int.Parse(first.GetAttribute("receiptNumber")) + 1, int.Parse(second.GetAttribute("receiptNumber")));
        }

        [Fact]
        public void MicrosModeSendsPreformattedReceipts()
        {
            // With optMicrosMode checked, both receipt requests return ready-made text in
            // receiptContent and leave out the table element.
            OnUi(() => Find<CheckBox>("optMicrosMode").Checked = true);

            XmlElement receipt = Request("TableReceipt tableId=1");
            Assert.Contains("MICROS MODE RECEIPT", receipt.GetAttribute("receiptContent"));
            Assert.Null(receipt.SelectSingleNode("table"));

            XmlElement proForma = Request("ProFormaReceipt tableId=1");
            Assert.Contains("MICROS MODE PROFORMA", proForma.GetAttribute("receiptContent"));
            Assert.Null(proForma.SelectSingleNode("table"));
        }

        [Fact]
        public void ReverseTableRemovesTheMatchingPayment()
        {
            // The reversal below repeats every attribute of this payment.
            Request("UpdateTable tableId=4 waiterId=7 amount=1000 extra=0 paymentType=cash referenceNumber=R7");
            Assert.Single(Table("4").Payments);

            XmlElement response = Request("ReverseTable tableId=4 waiterId=7 amount=1000 extra=0 paymentType=cash referenceNumber=R7");
            // A successful reversal returns the table with the payment gone and also removes it
            // from the stored list.
            Assert.Equal("0", response.GetAttribute("responseCode"));
            Assert.Empty(response.SelectNodes("table/payments/payment"));
            Assert.Empty(Table("4").Payments);

            // Reversing again, with no payment left to match, is refused.
            Assert.Equal("80", Request("ReverseTable tableId=4 waiterId=7 amount=1000 extra=0 paymentType=cash referenceNumber=R7").GetAttribute("responseCode"));

            // One reversal takes back one of several identical payments
            for (int i = 0; i < 3; i++)
            {
                Request("UpdateTable tableId=4 waiterId=7 amount=1000 extra=0 paymentType=cash referenceNumber=R7");
            }
            Request("ReverseTable tableId=4 waiterId=7 amount=1000 extra=0 paymentType=cash referenceNumber=R7");
            Assert.Equal(2, Table("4").Payments.Count);
        }

        [Fact]
        public void ReleaseTableReleasesOnlyTheWaitersOwnLock()
        {
            // Waiter 7 takes table 2 by opening it; a release is then accepted only with the
            // holder's waiterId.
            Request("OpenTable tableId=2 waiterId=7");

            // Another waiter's release gets the same refusal code as an auto-lock refusal and
            // leaves waiter 7's lock in place.
            Assert.Equal("81", Request("ReleaseTable tableId=2 waiterId=8").GetAttribute("responseCode"));
            Assert.Equal("7", Table("2").waiterId);

            Assert.Equal("0", Request("ReleaseTable tableId=2 waiterId=7").GetAttribute("responseCode"));
            Assert.Null(Table("2").waiterId);
        }

        [Fact]
        public void ProFormaReceiptReturnsTheTable()
        {
            // Outside optMicrosMode a pro forma receipt returns the table itself; table 2 has
            // three food lines in the sample data.
            XmlElement response = Request("ProFormaReceipt tableId=2");
            Assert.Equal("0", response.GetAttribute("responseCode"));
            Assert.Equal(3, response.SelectNodes("table[@tableId='2']/order/food").Count);
        }

        [Fact]
        public void FetchDepartmentsListsTheDepartmentsWhileEnabled()
        {
            XmlElement response = Request("FetchDepartments");
            Assert.Equal("0", response.GetAttribute("responseCode"));
            // The base constructor checks optDeptsEnabled, so departments are on here, and the
            // sample data has four of them.
            Assert.Equal(4, response.SelectNodes("departments/department").Count);
            XmlElement restaurant = (XmlElement)response.SelectSingleNode("departments/department[@id='d1']");
            Assert.Equal("Restaurant", restaurant.GetAttribute("label"));
            // Assert.Equal on the two sequences also checks the mode order: table, bar, ticket.
            Assert.Equal(new[] { "table", "bar", "ticket" }, restaurant.SelectNodes("modes/mode/@id").Cast<XmlNode>().Select(a => a.Value));

            // Turning the option off makes the same request an error with no departments element.
            OnUi(() => Find<CheckBox>("optDeptsEnabled").Checked = false);
            XmlElement disabled = Request("FetchDepartments");
            Assert.Equal("80", disabled.GetAttribute("responseCode"));
            Assert.Null(disabled.SelectSingleNode("departments"));
        }

        [Fact]
        public void LoyaltyIsAcknowledged()
        {
            XmlElement response = Request("Loyalty tableId=1 loyaltyCardNumber=6789");
            // The response echoes the request type.
            Assert.Equal("Loyalty", response.GetAttribute("type"));
            Assert.Equal("0", response.GetAttribute("responseCode"));

            // Loyalty is refused for a closed table in the same way OpenTable is, with the same
            // errorString.
            OnUi(() => Table("3").CloseTable());
            XmlElement closed = Request("Loyalty tableId=3 loyaltyCardNumber=6789");
            Assert.Equal("80", closed.GetAttribute("responseCode"));
            Assert.Equal("Table closed", closed.GetAttribute("errorString"));
        }

        [Fact]
        public void TerminalRegistrationIsAcknowledged()
        {
            XmlElement response = Request("TerminalRegistration");
            Assert.Equal("2.0", response.GetAttribute("protocol"));
            Assert.Equal("TerminalRegistration", response.GetAttribute("type"));
            Assert.Equal("0", response.GetAttribute("responseCode"));
        }

        [Fact]
        public void LoginNamesTheWaiter()
        {
            XmlElement response = Request("Login waiterId=7");
            Assert.Equal("0", response.GetAttribute("responseCode"));
            // A successful login carries no errorString at all.
            Assert.False(response.HasAttribute("errorString"));
            XmlElement first = (XmlElement)response.SelectSingleNode("waiter");
            XmlElement second = (XmlElement)Request("Login waiterId=7").SelectSingleNode("waiter");
            Assert.Equal("7", first.GetAttribute("id"));
            // Two logins of the same waiter are expected to give different names, so the name is
            // not fixed by the ID.
            Assert.NotEqual(first.GetAttribute("name"), second.GetAttribute("name"));
        }

        [Fact]
        public void MissingAttributeIsReportedAndNotAnswered()
        {
            // The connection is closed at once, without a reply, while the box is still open
            Task<string> reply = Task.Run(() => Terminal.Exchange(IPAddress.Loopback, Terminal.BuildRequest("OpenTable tableId=1")));
            // Exchange runs on a pool thread because the ECR shows a modal box while handling the
            // request, and the test has to wait for that box here.
            Form box = WaitForDialog();
            // The 5 s wait is shorter than Exchange's 10 s read timeout, so a null reply within it
            // means the ECR closed the connection rather than the timeout expiring.
            Assert.True(reply.Wait(5000), "connection left open");
            Assert.Null(reply.Result);
            // The box's title carries the name of the missing attribute.
            Assert.Equal("waiterId is empty", box.Text);
            CloseDialog(box);
            // The incomplete request did not take table 1 for any waiter.
            Assert.Null(Table("1").waiterId);

            // An unknown request type also has its connection closed without any reply.
            Task<string> unknownType = Task.Run(() => Terminal.Exchange(IPAddress.Loopback, Terminal.BuildRequest("FetchWaiters tableId=1")));
            Assert.True(unknownType.Wait(5000), "connection left open");
            Assert.Null(unknownType.Result);
        }
    }
}

/*
 * Drives the simulator's main window through xUnit facts that share the fixture and helpers of
 * EcrTests. Each test finds controls by name and reads or changes them through OnUi or a form's
 * own Invoke. It then checks the outcome in the window, in the table objects, or in the XML
 * replies returned by Request. When the window reacts later or opens another form, a test polls
 * with WaitFor or takes the form from WaitForDialog or ClickForDialog, and closes it with
 * CloseDialog before going on.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace PayAtTableECR.Tests
{
    public class WindowTests : EcrTests
    {
        public WindowTests(EcrFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public void TableWindowAddsADishAndResetClosesTheTable()
        {
            Table table = Table("7");
            ListBox list = Find<ListBox>("TableList");
            OnUi(() => list.SelectedItem = table);
            Assert.StartsWith("Table 7 is open", OnUi(() => Find<TextBox>("txtTableStatus").Text));

            // OnMouseDoubleClick is protected on Control, so reflection is how the test raises a
            // double-click on the list.
            MethodInfo doubleClick = typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // BeginInvoke returns at once, so the test can go on while the table window is open; a
            // blocking Invoke would not return until the double-click handler finished.
            ecr.BeginInvoke((Action)(() => doubleClick.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) })));
            // The dialog that opens is the selected Table form itself, not a copy.
            Assert.Same(table, WaitForDialog());
            table.Invoke((Action)(() =>
            {
                ((RadioButton)table.Controls.Find("foodRadio3", true).Single()).Checked = true;
                ((NumericUpDown)table.Controls.Find("foodPrice3", true).Single()).Value = 72.5m;
                ((NumericUpDown)table.Controls.Find("foodQuantity", true).Single()).Value = 2;
                ((Button)table.Controls.Find("btnAddFood", true).Single()).PerformClick();
            }));
            // The added dish is expected at the end of FoodOrder.
            Food dish = table.FoodOrder.Last();
            Assert.Equal("Ärtsoppa", dish.Name);
            // Prices are held in hundredths, so the 72.5 entered becomes 7250.
            Assert.Equal(7250, dish.Price);
            Assert.Equal(2m, dish.Quantity);
            // The expected total is the 16500 the test expects on table 7 before the dish, plus 2
            // × 7250 = 14500 for the new one.
            Assert.Equal(16500 + 14500, table.AmountDue());

            table.Invoke((Action)(() => ((Button)table.Controls.Find("btnReset", true).Single()).PerformClick()));
            Assert.False(table.Open);
            Assert.Empty(table.FoodOrder);
            CloseDialog(table);
            // The status box changes only after the dialog closes, so the test polls instead of
            // reading it once.
            WaitFor(() => OnUi(() => Find<TextBox>("txtTableStatus").Text).StartsWith("Table 7 is closed"));
        }

        [Fact]
        public void AutoPopulateRefillsTheTables()
        {
            // Closing table 3 and paying on table 8 give auto-populate something to undo on both
            // tables.
            Request("CloseTable tableId=3");
            Request("UpdateTable tableId=8 waiterId=7 amount=100 extra=0 paymentType=cash");
            Assert.False(Table("3").Open);

            Click("btnAutoPopulate");
            Assert.True(Table("3").Open);
            Assert.Equal("AutoBurger", Table("3").FoodOrder.Single().Name);
            Assert.Empty(Table("8").Payments);
            // Table 8 ends with two dishes and no payments.
            Assert.Equal(2, Table("8").FoodOrder.Count);
        }

        [Fact]
        public void ErrorResponseOverridesTheReply()
        {
            OnUi(() =>
            {
                Find<CheckBox>("optOverrideResponseCode").Checked = true;
                Find<TextBox>("txtErrorText").Text = "Terminal test error";
            });
            XmlElement response = Request("OpenTable tableId=1 waiterId=7");
            // With the override checked the reply carries code 80 and the typed error text, yet
            // still includes its table element.
            Assert.Equal("80", response.GetAttribute("responseCode"));
            Assert.Equal("Terminal test error", response.GetAttribute("errorString"));
            Assert.NotNull(response.SelectSingleNode("table"));
        }

        [Fact]
        public void EmptyReplyLeavesOutTheElements()
        {
            // The empty-reply option stays disabled until the override is checked.
            Assert.False(OnUi(() => Find<CheckBox>("optEmptyResponse").Enabled));
            OnUi(() =>
            {
                Find<CheckBox>("optOverrideResponseCode").Checked = true;
                Find<CheckBox>("optEmptyResponse").Checked = true;
            });
            XmlElement response = Request("TableReceipt tableId=1");
            Assert.Equal("80", response.GetAttribute("responseCode"));
            Assert.False(response.HasAttribute("receiptNumber"));
            // The reply keeps only its response code, with neither attributes such as
            // receiptNumber nor child elements.
            Assert.False(response.HasChildNodes);
        }

        [Fact]
        public async Task PauseHoldsMessagesUntilItsBoxCloses()
        {
            Form box = ClickForDialog("btnPause");
            Task<XmlElement> reply = Task.Run(() => Request("TerminalRegistration"));
            // The request runs on the thread pool, so the test can check that no reply arrives
            // within one second while the pause box is open.
            Assert.NotSame(reply, await Task.WhenAny(reply, Task.Delay(1000)));

            CloseDialog(box);
            // Closing the box lets the held request through with code 0.
            Assert.Equal("0", (await reply).GetAttribute("responseCode"));
        }

        [Fact]
        public void StopCommsClosesThePortAndStartCommsOpensIt()
        {
            Click("btnToggleComms");
            Assert.Equal("Start comms", OnUi(() => Find<Button>("btnToggleComms").Text));
            WaitFor(() => !Listening());

            Click("btnToggleComms");
            Assert.Equal("Stop comms", OnUi(() => Find<Button>("btnToggleComms").Text));
            // The window title names the address and port it listens on.
            Assert.Equal("Listening on 127.0.0.1:45017", OnUi(() => ecr.Text));
            WaitFor(Listening);

            // A listener that was stopped listens again when started
            SocketListener().Stop();
            WaitFor(() => !Listening());
            SocketListener().StartSocketListener();
            WaitFor(Listening);

            // A port held by another program is reported, and Stop/Start comms listens again once it is free
            Click("btnToggleComms");
            // Another listener on the same port keeps the window from binding when comms are
            // started.
            TcpListener other = new TcpListener(IPAddress.Any, Terminal.Port);
            StartWhenFree(other);
            // Starting comms while the port is taken opens an error box instead of listening.
            Form box = ClickForDialog("btnToggleComms");
            Assert.Equal("Cannot listen on port 45017", box.Text);
            CloseDialog(box);
            other.Stop();
            // Once the other listener stops, comms can be restarted so later tests find the port
            // open.
            RestartComms();
        }

        [Fact]
        public void ExportWritesEveryMessage()
        {
            // The login puts a known request and its reply into the message log.
            Request("Login waiterId=42");
            // A fresh file name per run keeps runs from reading each other's output.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Form dialog = ClickForDialog("btnExport");
            dialog.Invoke((Action)(() =>
            {
                // The save dialog's file box shows "pat_messages.txt" by default and is replaced
                // with the temporary path.
                dialog.Controls.OfType<ComboBox>().Single(c => c.Text == "pat_messages.txt").Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }));
            WaitFor(() => File.Exists(path) && new FileInfo(path).Length > 0);
            // The file can grow after it first appears, so the test waits until the reply's waiter
            // element is written.
            WaitFor(() => File.ReadAllText(path).Contains("<waiter id=\"42\""));

            string text = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("waiterId=\"42\"", text);
            // RX and TX mark messages received and sent, so both directions must be in the export.
            Assert.Contains("RX ", text);
            Assert.Contains("TX ", text);
        }

        [Fact]
        public void DepartmentPresetsFillTheTree()
        {
            TreeView tree = Find<TreeView>("treeDepartments");
            Click("btnDeptPresetB");
            Assert.Equal(4, OnUi(() => tree.Nodes.Count));
            Assert.Equal(4, OnUi(() => tree.Nodes[1].Nodes.Count));
            // Preset B gives four top-level departments, and the second holds four
            // sub-departments.
            Assert.Equal("Outside seating (out)", OnUi(() => tree.Nodes[1].Text));

            Click("btnDeptPresetC");
            Assert.Equal(new[] { "Restaurant (d1)" }, OnUi(() => tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
            // The FetchDepartments reply lists the same single department the tree shows.
            Assert.Single(Request("FetchDepartments").SelectNodes("departments/department"));

            Click("btnDeptPresetD");
            Assert.Equal(0, OnUi(() => tree.Nodes.Count));
            Assert.Empty(Request("FetchDepartments").SelectNodes("departments/department"));

            Click("btnDeptPresetA");
            Assert.Equal(4, OnUi(() => tree.Nodes.Count));

            OnUi(() => Find<CheckBox>("optDeptsEnabled").Checked = false);
            // Clearing the departments option disables the tree.
            Assert.False(OnUi(() => tree.Enabled));
        }

        [Fact]
        public void LastMessageShowsTheLastRequest()
        {
            Request("Login waiterId=31");
            // The last-message box updates after the reply, so the test polls for the login's
            // waiter id.
            WaitFor(() => OnUi(() => Find<TextBox>("txtLastMessage").Text).Contains("waiterId=\"31\""));
            Assert.Contains("type=\"Login\"", OnUi(() => Find<TextBox>("txtLastMessage").Text));
        }
    }
}

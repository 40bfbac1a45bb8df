using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PayAtTableECR.Tests
{
    /// <summary>
    /// One ECR window for all tests, started as Program.Main starts it.
    /// </summary>
    public class EcrFixture : IDisposable
    {
        public readonly ECR Ecr;

        public EcrFixture()
        {
            // Mono's settings provider reads no config file inside the test host: point the probe at this machine as App.config does
            var settings = (ApplicationSettingsBase)typeof(ECR).Assembly.GetType("PayAtTableECR.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["ProbeAddress"] = "127.0.0.1";

            // Runs the program's entry point on an STA thread, which WinForms needs; background so
            // it does not keep the test process alive.
            Thread ui = new Thread(() => typeof(ECR).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Invoke needs the window handle, so nothing touches the window before it exists.
            EcrTests.WaitFor(() => ECR.inst != null && ECR.inst.IsHandleCreated);
            Ecr = ECR.inst;
            // The listener comes up after the window; tests begin only once a request on port
            // 45017 gets a reply.
            EcrTests.WaitFor(EcrTests.Listening);
        }

        public void Dispose()
        {
            // Close must run on the UI thread.
            Ecr.Invoke((Action)Ecr.Close);
        }
    }

    /// <summary>
    /// Every test class in this collection shares the one fixture, so tests run one after another
    /// on the same window and port.
    /// </summary>
    [CollectionDefinition("ECR")]
    public class EcrCollection : ICollectionFixture<EcrFixture>
    {
    }

    [Collection("ECR")]
    public abstract class EcrTests
    {
        protected readonly ECR ecr;

        protected EcrTests(EcrFixture fixture)
        {
            ecr = fixture.Ecr;
            // Each test starts from the sample tables and the window's default options
            OnUi(() =>
            {
                foreach (string option in new[] { "optOverrideResponseCode", "optEmptyResponse", "optAutoLock", "optMicrosMode" })
                {
                    Find<CheckBox>(option).Checked = false;
                }
                Find<CheckBox>("optDeptsEnabled").Checked = true;
                Find<Button>("btnAutoPopulate").PerformClick();
            });
        }

        /// <summary>
        /// Polls every 50 ms and fails after 200 tries, about 10 seconds plus the time the
        /// condition itself takes; Listening alone can block up to 10 s per try.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < 200, "timed out");
                Thread.Sleep(50);
            }
        }

        public static bool Listening()
        {
            try
            {
                // Null when the ECR accepts but sends no reply within 10 s; SocketException when
                // nothing accepts the connection.
                return Terminal.Exchange(IPAddress.Loopback, Terminal.BuildRequest("TerminalRegistration")) != null;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts a listener on the ECR's port as soon as the ECR has let the port go.
        /// </summary>
        public static void StartWhenFree(TcpListener listener)
        {
            WaitFor(() =>
            {
                try
                {
                    // Start throws SocketException while the port is still bound, so this retries
                    // until it is free or WaitFor times out.
                    listener.Start();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        /// <summary>
        /// Sends one request as the terminal does and returns the reply's response element.
        /// </summary>
        protected static XmlElement Request(string line)
        {
            string reply = Terminal.Exchange(IPAddress.Loopback, Terminal.BuildRequest(line));
            Assert.NotNull(reply);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(reply);
            // Null when the reply has no /rtmp/response.
            return (XmlElement)doc.SelectSingleNode("/rtmp/response");
        }

        protected T Find<T>(string name) where T : Control
        {
            // Single fails unless exactly one control in the window has this name.
            return (T)ecr.Controls.Find(name, true).Single();
        }

        protected void OnUi(Action action)
        {
            ecr.Invoke(action);
        }

        protected T OnUi<T>(Func<T> func)
        {
            return (T)ecr.Invoke(func);
        }

        protected void Click(string button)
        {
            OnUi(() => Find<Button>(button).PerformClick());
        }

        /// <summary>
        /// Stops and starts comms as a user does, and waits until the ECR listens again.
        /// </summary>
        protected void RestartComms()
        {
            Click("btnToggleComms");
            Click("btnToggleComms");
            WaitFor(Listening);
        }

        /// <summary>
        /// Clicks a button that opens a modal dialog and returns the dialog.
        /// </summary>
        protected Form ClickForDialog(string button)
        {
            // BeginInvoke because the click shows a modal dialog and does not return until it
            // closes; Invoke would block this thread.
            ecr.BeginInvoke((Action)(() => Find<Button>(button).PerformClick()));
            return WaitForDialog();
        }

        protected Form WaitForDialog()
        {
            Form dialog = null;
            WaitFor(() =>
            {
                try
                {
                    // OpenForms is read off the UI thread and may change meanwhile; a failed
                    // enumeration is retried on the next poll.
                    dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != ecr && f.Visible);
                }
                catch (InvalidOperationException)
                {
                }
                return dialog != null;
            });
            return dialog;
        }

        protected static void CloseDialog(Form dialog)
        {
            dialog.Invoke((Action)dialog.Close);
        }

        protected Table Table(string tableId)
        {
            return OnUi(() => Find<ListBox>("TableList").Items.Cast<Table>().Single(t => t.TableId == tableId));
        }

        protected Listener SocketListener()
        {
            // Reads the private socketListener field so tests can stop the listener without going
            // through the comms button.
            return (Listener)typeof(ECR).GetField("socketListener", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ecr);
        }
    }
}

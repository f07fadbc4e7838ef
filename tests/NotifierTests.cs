/*
 * xUnit tests that drive Notifier and Options against the test server over real HTTP and websocket
 * connections. ServerFixture builds and starts that server once for the class and waits until it
 * answers. Each test writes QueueList.txt, builds a Notifier through Program.CreateNotifier, then
 * runs the message loop with Pump while posts to the server trigger alerts. Private state is read
 * by reflection through Field, and a popup is detected by polling the toast's visibility and label
 * text. Parallel runs are off because all tests share one server, one settings object and one
 * QueueList.txt.
 */
using GalsaRel.Utils;
using LobbyCentral.Desktop_Alert.classes;
using LobbyCentral.Desktop_Alert.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LobbyCentral.Desktop_Alert.Tests
{
    /// <summary>
    /// Builds and starts the server stand-in (stubs/Server) for the tests, keeps what it prints,
    /// and puts back the user's QueueList.txt afterwards.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        /// <summary>
        /// The same file Options and the Notifier read, so a test steers them by writing it.
        /// </summary>
        public static readonly string QueueList = Common.GetUserPersonalFolder() + "/QueueList.txt";
        readonly List<string> output = new List<string>();
        readonly string savedQueueList;
        readonly Process server;

        public ServerFixture()
        {
            Directory.CreateDirectory(Common.GetUserPersonalFolder());
            // Kept so Dispose can restore the user's own queue list, or delete the file if there
            // was none.
            savedQueueList = File.Exists(QueueList) ? File.ReadAllText(QueueList) : null;
            string project = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Server"));
            // Blocks until the build ends; a failed build shows up only later, when the wait loop
            // below runs out.
            Process.Start(new ProcessStartInfo("dotnet", "build \"" + project + "\"") { UseShellExecute = false }).WaitForExit();
            // Listens on the apiUrl setting, so the program's HTTP calls, and by the default
            // settings its websocket on the same port, reach this process.
            server = Process.Start(new ProcessStartInfo("dotnet", "Server.dll --urls " + Settings.Default.apiUrl)
            {
                WorkingDirectory = project + "/bin/Debug/net10.0",
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Every stdout line is kept; tests check the subscribe and unsubscribe messages the
            // server prints this way.
            server.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            server.BeginOutputReadLine();
            // Retries every 500 ms; once i reaches 120 the filter is false and the WebException
            // escapes, about a minute after the start.
            for (int i = 0; ; i++)
            {
                try
                {
                    new WebClient().DownloadString(Settings.Default.apiUrl + "queues");
                    return;
                }
                catch (WebException) when (i < 120)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public bool Printed(string line)
        {
            lock (output) return output.Contains(line);
        }

        public void Post(string path, string json)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.UploadString(Settings.Default.apiUrl + path, json);
            }
        }

        public void Dispose()
        {
            server.Kill();
            if (savedQueueList != null)
                File.WriteAllText(QueueList, savedQueueList);
            else
                File.Delete(QueueList);
        }
    }

    /// <summary>
    /// Server data (stubs/Server/data.json): Main Lobby (location 1) has queues 1 and 2, East
    /// (location 2) queues 3, 4 and 5. Pending (Status 0): queue 1: 2, 2: 1, 3: 1, 4: 0, 5: 1.
    /// Only the tests that post to a queue change its count; no two post to the same queue.
    /// </summary>
    public class NotifierTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture server;
        /// <summary>
        /// Every form a test opens, disposed after that test so no window outlives it.
        /// </summary>
        readonly List<Form> forms = new List<Form>();

        public NotifierTests(ServerFixture server)
        {
            this.server = server;
        }

        public void Dispose()
        {
            forms.ForEach(f => f.Dispose());
        }

        /// <summary>
        /// Writes QueueList.txt (unless null) and shows the Notifier as Program sets it up.
        /// </summary>
        Notifier Start(string queues, bool hidden = false, bool appointments = true)
        {
            // A null argument leaves the file as it is, for a test that wrote it some other way.
            if (queues != null)
                File.WriteAllText(ServerFixture.QueueList, queues);
            // Settings.Default is shared, so each start sets both flags instead of keeping an
            // earlier test's values.
            Settings.Default.startHidden = hidden;
            Settings.Default.notifyAppointments = appointments;
            Notifier notifier = Program.CreateNotifier();
            forms.Add(notifier);
            notifier.Show();
            return notifier;
        }

        T Show<T>(T form) where T : Form
        {
            forms.Add(form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the message loop so form events and timer ticks are handled while waiting; returns
        /// whether done held within the limit, checking once more at the end.
        /// </summary>
        static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        static T Field<T>(object o, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared in a base class; a name found nowhere ends in a
            // NullReferenceException once BaseType is null.
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(o);
            }
        }

        static string Counter(Notifier n) => n.Controls["counter"].Text;

        /// <summary>
        /// The toast is a private field of BaseForm, which Field reaches through its walk up the
        /// base types.
        /// </summary>
        static NotificationWindow Toast(Notifier n) => Field<NotificationWindow>(n, "toast");

        /// <summary>
        /// Waits up to 5 seconds for the toast to show exactly this text.
        /// </summary>
        static bool Pops(Notifier n, string text) => Pump(() => Toast(n).Visible && Toast(n).Controls["message"].Text == text);

        /// <summary>
        /// Waits only 1.5 seconds, so false means nothing showed in that time.
        /// </summary>
        static bool PopsAnything(Notifier n) => Pump(() => Toast(n).Visible, 1500);

        void Appointment(int userID, int notifyType, string name)
        {
            // Posts to location 2, East; the doubled braces are format escapes for literal braces.
            server.Post("appointments", string.Format("{{\"LocationID\":2,\"UserID\":{0},\"NotifyType\":{1},\"CustomerName\":\"{2}\"}}", userID, notifyType, name));
        }

        [Fact]
        public void StartHiddenHidesTheSummaryWindowAfterLoad()
        {
            // Queue 1 has two pending requests, so the counter reads +2 even though the window
            // hides.
            Notifier n = Start("Main Lobby|1|Front Desk|1", hidden: true);
            Assert.True(Pump(() => !n.Visible));
            Assert.Equal("+2", Counter(n));
        }

        [Fact]
        public void LoadCountsOnlyPendingRequestsOfTheMonitoredQueues()
        {
            // Queue 1's entry names its location; queue 3's location is asked from the server.
            Notifier n = Start("Main Lobby|1|Front Desk|1,East|3");
            // Queue 1's two pending requests plus queue 3's one give +3.
            Assert.Equal("+3", Counter(n));
            Assert.Equal("3 requests are pending.", Field<NotifyIcon>(n, "notifyIcon").Text);
            Assert.Equal(new[] { "1", "2" }, Field<List<string>>(n, "queueLocations"));
        }

        [Fact]
        public void ANonNumericQueueIDMakesTheQueueLoadThrow()
        {
            File.WriteAllText(ServerFixture.QueueList, "Main Lobby|1|Front Desk|1,East|three");
            Notifier n = Program.CreateNotifier();
            forms.Add(n);
            MethodInfo load = typeof(Notifier).GetMethod("LoadQueuesToMonitor", BindingFlags.NonPublic | BindingFlags.Instance);
            // Reflection wraps whatever the method throws, so the test unwraps InnerException,
            // whose message names the method.
            Exception ex = Assert.Throws<TargetInvocationException>(() => load.Invoke(n, null)).InnerException;
            Assert.Contains("LoadQueuesToMonitor", ex.Message);
        }

        [Fact]
        public void RefreshShowsTheNewCountAndNeverPops()
        {
            // Location 0 is not subscribed, so no alert tells of the new request: only Refresh.
            Notifier n = Start("Main Lobby|2|Billing|0");
            Assert.Equal("+1", Counter(n));
            // One more request in queue 2, so after the refresh the count is 2.
            server.Post("requests", "{\"QueueID\":2,\"Status\":0}");
            n.ContextMenuStrip.Items["mnuRefresh"].PerformClick();
            Assert.Equal("+2", Counter(n));
            Assert.Equal("2 requests are pending.", Field<NotifyIcon>(n, "notifyIcon").Text);
            Assert.False(PopsAnything(n));
        }

        [Fact]
        public void ARequestInAMonitoredQueuePopsTheNewTotal()
        {
            Notifier n = Start("East|4|Pharmacy|2");
            // Queue 5 shares the location but is not monitored.
            server.Post("requests", "{\"QueueID\":5,\"Status\":0}");
            // The server still alerts location 2's subscribers, but the Notifier neither pops nor
            // counts a request in an unmonitored queue.
            Assert.False(PopsAnything(n));
            Assert.Equal("+0", Counter(n));

            server.Post("requests", "{\"QueueID\":4,\"Status\":0}");
            // One request gets singular wording; larger totals show the number.
            Assert.True(Pops(n, "One request is pending."));
            Assert.Equal("+1", Counter(n));
            server.Post("requests", "{\"QueueID\":4,\"Status\":0}");
            Assert.True(Pops(n, "2 requests are pending."));
        }

        [Fact]
        public void ASignInForThisUserPopsItsLineInTheColourOfItsType()
        {
            Notifier n = Start("East|3|Reception|2");
            // The server sends by location, so another user's sign-in reaches this socket too, but
            // it must not pop.
            Appointment(Program.UserID + 1, 2, "Someone Else");
            Assert.False(PopsAnything(n));

            Appointment(Program.UserID, 2, "Ann Lee");
            // Type 2 is an appointment in the alert contract; the double space is part of the
            // expected text.
            Assert.True(Pops(n, "Your appointment has signed in:  Ann Lee"));
            Color appointment = Toast(n).BackColor;
            Appointment(Program.UserID, 1, "Bob Ray");
            Assert.True(Pops(n, "Your visitor has signed in:  Bob Ray"));
            // Each window type has its own colour.
            Assert.NotEqual(appointment, Toast(n).BackColor);
        }

        [Fact]
        public void NoSignInPopsWithNotifyAppointmentsOff()
        {
            Notifier n = Start("East|3|Reception|2", appointments: false);
            Appointment(Program.UserID, 2, "Ann Lee");
            // With the setting off, even this user's appointment stays silent.
            Assert.False(PopsAnything(n));
        }

        [Fact]
        public void ExitUnsubscribesFromEveryLocationThenCloses()
        {
            Notifier n = Start("Main Lobby|1|Front Desk|1,East|3|Reception|2");
            // The Notifier is disposed at once, but the unsubscribe lines are waited for, since
            // the server prints them only when they arrive.
            n.ContextMenuStrip.Items["mnuExit"].PerformClick();
            Assert.True(n.IsDisposed);
            Assert.True(Pump(() => server.Printed("unsubscribe:1") && server.Printed("unsubscribe:2")));
        }

        [Fact]
        public void TheQueuesTickedInOptionsAreTheOnesTheNotifierLoads()
        {
            // With no saved file, no queue is ticked at first.
            File.Delete(ServerFixture.QueueList);
            Options options = Show(new Options());
            CheckedListBox list = (CheckedListBox)options.Controls["lstQueues"];
            // Items follow the server's queue order, so items 1 and 2 are queues 2 and 3, at
            // locations 1 and 2.
            list.SetItemChecked(1, true);
            list.SetItemChecked(2, true);
            ((Button)options.Controls["btnOK"]).PerformClick();
            Assert.Equal(DialogResult.OK, options.DialogResult);

            Notifier n = Start(null);
            Assert.Equal(new[] { 2, 3 }, Field<List<QueueObject>>(n, "queueList").Select(q => q.ID));
            Assert.Equal(new[] { "1", "2" }, Field<List<string>>(n, "queueLocations"));

            CheckedListBox again = (CheckedListBox)Show(new Options()).Controls["lstQueues"];
            // A new Options dialog ticks the same items again from the saved file.
            Assert.Equal(new[] { 1, 2 }, again.CheckedIndices.Cast<int>());
        }
    }
}

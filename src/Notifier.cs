/*
 * Tracks pending request counts for the queues listed in the user's QueueList.txt and shows them
 * in a small window and a tray icon. On load it parses that file into queue IDs and distinct
 * location IDs, starts monitoring those locations, and fetches pending requests to fill each
 * queue's count. Each incoming message is deserialized into an alert. A queue alert for a
 * monitored queue recounts that queue and, when the total has risen, shows a toast and plays a
 * sound, while appointment alerts for the current user get their own toast. Counts change only
 * under countLock, and display updates are sent to the UI thread with BeginInvoke when called from
 * another thread.
 */
using GalsaRel.LobbyManagerLite.AppServer.Remoting.DataStruct;
using LobbyCentral.AlertContract;
using log4net;
using LobbyCentral.Desktop_Alert;
using GalsaRel.Utils;
using GalsaRel.LobbyCentral.AppServer.Remoting.DataStruct;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using LobbyCentral.Desktop_Alert.classes;

namespace LobbyCentral.Desktop_Alert
{
    public partial class Notifier : BaseForm
    {
        public bool isTerminated = false;
        /// <summary>
        /// Read by Load and the menu handlers; when true at load, the window is hidden once loading
        /// finishes.
        /// </summary>
        public bool isHidden = false;
        /// <summary>
        /// Appointment alerts are acted on only while this is true.
        /// </summary>
        public bool notifyAppointments = false;
        bool terminateProgram = false;    
        
        /// <summary>
        /// One entry per queue ID read from the file, holding that queue's pending count; rebuilt
        /// by LoadQueuesToMonitor. Find returns the first match, so a duplicated ID only ever gets
        /// counts on its first entry.
        /// </summary>
        List<QueueObject> queueList;
        List<string> locationNames;
        /// <summary>
        /// Distinct positive location IDs, handed to BeginMonitoring.
        /// </summary>
        List<int> locationIDS;
        /// <summary>
        /// Sum of all queue counts, recomputed by LoadQueueCounts.
        /// </summary>
        int totalPending;
        /// <summary>
        /// Total taken just before a recount in PopUpToast, so a rise can be detected.
        /// </summary>
        int lastCount = 0;
        // Alerts on the websocket thread and Load or Refresh on the UI thread change the counts
        // under this lock, one at a time.
        readonly object countLock = new object();

        /// <summary>
        /// Sound path taken from the media setting at load and played with each toast.
        /// </summary>
        string soundFile = "";
        public Notifier() : base()
        {
            InitializeComponent();
        }

        private void Notifier_Load(object sender, EventArgs e)
        {
            try
            {
                notifyIcon.ShowBalloonTip(500, "LobbyCentral Monitor", "Monitoring queue updates", ToolTipIcon.Info);

                if (!isHidden)
                {
                    mnuSummary.Text = "Hide Summary Window";
                }
                else
                {
                    mnuSummary.Text = "Show Summary Window";
                    // Hide is queued with BeginInvoke so it runs after the load and show sequence
                    // has finished instead of being undone by it.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        this.Hide();
                    }));
                }

                this.ConfigureToast();
                totalPending = 0;

                soundFile = Properties.Settings.Default.media;

                // Monitoring and counting start only when at least one queue was read; otherwise
                // the user is offered the Options dialog.
                if (LoadQueuesToMonitor())
                {
                    BeginMonitoring(locationIDS);
                    // Queue ID 0 recounts every queue.
                    lock (countLock) LoadQueueCounts(0);
                    UpdateNotifyIcon();
                }
                else
                {
                    DialogResult x = MessageBox.Show("Monitoring preferences are not configured.  Would you like to go to Options to configure your monitoring preferences?", "No Queues Selected", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (x == DialogResult.Yes)
                        ShowOptionsMenu();
                }

            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }

        }


        /// <summary>
        /// Reads the first line of QueueList.txt as comma-separated entries of pipe-separated
        /// fields: field 0 is a location name, field 1 a queue ID, and, when there are exactly four
        /// fields, field 3 is the location ID. For example "Main|12|x|3" adds queue 12, location
        /// name Main and location 3, while "Main|12" looks up the location of queue 12 through the
        /// service. Returns true only when at least one queue was added.
        /// </summary>
        private bool LoadQueuesToMonitor()
        {
            try
            {
                bool result = false;

                queueList = new List<QueueObject>();
                locationNames = new List<string>();
                locationIDS = new List<int>();

                log.Debug(string.Format("Loading user's queue list from location {0}", Common.GetUserPersonalFolder()));

                // With no file the folder is created and false is returned, so Load prompts for
                // options.
                if (!File.Exists(Common.GetUserPersonalFolder() + "\\QueueList.txt"))
                {
                    Directory.CreateDirectory(Common.GetUserPersonalFolder());
                }
                else
                {
                    string[] s = System.IO.File.ReadAllLines(Common.GetUserPersonalFolder() + "\\QueueList.txt");
                    if (s.Length > 0)
                    {
                        // Only the first line of the file is used.
                        string[] queues = s[0].Split(',');
                        foreach (var q in queues)
                        {
                            string[] split = q.Split('|');
                            // Entries with fewer than two fields are skipped; a non-numeric ID
                            // makes Convert.ToInt32 throw, which fails the whole load.
                            if (split.Length > 1)
                            {
                                queueList.Add(new QueueObject(Convert.ToInt32(split[1]), 0));
                                log.Debug(string.Format("Adding queue ID {0}", split[1]));

                                if (!locationNames.Contains(split[0]))
                                {
                                    locationNames.Add(split[0]);
                                    log.DebugFormat("Adding location name {0}", split[0]);

                                }

                                int locationID = 0;
                                if (split.Length == 4)
                                    locationID = Convert.ToInt32(split[3]);
                                else
                                    locationID = GetLocationID(Convert.ToInt32(split[1]));

                                // A location ID of 0 is not monitored, though its queue is still
                                // counted.
                                if (locationID > 0)
                                {
                                    if (!locationIDS.Contains(locationID))
                                    {
                                        locationIDS.Add(locationID);
                                        log.DebugFormat("Adding locationID {0}", locationID);
                                    }
                                }
                            }
                        }
                    }
                    if (queueList.Count > 0)
                        result = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Failures are rethrown as a plain Exception whose message carries the type,
                // method name, original message and stack trace.
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Retrieves the location ID for the specific queue.
        /// </summary>
        /// <param name="queueID"></param>
        /// <returns></returns>
        private int GetLocationID(int queueID)
        {
            try
            {
                int locationID = 0;
                JSONHelper helper = new JSONHelper();
                // When the service returns no queue, the location ID stays 0.
                LMQueueDS queue = helper.GetQueue(queueID);
                if (queue != null)
                {
                    locationID = queue.LocationID;
                }
                return locationID;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}: {2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Loads count of request pending.  if queueID is 0, then it loads totals for all queues.
        /// </summary>
        /// <param name="queueID">Queue ID of the queue to refresh counts on</param>
        private void LoadQueueCounts(int queueID)
        {
            try
            {
                JSONHelper helper = new JSONHelper();
                List<MobileRequestDS> mrList = helper.GetPendingRequests(0, queueID);

                //reset all counts back to 0
                if (queueID == 0)
                {
                    // Only the queues being refreshed are zeroed, so a single-queue refresh keeps
                    // the other queues' counts.
                    foreach (QueueObject q in queueList)
                    {
                        q.Count = 0;
                    }
                }
                else
                {
                    QueueObject q = queueList.Find(x => x.ID == queueID);
                    if (q != null)
                    {
                        q.Count = 0;
                    }
                }

                // Only requests with status 0 whose queue is in queueList are counted. For
                // example, three requests for queue 12 with statuses 0, 0 and 1 give queue 12 a
                // count of 2.
                foreach (MobileRequestDS mr in mrList)
                {
                    QueueObject q = queueList.Find(x => x.ID == mr.QueueID);
                    if (q != null)
                    {
                        if (mr.Status == 0)
                        {
                            q.Count += 1;
                            q.LastUpdate = DateTime.Now;
                        }
                    }
                }

                // The total is summed over every queue, so a single-queue refresh still yields the
                // full total.
                totalPending = 0;
                foreach (QueueObject q in queueList)
                {
                    totalPending += q.Count;
                }

                // This runs on the message thread when reached through PopUpToast, so the label
                // update is queued to the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new UpdateStatus(UpdateDisplayCounter), new object[] { totalPending });
                }
                else
                {
                    UpdateDisplayCounter(totalPending);
                }

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }

        }

        /// <summary>
        /// Updates the counter on the main window to the accurate count
        /// </summary>
        /// <param name="count"></param>
        private void UpdateDisplayCounter(int count)
        {
            try
            {
                // A count of 3 shows "+3". Any positive count starts the timer that blinks the
                // picture, and zero stops it and hides the picture.
                counter.Text = "+" + count.ToString();
                //if count is more than 0, start flashing the counter icon.
                if (count > 0)
                {
                    flashPictureTimer.Enabled = true;
                    classicImage.Visible = true;
                }
                else
                {
                    flashPictureTimer.Enabled = false;
                    classicImage.Visible = false;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }

        }

        /// <summary>
        /// Recounts the alerted queue and alerts the user only when the total has grown. For
        /// example, a total going from 2 to 3 shows "3 requests are pending." and plays the sound,
        /// while 3 to 2 only updates the counts and tooltip. Callers hold countLock so lastCount
        /// and totalPending stay consistent.
        /// </summary>
        protected void PopUpToast(int queueID, int locationID)
        {
            try
            {
                lastCount = totalPending;
                LoadQueueCounts(queueID);
                UpdateNotifyIcon();

                if (totalPending > lastCount)
                {
                    string message = totalPending > 1 ? totalPending.ToString() + " requests are pending." : "One request is pending.";
                    if (InvokeRequired)
                    {
                        // The three numbers fill the delayShowing, delayStaying and delayHiding
                        // arguments of ShowToast.
                        this.BeginInvoke(new ShowToast(ShowMesssagePopup), new object[] { "", message, 500, 3500, 500, NotificationWindowType.NORMAL });
                        this.BeginInvoke(new PlaySoundDelegate(PlaySound), new object[] { soundFile });
                    }
                    else
                    {
                        ShowMesssagePopup("", message, 500, 3500, 500, NotificationWindowType.NORMAL);
                        PlaySound(soundFile);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// These delegate types give BeginInvoke typed targets for the toast, sound and counter
        /// calls.
        /// </summary>
        private delegate void ShowToast(string title, string content, int delayShowing, int delayStaying, int delayHiding, NotificationWindowType notifyType);
        private delegate void PlaySoundDelegate(string soundFile);
        private delegate void UpdateStatus(int count);

        private void Notifier_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hides the tray icon as the form closes.
            notifyIcon.Visible = false;

        }

        private void UpdateNotifyIcon()
        {
            try
            {
                // Tooltip text follows the total: 1 gives "1 request is pending.", 4 gives "4
                // requests are pending.".
                if (totalPending > 0)
                {
                    string message = totalPending > 1 ? " requests are pending." : " request is pending.";
                    notifyIcon.Text = totalPending.ToString() + message;
                }
                else
                {
                    notifyIcon.Text = "There are no pending requests.";
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }
        }

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowOptionsMenu();
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }

        }

        /// <summary>
        /// Toggles the window and isHidden together; on hiding, a balloon tip shows that monitoring
        /// continues.
        /// </summary>
        private void mnuSummary_Click(object sender, EventArgs e)
        {
            try
            {
                if (isHidden)
                {
                    this.Show();
                    isHidden = false;
                }
                else
                {
                    this.Hide();
                    isHidden = true;
                    notifyIcon.ShowBalloonTip(500, "LobbyCentral Monitor", "LobbyCentral is monitoring queue updates", ToolTipIcon.Info);
                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }

        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Each location in queueLocations is unsubscribed before the form closes.
                terminateProgram = true;
                if (this.queueLocations != null)
                {
                    foreach (string l in this.queueLocations)
                    {
                        UnsubscribeFromLocation(l);
                    }
                }
                Close();
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }

        }

        /// <summary>
        /// The item text is set from isHidden each time the menu opens, because double-clicking the
        /// icon can also change it.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!isHidden)
            {
                mnuSummary.Text = "Hide Summary Window";
            }
            else
            {
                mnuSummary.Text = "Show Summary Window";
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking always shows the window and clears isHidden.
                isHidden = false;
                this.Show();
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }

        private void flashPictureTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick flips the picture's visibility, producing the blink.
                if (classicImage.Visible)
                {
                    classicImage.Visible = false;
                }
                else
                {
                    classicImage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Recounts all queues under the lock, the same as the initial load.
                lock (countLock)
                {
                    totalPending = 0;
                    LoadQueueCounts(0);
                    UpdateNotifyIcon();
                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }


        }

        /// <summary>
        /// Deserializes the JSON message as a QueueAlert. A positive QueueID that matches a
        /// monitored queue triggers a recount and possible toast, and alerts for other queues are
        /// dropped. QueueID -850 with notifyAppointments set is reread as an AppointmentAlert;
        /// NotifyType 2 maps to APPOINTMENT and any other value to VISITOR. Failures are wrapped
        /// and rethrown to the caller.
        /// </summary>
        protected override void ProcessIncomingWSMessage(string data)
        {
            try
            {   
                var js = new JavaScriptSerializer();
                QueueAlert alert = js.Deserialize<QueueAlert>(data);

                if (alert != null)
                {
                    if (alert.QueueID > 0)
                    {
                        QueueObject q= queueList.Find(x => x.ID == alert.QueueID);
                        if(q != null) {
                            lock (countLock) PopUpToast(alert.QueueID, alert.LocationID);
                        }
                    }
                    else if (alert.QueueID == -850 && notifyAppointments)
                    {
                        AppointmentAlert appointmentAlert = js.Deserialize<AppointmentAlert>(data);
                        if (appointmentAlert.NotifyType == 2)
                        {
                            callBack_AppointmentNotification(appointmentAlert.LocationID, appointmentAlert.UserID, appointmentAlert.RequestID, appointmentAlert.CustomerName, GalsaRel.LobbyCentral.NotifyType.APPOINTMENT);
                        }
                        else
                        {
                            callBack_AppointmentNotification(appointmentAlert.LocationID, appointmentAlert.UserID, appointmentAlert.RequestID, appointmentAlert.CustomerName, GalsaRel.LobbyCentral.NotifyType.VISITOR);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}:{2} {3}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Alerts only when the alert's userID equals Program.UserID; other users' alerts are
        /// ignored. APPOINTMENT gives "Your appointment has signed in:  " plus the name, and
        /// VISITOR gives the visitor wording with the VISITOR window type.
        /// </summary>
        private void callBack_AppointmentNotification(int locationID, int userID, int requestID, string name, GalsaRel.LobbyCentral.NotifyType notifyType)
        {
            try
            {
                if (userID == Program.UserID)
                {
                    string msg = "";
                    NotificationWindowType windowType = NotificationWindowType.APPOINTMENT;
                    if (notifyType == GalsaRel.LobbyCentral.NotifyType.APPOINTMENT)
                    {
                        msg = "Your appointment has signed in:  " + name;
                        windowType = NotificationWindowType.APPOINTMENT;
                    }
                    else if (notifyType == GalsaRel.LobbyCentral.NotifyType.VISITOR)
                    {
                        msg = "Your visitor has signed in:  " + name;
                        windowType = NotificationWindowType.VISITOR;
                    }


                    if (InvokeRequired)
                    {
                        this.BeginInvoke(new ShowToast(ShowMesssagePopup), new object[] { "", msg, 500, 3500, 500, windowType });
                        this.BeginInvoke(new PlaySoundDelegate(PlaySound), new object[] { soundFile });
                    }
                    else
                    {
                        ShowMesssagePopup("", msg, 500, 3500, 500, windowType);
                        PlaySound(soundFile);
                    }

                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }
    }
}

/*
 * Dialog that lists every queue the server reports and ticks the ones saved in QueueList.txt in
 * the user's program folder. On OK the ticked queues replace the file's content and the dialog
 * returns OK, which BaseForm.ShowOptionsMenu answers with a restart. Any error is shown to the
 * user, and the dialog stays open.
 */
using GalsaRel.LobbyManagerLite.AppServer.Remoting.DataStruct;
using GalsaRel.Utils;
using LobbyCentral.Desktop_Alert.classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LobbyCentral.Desktop_Alert
{
    /// <summary>
    /// Lets the user pick the queues to monitor, saved to QueueList.txt.
    /// </summary>
    public partial class Options : BaseForm
    {
        /// <summary>
        /// Kept in list order, so a checked index maps straight back to its queue when OK is
        /// pressed.
        /// </summary>
        List<LMQueueDS> queues;

        public Options()
        {
            InitializeComponent();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            try
            {
                // The saved queues are ticked by their queue ID, the second field of an entry.
                string file = Common.GetUserPersonalFolder() + "\\QueueList.txt";
                // A missing or empty file gives no saved IDs, so nothing is ticked; an entry
                // without a '|' is skipped.
                string saved = File.Exists(file) ? File.ReadAllLines(file).FirstOrDefault() ?? "" : "";
                List<string> savedIDs = saved.Split(',').Select(q => q.Split('|')).Where(s => s.Length > 1).Select(s => s[1]).ToList();

                queues = new JSONHelper().GetQueues();
                foreach (LMQueueDS q in queues)
                {
                    // Matched on the text of QueueID, so a saved entry "East|3" ticks queue 3.
                    lstQueues.Items.Add(q.LocationName + " - " + q.Name, savedIDs.Contains(q.QueueID.ToString()));
                }
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Written as the first line, in the form Notifier reads:
                // LocationName|QueueID|QueueName|LocationID, comma-separated.
                IEnumerable<string> entries = lstQueues.CheckedIndices.Cast<int>().Select(i => queues[i]).Select(q => string.Format("{0}|{1}|{2}|{3}", q.LocationName, q.QueueID, q.Name, q.LocationID));
                Directory.CreateDirectory(Common.GetUserPersonalFolder());
                File.WriteAllText(Common.GetUserPersonalFolder() + "\\QueueList.txt", string.Join(",", entries));
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.ThrowException(ex);
            }
        }
    }
}

/*
 * Shared base for the program's forms. BeginMonitoring opens one ClientWebSocket to the wsUrl
 * setting, sends a subscribe message for each location and records the locations in
 * queueLocations. It then starts ReceiveMessages in the background, which hands each complete text
 * message to the virtual ProcessIncomingWSMessage for subclasses to handle. ConfigureToast must
 * run before ShowMesssagePopup, because the popup uses the toast it creates. Errors are logged,
 * and ThrowException also shows them to the user instead of rethrowing.
 */
using log4net;
using LobbyCentral.Desktop_Alert.classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LobbyCentral.Desktop_Alert
{
    /// <summary>
    /// Base of the program's forms: logging, error display, the options dialog, the alert
    /// websocket, the popup and the sound.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// One logger named after BaseForm, shared by every subclass, so all their entries carry
        /// that name.
        /// </summary>
        protected static readonly ILog log = LogManager.GetLogger(typeof(BaseForm));

        /// <summary>
        /// The locations subscribed to on the alert websocket.
        /// </summary>
        protected List<string> queueLocations;
        /// <summary>
        /// Set by BeginMonitoring; Send and UnsubscribeFromLocation fail if called before it.
        /// </summary>
        private ClientWebSocket ws;
        private NotificationWindow toast;

        /// <summary>
        /// Reports the error and returns, so the caller carries on after its catch block.
        /// </summary>
        protected void ThrowException(Exception ex)
        {
            log.Error(ex);
            MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Opens Options; on OK the program restarts to load the new queue list.
        /// </summary>
        protected void ShowOptionsMenu()
        {
            // The using block disposes the dialog once it closes; Cancel or closing the window
            // leaves the program running as it was.
            using (Options options = new Options())
            {
                if (options.ShowDialog(this) == DialogResult.OK)
                    Application.Restart();
            }
        }

        /// <summary>
        /// Connects to the alert websocket, subscribes to each location and starts receiving.
        /// </summary>
        protected void BeginMonitoring(List<int> locationIDs)
        {
            ws = new ClientWebSocket();
            // Connecting on a pool thread keeps the async call off the UI thread's synchronization
            // context, so Wait cannot deadlock on it; the call blocks until the socket is open and
            // rethrows a failure wrapped in an AggregateException.
            Task.Run(() => ws.ConnectAsync(new Uri(Properties.Settings.Default.wsUrl), CancellationToken.None)).Wait();
            // Replaced, not appended to, on each call.
            queueLocations = new List<string>();
            foreach (int locationID in locationIDs)
            {
                // Each send is waited for before the next, since a ClientWebSocket allows one send
                // at a time; for IDs 1 and 2 the server gets subscribe:1, then subscribe:2.
                Send("subscribe:" + locationID);
                queueLocations.Add(locationID.ToString());
            }
            // Started only after the subscriptions are sent and not awaited, so receiving runs in
            // the background until the socket leaves the Open state.
            Task.Run(ReceiveMessages);
        }

        protected void UnsubscribeFromLocation(string location)
        {
            // Only tells the server; queueLocations still lists the location.
            Send("unsubscribe:" + location);
        }

        private void Send(string message)
        {
            // Sent as UTF-8 in one complete text frame.
            ArraySegment<byte> bytes = new ArraySegment<byte>(Encoding.UTF8.GetBytes(message));
            Task.Run(() => ws.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None)).Wait();
        }

        private async Task ReceiveMessages()
        {
            // Each read takes at most 4096 bytes; the inner loop joins longer messages from
            // several reads.
            byte[] buffer = new byte[4096];
            try
            {
                while (ws.State == WebSocketState.Open)
                {
                    // A fresh stream for each message keeps fragments of different messages apart.
                    MemoryStream message = new MemoryStream();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        // Only result.Count bytes of the buffer belong to this read.
                        message.Write(buffer, 0, result.Count);
                    } while (!result.EndOfMessage);

                    // Binary messages and the Close message are skipped; after a Close the state
                    // is no longer Open, so the outer loop ends.
                    if (result.MessageType != WebSocketMessageType.Text)
                        continue;
                    // A failure while handling one message is logged, and receiving goes on with
                    // the next message.
                    try
                    {
                        ProcessIncomingWSMessage(Encoding.UTF8.GetString(message.ToArray()));
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when a receive throws, for example when the connection drops; receiving
                // then stops, and this code makes no attempt to reconnect.
                log.Error("The alert websocket closed", ex);
            }
        }

        /// <summary>
        /// Called once for each complete text message on a thread-pool thread, not the UI thread,
        /// so an override that touches controls must marshal to the UI thread; the base version
        /// does nothing.
        /// </summary>
        protected virtual void ProcessIncomingWSMessage(string data)
        {
        }

        protected void ConfigureToast()
        {
            // One toast per form, reused for every popup.
            toast = new NotificationWindow();
        }

        protected void ShowMesssagePopup(string title, string content, int delayShowing, int delayStaying, int delayHiding, NotificationWindowType notifyType)
        {
            // The three delays are milliseconds, because NotificationWindow compares them with
            // elapsed milliseconds.
            toast.ShowMessage(title, content, delayShowing, delayStaying, delayHiding, notifyType);
        }

        /// <summary>
        /// Plays the .wav file when the setting names one that exists.
        /// </summary>
        protected void PlaySound(string soundFile)
        {
            try
            {
                // A null, empty or nonexistent path plays nothing, and any exception from the
                // player is only logged.
                if (!string.IsNullOrEmpty(soundFile) && File.Exists(soundFile))
                    new SoundPlayer(soundFile).Play();
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}

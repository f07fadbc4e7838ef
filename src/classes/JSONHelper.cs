using GalsaRel.LobbyCentral.AppServer.Remoting.DataStruct;
using GalsaRel.LobbyManagerLite.AppServer.Remoting.DataStruct;
using System.Collections.Generic;
using System.Net;
using System.Web.Script.Serialization;

namespace LobbyCentral.Desktop_Alert.classes
{
    /// <summary>
    /// Reads queues and requests from the queue server at the apiUrl setting.
    /// </summary>
    public class JSONHelper
    {
        private T Get<T>(string path)
        {
            using (WebClient wc = new WebClient())
            {
                return new JavaScriptSerializer().Deserialize<T>(wc.DownloadString(Properties.Settings.Default.apiUrl + path));
            }
        }

        /// <summary>
        /// Returns the queue, or null when the server has none with that ID.
        /// </summary>
        public LMQueueDS GetQueue(int queueID)
        {
            try
            {
                return Get<LMQueueDS>("queues/" + queueID);
            }
            catch (WebException ex) when ((ex.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.NotFound)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the requests of a location and queue; 0 stands for all.
        /// </summary>
        public List<MobileRequestDS> GetPendingRequests(int locationID, int queueID)
        {
            return Get<List<MobileRequestDS>>(string.Format("requests?locationID={0}&queueID={1}", locationID, queueID));
        }

        public List<LMQueueDS> GetQueues()
        {
            return Get<List<LMQueueDS>>("queues");
        }
    }
}

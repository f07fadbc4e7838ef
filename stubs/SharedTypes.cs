// Stand-in for the maker's shared libraries (utilities, server data structures and the
// alert contract), which are not to be had here. Compiled into the program and into the
// server stand-in (stubs/Server); only the members that their code uses.
using System;
using System.IO;

namespace GalsaRel.Utils
{
    public static class Common
    {
        /// <summary>
        /// The program's folder under the user's personal folder.
        /// </summary>
        public static string GetUserPersonalFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LobbyCentral");
        }
    }
}

namespace GalsaRel.LobbyManagerLite.AppServer.Remoting.DataStruct
{
    public class LMQueueDS
    {
        public int QueueID { get; set; }
        public string Name { get; set; }
        public int LocationID { get; set; }
        public string LocationName { get; set; }
    }
}

namespace GalsaRel.LobbyCentral.AppServer.Remoting.DataStruct
{
    public class MobileRequestDS
    {
        public int RequestID { get; set; }
        public int QueueID { get; set; }
        /// <summary>0 = pending</summary>
        public int Status { get; set; }
    }
}

namespace GalsaRel.LobbyCentral
{
    public enum NotifyType { APPOINTMENT, VISITOR }
}

namespace LobbyCentral.AlertContract
{
    public class QueueAlert
    {
        public int QueueID { get; set; }
        public int LocationID { get; set; }
    }

    public class AppointmentAlert : QueueAlert
    {
        public int UserID { get; set; }
        public int RequestID { get; set; }
        public string CustomerName { get; set; }
        /// <summary>2 = appointment, else visitor</summary>
        public int NotifyType { get; set; }
    }
}

using System;

namespace LobbyCentral.Desktop_Alert.classes
{
    /// <summary>
    /// A monitored queue and its count of pending requests.
    /// </summary>
    public class QueueObject
    {
        public int ID { get; set; }
        public int Count { get; set; }
        public DateTime LastUpdate { get; set; }

        public QueueObject(int id, int count)
        {
            ID = id;
            Count = count;
        }
    }
}

/*
 * Three heartbeat message types with the same shape, told apart only by their type. Each
 * constructor stamps Environment.MachineName and DateTime.UtcNow, so the timestamp records when
 * the object was created. Both properties have public setters and can be replaced afterwards.
 */
using System;

namespace PSX.NET.MSFS.Shared
{
    public class SimObjectPublisherHeartbeatModel : IMessageModel
    {
        public string MachineName { get; set; }

        public DateTime TimestampUtc { get; set; }

        public SimObjectPublisherHeartbeatModel()
        {
            MachineName = Environment.MachineName;
            TimestampUtc = DateTime.UtcNow;
        }
    }

    public class SimObjectRouterHeartbeatModel : IMessageModel
    {
        public string MachineName { get; set; }

        public DateTime TimestampUtc { get; set; }

        public SimObjectRouterHeartbeatModel()
        {
            MachineName = Environment.MachineName;
            TimestampUtc = DateTime.UtcNow;
        }
    }

    public class SimObjectSubscriberHeartbeatModel : IMessageModel
    {
        public string MachineName { get; set; }

        public DateTime TimestampUtc { get; set; }

        public SimObjectSubscriberHeartbeatModel()
        {
            MachineName = Environment.MachineName;
            TimestampUtc = DateTime.UtcNow;
        }
    }
}

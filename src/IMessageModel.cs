using System;

namespace PSX.NET.MSFS.Shared
{
    /// <summary>
    /// A message tagged with the machine that sent it and a UTC time.
    /// </summary>
    public interface IMessageModel
    {
        string MachineName { get; set; }

        DateTime TimestampUtc { get; set; }
    }
}

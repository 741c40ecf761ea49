/*
 * Sending side of the device link. Start opens the HID node named by the HidDevice setting as two
 * file streams, gives the device a frame queue (DevFrameList, keyed by device guid) and starts a
 * background thread that writes one queued frame at a time and waits for its reply before the
 * next, because the device answers one frame at a time. DataReceive reads the replies. A frame
 * travels as whole HID reports of ReportSize bytes, the last one padded with zeros; each write of
 * the node is one report behind its report number 0 (the device numbers none), each read one report.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;

namespace DevOpt
{
    /// <summary>
    /// A device's frame queue; Enqueue may be called from any thread and wakes the send thread.
    /// </summary>
    public class FrameQueue : Queue<DataFrame>
    {
        public new void Enqueue(DataFrame frame)
        {
            lock (this)
            {
                base.Enqueue(frame);
                Monitor.Pulse(this);
            }
        }

        internal DataFrame Take(int timeout)
        {
            lock (this)
            {
                if (Count == 0) Monitor.Wait(this, timeout);
                return Count > 0 ? base.Dequeue() : null;
            }
        }
    }

    /// <summary>
    /// An open link to one device: its streams, the frame awaiting a reply and the reply signal.
    /// </summary>
    internal class DevLink
    {
        public string Guid;
        public FileStream Reader;
        public FileStream Writer;
        public volatile DataFrame Current;
        public volatile bool Running = true;
        public AutoResetEvent Replied = new AutoResetEvent(false);
    }

    public static class DataSend
    {
        /// <summary>Time the send thread waits for a reply before it sends the next frame.</summary>
        private const int ReplyTimeout = 1000;
        internal const int ReportSize = 64;
        public static Dictionary<string, FrameQueue> DevFrameList = new Dictionary<string, FrameQueue>();
        private static Dictionary<string, DevLink> _links = new Dictionary<string, DevLink>();

        /// <summary>
        /// Opens the link for device guid. Returns false when the node cannot be opened; the
        /// device's queue exists either way.
        /// </summary>
        public static bool Start(string guid)
        {
            DevFrameList[guid] = new FrameQueue();
            DevLink link = new DevLink { Guid = guid };
            try
            {
                string path = ConfigurationManager.AppSettings["HidDevice"];
                link.Reader = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                link.Writer = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            }
            catch (System.Exception)
            {
                if (link.Reader != null) link.Reader.Close();
                return false;
            }
            lock (_links) _links[guid] = link;
            FrameQueue queue = DevFrameList[guid];
            new Thread(() => SendLoop(link, queue)) { IsBackground = true }.Start();
            DataReceive.Start(link);
            return true;
        }

        internal static bool IsOpen(string guid)
        {
            lock (_links) return _links.ContainsKey(guid);
        }

        private static void SendLoop(DevLink link, FrameQueue queue)
        {
            while (link.Running)
            {
                DataFrame frame = queue.Take(200);
                if (frame == null) continue;
                link.Replied.Reset();
                link.Current = frame;
                try
                {
                    for (int i = 0; i < frame.Data.Length; i += ReportSize)
                    {
                        byte[] report = new byte[ReportSize + 1];
                        Array.Copy(frame.Data, i, report, 1, Math.Min(ReportSize, frame.Data.Length - i));
                        link.Writer.Write(report, 0, report.Length);
                    }
                    link.Writer.Flush();
                }
                catch (IOException)
                {
                    return;
                }
                link.Replied.WaitOne(ReplyTimeout);
            }
        }

        /// <summary>
        /// Closes every open link; the queues stay so later enqueues do not throw.
        /// </summary>
        public static void Stop()
        {
            lock (_links)
            {
                foreach (DevLink link in _links.Values)
                {
                    link.Running = false;
                    link.Writer.Close();
                    link.Reader.Close();
                }
                _links.Clear();
            }
        }
    }
}

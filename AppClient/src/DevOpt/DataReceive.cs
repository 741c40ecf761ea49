/*
 * Receiving side of the device link: a background thread per open device reads each reply, in
 * whole reports (A5, product id, command, length, payload, checksum, padding; the payload starts
 * with the result byte), writes the values of a successful read reply into the model item it was
 * asked for, releases the send thread and any sender waiting on that frame, then raises
 * RecAckEvents.
 */
using System;
using System.IO;
using System.Threading;

namespace DevOpt
{
    public static class DataReceive
    {
        /// <param name="key">guid of the device that replied</param>
        /// <param name="err">result byte: 0 ok, 1 bad checksum, 3 nothing held for the request</param>
        public delegate void AckEvents(string key, uint err);
        public static event AckEvents RecAckEvents;

        internal static void Start(DevLink link)
        {
            new Thread(() => ReadLoop(link)) { IsBackground = true }.Start();
        }

        private static void ReadLoop(DevLink link)
        {
            try
            {
                while (link.Running)
                {
                    const int size = DataSend.ReportSize;
                    byte[] first = new byte[size];
                    Read(link.Reader, first, 0, size);
                    if (first[0] != 0xA5) continue;
                    int length = 5 + first[3] + (first[4] << 8) + 1;
                    byte[] reply = new byte[(length + size - 1) / size * size];
                    first.CopyTo(reply, 0);
                    Read(link.Reader, reply, size, reply.Length - size);
                    Array.Resize(ref reply, length);
                    Handle(link, reply);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
        }

        private static void Read(Stream s, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, offset, count);
                if (n <= 0) throw new EndOfStreamException();
                offset += n;
                count -= n;
            }
        }

        private static void Handle(DevLink link, byte[] reply)
        {
            DataFrame frame = link.Current;
            byte err = reply.Length > 6 ? reply[5] : (byte)0;
            ParamItem item = frame == null ? null : frame.Item as ParamItem;
            // Read reply: result preset module channel band value...; the preset does not matter.
            if (reply[2] == 0x05 && err == 0 && item != null && reply.Length > 10 &&
                reply[7] == item.Module && reply[8] == item.Channel && reply[9] == item.Band)
                item.Value.Unpack(reply, 10, reply.Length - 11);
            link.Current = null;
            if (frame != null && frame.Acked != null) frame.Acked.Set();
            link.Replied.Set();
            AckEvents handler = RecAckEvents;
            if (handler != null) handler(link.Guid, err);
        }
    }
}

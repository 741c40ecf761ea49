/*
 * Link to the processor's HID node (App.config appSettings "HidDevice") and the send thread:
 * UpdateSendThd writes each frame queued on DevFrameList, reads the reply (5 header bytes, then
 * payload length + 1) and raises DevRecData with it, so only one frame is in flight at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Threading;

namespace FirmwareUpdate
{
    public static class UsbDataSend
    {
        public delegate void RecEvents(byte[] data);

        /// <summary>Raised on the send thread with each reply.</summary>
        public static event RecEvents DevRecData;

        /// <summary>Frames waiting to be written; filled from the UI thread.</summary>
        public static ConcurrentQueue<byte[]> DevFrameList = new ConcurrentQueue<byte[]>();

        public static Thread UpdateSendThd;

        private static readonly object _lock = new object();
        private static FileStream _rd, _wr;
        private static volatile bool _run;

        /// <summary>Opens the link unless it is open; false when the node cannot be opened.</summary>
        public static bool USBConect()
        {
            lock (_lock)
            {
                if (_wr != null) return true;
                try
                {
                    string path = ConfigurationManager.AppSettings["HidDevice"];
                    _rd = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                    _wr = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                    return true;
                }
                catch (Exception)
                {
                    CloseUSB();
                    return false;
                }
            }
        }

        public static void CloseUSB()
        {
            lock (_lock)
            {
                if (_rd != null) _rd.Dispose();
                if (_wr != null) _wr.Dispose();
                _rd = _wr = null;
            }
        }

        public static void SendThreadStart()
        {
            _run = true;
            UpdateSendThd = new Thread(SendLoop);
            UpdateSendThd.Start();
        }

        /// <summary>Lets the send thread end after its current frame; a newer start also ends older threads.</summary>
        public static void SendThreadClose()
        {
            _run = false;
        }

        private static void SendLoop()
        {
            while (_run && UpdateSendThd == Thread.CurrentThread)
            {
                FileStream rd = _rd, wr = _wr;
                byte[] frame;
                if (wr == null || !DevFrameList.TryDequeue(out frame))
                {
                    Thread.Sleep(10);
                    continue;
                }
                byte[] reply;
                try
                {
                    wr.Write(frame, 0, frame.Length);
                    wr.Flush();
                    byte[] head = ReadExact(rd, 5);
                    reply = new byte[5 + head[3] + (head[4] << 8) + 1];
                    head.CopyTo(reply, 0);
                    ReadExact(rd, reply.Length - 5).CopyTo(reply, 5);
                }
                catch (Exception)
                {
                    // The device went away: drop the link, a new start reconnects.
                    CloseUSB();
                    continue;
                }
                DevRecData?.Invoke(reply);
            }
        }

        private static byte[] ReadExact(FileStream rd, int count)
        {
            byte[] buf = new byte[count];
            for (int n = 0; n < count; )
            {
                int r = rd.Read(buf, n, count - n);
                if (r <= 0) throw HIDDeviceException.GenerateError("link closed");
                n += r;
            }
            return buf;
        }
    }
}

/*
 * Link to the processor's HID node (App.config appSettings "HidDevice") and the send thread:
 * UpdateSendThd writes each frame queued on DevFrameList, reads the reply and raises DevRecData
 * with it, so only one frame is in flight at a time. Frames travel as whole HID reports of
 * ReportSize bytes, the last one padded with zeros; each write of the node is one report behind its
 * report number 0 (the device numbers none), each read one report, and the reply's length field
 * tells how many reports it takes.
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

        private const int ReportSize = 64;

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
                    for (int i = 0; i < frame.Length; i += ReportSize)
                    {
                        byte[] report = new byte[ReportSize + 1];
                        Array.Copy(frame, i, report, 1, Math.Min(ReportSize, frame.Length - i));
                        wr.Write(report, 0, report.Length);
                    }
                    wr.Flush();
                    byte[] first = ReadExact(rd, ReportSize);
                    int length = 5 + first[3] + (first[4] << 8) + 1;
                    reply = new byte[length];
                    Array.Copy(first, reply, Math.Min(length, ReportSize));
                    if (length > ReportSize)
                        Array.Copy(ReadExact(rd, (length - 1) / ReportSize * ReportSize), 0, reply, ReportSize, length - ReportSize);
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

/*
 * Frames for the processor: A5 | product id | command | payload length (uint16 LE) | payload |
 * checksum (low byte of the sum of all preceding bytes). An addressed item is sent as
 * module channel band value..., a read request (0x05) as preset module channel band, and a
 * command object (ProPresetSave and the like) as its own fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;

namespace DevOpt
{
    /// <summary>
    /// One frame ready for DataSend: its bytes, the item whose value a read reply goes into, and,
    /// for a waiting send, the event DataReceive sets when the reply has been handled.
    /// </summary>
    public class DataFrame
    {
        public byte[] Data;
        public object Item;
        public ManualResetEvent Acked;
    }

    public static class FrameBuild
    {
        /// <summary>
        /// Builds the frame for item with command cmd for the device in row (columns proid, mess).
        /// </summary>
        public static DataFrame BuildFrame(DataRow row, object item, byte cmd)
        {
            byte[] payload;
            ParamItem it = item as ParamItem;
            if (it == null)
                payload = ((Param)item).Pack();
            else if (cmd == 0x05)
                payload = new byte[] { ((DevMess)row["mess"]).PresetIndex, it.Module, it.Channel, it.Band };
            else
                payload = new byte[] { it.Module, it.Channel, it.Band }.Concat(it.Value.Pack()).ToArray();
            byte[] data = new byte[payload.Length + 6];
            data[0] = 0xA5;
            data[1] = Convert.ToByte(row["proid"].ToString());
            data[2] = cmd;
            data[3] = (byte)payload.Length;
            data[4] = (byte)(payload.Length >> 8);
            payload.CopyTo(data, 5);
            data[data.Length - 1] = Checksum(data, data.Length - 1);
            return new DataFrame { Data = data, Item = item };
        }

        /// <summary>
        /// Builds the frame and sends it at once (see Send).
        /// </summary>
        public static void BuildFrame(DataRow row, object item, byte cmd, bool wait)
        {
            Send(row, BuildFrame(row, item, cmd), wait);
        }

        /// <summary>
        /// Queues frame for the device row["guid"]; with wait true it returns only when the device has
        /// acknowledged it, or after about a second.
        /// </summary>
        public static void Send(DataRow row, DataFrame frame, bool wait)
        {
            string guid = row["guid"].ToString();
            if (wait)
                frame.Acked = new ManualResetEvent(false);
            DataSend.DevFrameList[guid].Enqueue(frame);
            if (wait && DataSend.IsOpen(guid))
                frame.Acked.WaitOne(1000);
        }

        public static byte Checksum(byte[] data, int count)
        {
            int sum = 0;
            for (int i = 0; i < count; i++) sum += data[i];
            return (byte)sum;
        }
    }
}

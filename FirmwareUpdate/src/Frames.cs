/*
 * Firmware frames: A5 | product id | command | payload length (uint16 LE) | payload | checksum
 * (low byte of the sum of all preceding bytes). 0x30 asks to start (AskEnd 0xAA) or end (0x55)
 * an update, 0x31 carries one 512-byte block; every reply's payload starts with a result byte.
 */
using System;

namespace FirmwareUpdate
{
    /// <summary>Payload of command 0x30.</summary>
    public class W_Ask
    {
        public byte AskEnd { get; set; }
        public byte PresetErase { get; set; }
        public ushort Size { get; set; }
    }

    /// <summary>Payload of command 0x31: block CurrentNum of Size, numbered from 1.</summary>
    public class W_Block
    {
        public byte[] BlockDatas { get; set; }
        public ushort CurrentNum { get; set; }
        public ushort Size { get; set; }
    }

    /// <summary>Reply: 0 ok, 1 bad checksum, 2 block out of order, 3 nothing held for the request.</summary>
    public class W_Ack
    {
        public byte Result { get; set; }
    }

    public static class BuildFrame
    {
        private const byte Header = 0xA5, CmdAsk = 0x30, CmdBlock = 0x31;

        public static byte[] BuildAsk(W_Ask ask, byte proId)
        {
            return Build(proId, CmdAsk, new byte[] { ask.AskEnd, ask.PresetErase, (byte)ask.Size, (byte)(ask.Size >> 8) });
        }

        public static byte[] BuildBlock(W_Block block, byte proId)
        {
            byte[] p = new byte[4 + block.BlockDatas.Length];
            p[0] = (byte)block.CurrentNum;
            p[1] = (byte)(block.CurrentNum >> 8);
            p[2] = (byte)block.Size;
            p[3] = (byte)(block.Size >> 8);
            Array.Copy(block.BlockDatas, 0, p, 4, block.BlockDatas.Length);
            return Build(proId, CmdBlock, p);
        }

        /// <summary>Reads a reply into a W_Ack; a reply whose checksum does not match counts as result 1.</summary>
        public static object GetFrameMess(byte[] data)
        {
            return new W_Ack { Result = Sum(data, data.Length - 1) == data[data.Length - 1] ? data[5] : (byte)1 };
        }

        private static byte[] Build(byte proId, byte cmd, byte[] payload)
        {
            byte[] f = new byte[payload.Length + 6];
            f[0] = Header;
            f[1] = proId;
            f[2] = cmd;
            f[3] = (byte)payload.Length;
            f[4] = (byte)(payload.Length >> 8);
            payload.CopyTo(f, 5);
            f[f.Length - 1] = Sum(f, f.Length - 1);
            return f;
        }

        private static byte Sum(byte[] data, int count)
        {
            int s = 0;
            for (int i = 0; i < count; i++) s += data[i];
            return (byte)s;
        }
    }
}

/*
 * Device model: the processor's parameters as the forms edit them. Each parameter class holds the
 * value fields in the order the device sends them (little-endian), and each list item knows its
 * address (module, channel, band) so FrameBuild can turn it into a frame and DataReceive can write
 * a read reply back into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace DevOpt
{
    /// <summary>
    /// Base of every parameter value. Pack and Unpack walk the public fields in declaration order:
    /// byte, float and uint fields as themselves, char[] as 20 UTF-16LE characters.
    /// </summary>
    public class Param : ICloneable
    {
        public object Clone()
        {
            return MemberwiseClone();
        }

        private FieldInfo[] Fields()
        {
            return GetType().GetFields().OrderBy(f => f.MetadataToken).ToArray();
        }

        public byte[] Pack()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            foreach (FieldInfo f in Fields())
            {
                object v = f.GetValue(this);
                if (v is byte) w.Write((byte)v);
                else if (v is float) w.Write((float)v);
                else if (v is uint) w.Write((uint)v);
                else w.Write(Encoding.Unicode.GetBytes(new string((char[])v ?? new char[0]).PadRight(20).Substring(0, 20)));
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Reads the fields back from count bytes of data at offset; fields past them stay unchanged.
        /// </summary>
        public void Unpack(byte[] data, int offset, int count)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(data, offset, count));
            try
            {
                foreach (FieldInfo f in Fields())
                {
                    if (f.FieldType == typeof(byte)) f.SetValue(this, r.ReadByte());
                    else if (f.FieldType == typeof(float)) f.SetValue(this, r.ReadSingle());
                    else if (f.FieldType == typeof(uint)) f.SetValue(this, r.ReadUInt32());
                }
            }
            catch (EndOfStreamException) { }
        }
    }

    public class Gain : Param { public float Value; public byte Mute; public byte Phase; }
    public class Hlpf : Param { public byte Type; public byte Bypass; public uint Fc; }
    public class Peq : Param { public byte Type; public byte Bypass; public uint Fc; public float Gain; public float Q; }
    public class OutMode : Param { public byte Site; public byte Side; public byte Speaker; }
    public class RmsDrc : Param { public float Thrd; }
    public class Booster : Param { public float Value; }
    public class AuxMode : Param { public byte Mode; }

    /// <summary>
    /// One addressed parameter of the device. Value is the parameter object the item holds now
    /// (the forms may replace it with a clone). Clone copies the item and its value.
    /// </summary>
    public abstract class ParamItem : ICloneable
    {
        public byte Module;
        public byte Channel;
        public byte Band;
        public abstract Param Value { get; set; }

        public object Clone()
        {
            ParamItem it = (ParamItem)MemberwiseClone();
            it.Value = (Param)Value.Clone();
            return it;
        }
    }

    public class GainItem : ParamItem { public Gain Gain = new Gain(); public override Param Value { get { return Gain; } set { Gain = (Gain)value; } } }
    public class HlpfItem : ParamItem { public Hlpf Hlpf = new Hlpf(); public override Param Value { get { return Hlpf; } set { Hlpf = (Hlpf)value; } } }
    public class PeqItem : ParamItem { public Peq Peq = new Peq(); public override Param Value { get { return Peq; } set { Peq = (Peq)value; } } }
    public class OutModeItem : ParamItem { public OutMode OutMode = new OutMode(); public override Param Value { get { return OutMode; } set { OutMode = (OutMode)value; } } }
    public class RmsDrcItem : ParamItem { public RmsDrc RmsDrc = new RmsDrc(); public override Param Value { get { return RmsDrc; } set { RmsDrc = (RmsDrc)value; } } }
    public class BoosterItem : ParamItem { public Booster Booster = new Booster(); public override Param Value { get { return Booster; } set { Booster = (Booster)value; } } }
    public class AuxModeItem : ParamItem { public AuxMode AuxMode = new AuxMode(); public override Param Value { get { return AuxMode; } set { AuxMode = (AuxMode)value; } } }

    /// <summary>
    /// Commands without an address; their fields are the whole payload.
    /// </summary>
    public class ProPresetLoad : Param { public uint LoadNo; }
    public class ProPresetSave : Param { public uint PresetNo; public char[] PresetName; }
    public class ProEqRest : Param { public byte Channel; }
    public class ProEqBp : Param { public byte Channel; public byte Bypass; }

    /// <summary>
    /// Snapshot of a device's parameters for a preset slot; AppCommon.BuildArchive fills it with
    /// deep copies (ParamItem.Clone) of the DevMess lists.
    /// </summary>
    public class DevArchive
    {
        public Dictionary<string, GainItem> GainList = new Dictionary<string, GainItem>();
        public Dictionary<string, GainItem> McuGainList = new Dictionary<string, GainItem>();
        public Dictionary<string, HlpfItem> HpfList = new Dictionary<string, HlpfItem>();
        public Dictionary<string, HlpfItem> LpfList = new Dictionary<string, HlpfItem>();
        public Dictionary<string, PeqItem[]> PeqList = new Dictionary<string, PeqItem[]>();
        public Dictionary<string, OutModeItem> OutModeList = new Dictionary<string, OutModeItem>();
        public Dictionary<string, RmsDrcItem> NoiseGateList = new Dictionary<string, RmsDrcItem>();
        public Dictionary<string, BoosterItem> BoosterList = new Dictionary<string, BoosterItem>();
        public AuxModeItem AuxMode;
    }

    /// <summary>
    /// The live model of one device (CSysMess.CurDevRow["mess"]), built by DevFactory.CreateMess.
    /// Channel keys are "Out0".."Out7"; McuGainList holds "Main", NoiseGateList "In", BoosterList
    /// "Treble", "Mid" and "Bass". Preset arrays are indexed by slot number (the forms use 2..7).
    /// </summary>
    public class DevMess : DevArchive
    {
        public bool Online;
        public uint CurrentPreset;
        /// <summary>Preset slot that read requests (command 0x05) ask for; 0 reads current values.</summary>
        public byte PresetIndex;
        public byte[] PresetFlag = new byte[8];
        public string[] ArchiveNames = new string[8];
        public DevArchive[] Aarhive = new DevArchive[8];
    }
}

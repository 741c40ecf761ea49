/*
 * Builds a device's model (DevMess) with its defaults from the device definition table defdt
 * (columns proid, module, chntype, parmname, defvalue, fixedval). A defvalue is a comma list read
 * by index (channel, or band for PEQ); a list shorter than the index gives its first entry, and a
 * missing row gives 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace DevOpt
{
    public class DevFactory
    {
        /// <summary>Number of output channels, keyed "Out0".."Out7".</summary>
        private const int OutCount = 8;
        private DataTable _defdt;

        public DevMess CreateMess(DataTable defdt)
        {
            _defdt = defdt;
            DevMess mess = new DevMess();
            int bands = Def("PEQ", "Out", "Fc").Length;
            for (int c = 0; c < OutCount; c++)
            {
                string key = "Out" + c;
                byte chn = (byte)c;
                mess.GainList[key] = Item(new GainItem(), 1, chn, 0, "GAIN", "Out", c);
                mess.HpfList[key] = Item(new HlpfItem(), 3, chn, 0, "HPF", "Out", c);
                mess.LpfList[key] = Item(new HlpfItem(), 4, chn, 0, "LPF", "Out", c);
                PeqItem[] peqs = new PeqItem[bands];
                for (int b = 0; b < bands; b++)
                    peqs[b] = Item(new PeqItem(), 5, chn, (byte)b, "PEQ", "Out", b);
                mess.PeqList[key] = peqs;
                mess.OutModeList[key] = Item(new OutModeItem(), 6, chn, 0, "OUTMODE", "Out", c);
            }
            mess.McuGainList["Main"] = Item(new GainItem(), 2, 0, 0, "MCUGAIN", "Main", 0);
            mess.NoiseGateList["In"] = Item(new RmsDrcItem(), 7, 0, 0, "NOISEGATE", "In", 0);
            string[] boosters = { "Treble", "Mid", "Bass" };
            for (int i = 0; i < boosters.Length; i++)
                mess.BoosterList[boosters[i]] = Item(new BoosterItem(), 8, (byte)i, 0, "BOOSTER", "Main", i);
            mess.AuxMode = Item(new AuxModeItem(), 9, 0, 0, "AUXMODE", "Main", 0);
            return mess;
        }

        /// <summary>
        /// Sets the item's address and fills each field of its value from the defdt row named by
        /// module, chntype and the field name, taking entry index of the list.
        /// </summary>
        private T Item<T>(T item, byte module, byte chn, byte band, string mod, string chntype, int index) where T : ParamItem
        {
            item.Module = module;
            item.Channel = chn;
            item.Band = band;
            foreach (var f in item.Value.GetType().GetFields())
            {
                string[] vals = Def(mod, chntype, f.Name);
                string v = vals[index < vals.Length ? index : 0].Trim();
                f.SetValue(item.Value, Convert.ChangeType(decimal.Parse(v, CultureInfo.InvariantCulture), f.FieldType));
            }
            return item;
        }

        private string[] Def(string module, string chntype, string parmname)
        {
            DataRow[] rows = _defdt.Select("module='" + module + "' and chntype='" + chntype + "' and parmname='" + parmname + "'");
            return rows.Length == 0 ? new[] { "0" } : rows[0]["defvalue"].ToString().Split(',');
        }
    }
}

/*
 * State and helpers the AppClient forms share: channel links, the open child forms, the output
 * channel table, texts from Language.xml, the progress bar and the device parameter batches.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    public static class AppCommon
    {
        /// <summary>Link groups: each entry is channel keys joined by ',' ("Out0,Out1").</summary>
        public static List<string> AmLink = new List<string>();

        /// <summary>The main window's child forms by class name ("Frm001" ...).</summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();

        /// <summary>One row per output channel: chn, site, side, spk and its display text.</summary>
        public static DataTable OutSetDt = NewOutSetDt();

        /// <summary>Language column of the text table: L001 Chinese, L003 English.</summary>
        public static string LangType = CultureInfo.CurrentUICulture.Name == "zh-CN" ? "L001" : "L003";

        private static DataTable _langDt;

        private static DataTable NewOutSetDt()
        {
            DataTable dt = new DataTable("outset");
            dt.Columns.Add("chn", typeof(string));
            dt.Columns.Add("site", typeof(int));
            dt.Columns.Add("side", typeof(int));
            dt.Columns.Add("spk", typeof(int));
            dt.Columns.Add("text", typeof(string));
            return dt;
        }

        /// <summary>
        /// Text of key in the current language from Language.xml beside the executable, or the key
        /// itself when no row holds it.
        /// </summary>
        public static string GetText(string key)
        {
            if (_langDt == null)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(Application.StartupPath + "\\Language.xml");
                _langDt = ds.Tables[0];
            }
            DataRow[] rows = _langDt.Select("key='" + key + "'");
            return rows.Length == 0 ? key : rows[0][LangType].ToString();
        }

        /// <summary>
        /// Sets the text of every control of frm that has a row "FormName.ControlName".
        /// </summary>
        public static void SetText(Form frm)
        {
            SetText(frm.Name, frm.Controls);
        }

        private static void SetText(string form, Control.ControlCollection controls)
        {
            foreach (Control ctl in controls)
            {
                string key = form + "." + ctl.Name;
                string text = GetText(key);
                if (text != key) ctl.Text = text;
                SetText(form, ctl.Controls);
            }
        }

        /// <summary>
        /// Names the position menu: each group by its own key, subwoofer items by theirs, and the
        /// other speaker items by the speaker code ("S" + code).
        /// </summary>
        public static void SetMenuText(ContextMenuStrip menu)
        {
            foreach (ToolStripMenuItem item in menu.Items)
            {
                item.Text = GetText(item.Name);
                foreach (ToolStripMenuItem child in item.DropDownItems)
                {
                    string[] parts = child.Name.Split('_');
                    child.Text = parts[1] == "3" ? GetText(child.Name) : GetText("S" + parts[3]);
                }
            }
        }

        public static DialogResult ShowYesNoQuestion(string key)
        {
            return MessageBox.Show(GetText(key), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Display name of an out mode: OFF for side 0, the subwoofer's name for site 3, else the
        /// position followed by the speaker.
        /// </summary>
        public static string SetOutName(int site, int side, int speaker)
        {
            if (side == 0) return GetText("ts_0");
            if (site == 3) return GetText("ts_3_8_" + side);
            return GetText("ts_" + site + "_" + side) + " " + GetText("S" + speaker);
        }

        /// <summary>
        /// Rebuilds OutSetDt from the out modes in the model of row.
        /// </summary>
        public static void RefreshOutMode(DataRow row)
        {
            DevMess mess = row["mess"] as DevMess;
            OutSetDt.Rows.Clear();
            foreach (KeyValuePair<string, OutModeItem> kv in mess.OutModeList)
            {
                OutMode om = kv.Value.OutMode;
                OutSetDt.Rows.Add(kv.Key, om.Site, om.Side, om.Speaker, SetOutName(om.Site, om.Side, om.Speaker));
            }
        }

        /// <summary>
        /// The channel at the same site with the same speaker on the other side, or "".
        /// </summary>
        public static string FindOtherChannel(string chn)
        {
            DataRow[] rows = OutSetDt.Select("chn='" + chn + "'");
            if (rows.Length == 0) return "";
            int side = (int)rows[0]["side"] == 1 ? 2 : 1;
            DataRow[] others = OutSetDt.Select("site=" + rows[0]["site"] + " and spk=" + rows[0]["spk"] + " and side=" + side);
            return others.Length == 0 ? "" : others[0]["chn"].ToString();
        }

        /// <summary>
        /// Shows the progress bar "FrmBar" centred on frm unless it is there already.
        /// </summary>
        public static void SetBar(Form frm)
        {
            if (frm.Controls.ContainsKey("FrmBar")) return;
            FrmBar bar = new FrmBar();
            bar.ProStyle = FrmBar.Style.ProcessBar;
            bar.TopLevel = false;
            bar.FormBorderStyle = FormBorderStyle.None;
            bar.Show();
            bar.Top = (frm.Height - bar.Height) / 2;
            bar.Left = (frm.Width - bar.Width) / 2;
            frm.Controls.Add(bar);
            bar.BringToFront();
        }

        /// <summary>
        /// Builds a frame with cmd for every parameter of the device in row, reading preset slot
        /// presetIndex for reads. With send true each frame is also sent at once and awaited.
        /// </summary>
        public static Queue<DataFrame> GetDevParam(DataRow row, byte cmd, byte presetIndex, bool send)
        {
            DevMess mess = row["mess"] as DevMess;
            mess.PresetIndex = presetIndex;
            Queue<DataFrame> frames = new Queue<DataFrame>();
            foreach (ParamItem item in Items(mess))
            {
                DataFrame frame = FrameBuild.BuildFrame(row, item, cmd);
                frames.Enqueue(frame);
                if (send) FrameBuild.Send(row, frame, true);
            }
            return frames;
        }

        private static IEnumerable<ParamItem> Items(DevArchive a)
        {
            return a.GainList.Values.Cast<ParamItem>().Concat(a.McuGainList.Values)
                .Concat(a.HpfList.Values).Concat(a.LpfList.Values).Concat(a.PeqList.Values.SelectMany(p => p))
                .Concat(a.OutModeList.Values).Concat(a.NoiseGateList.Values).Concat(a.BoosterList.Values)
                .Concat(new ParamItem[] { a.AuxMode });
        }

        /// <summary>
        /// A deep copy of the device's current parameters.
        /// </summary>
        public static DevArchive BuildArchive(DataRow row)
        {
            DevMess mess = row["mess"] as DevMess;
            DevArchive a = new DevArchive();
            foreach (var kv in mess.GainList) a.GainList[kv.Key] = (GainItem)kv.Value.Clone();
            foreach (var kv in mess.McuGainList) a.McuGainList[kv.Key] = (GainItem)kv.Value.Clone();
            foreach (var kv in mess.HpfList) a.HpfList[kv.Key] = (HlpfItem)kv.Value.Clone();
            foreach (var kv in mess.LpfList) a.LpfList[kv.Key] = (HlpfItem)kv.Value.Clone();
            foreach (var kv in mess.PeqList) a.PeqList[kv.Key] = kv.Value.Select(p => (PeqItem)p.Clone()).ToArray();
            foreach (var kv in mess.OutModeList) a.OutModeList[kv.Key] = (OutModeItem)kv.Value.Clone();
            foreach (var kv in mess.NoiseGateList) a.NoiseGateList[kv.Key] = (RmsDrcItem)kv.Value.Clone();
            foreach (var kv in mess.BoosterList) a.BoosterList[kv.Key] = (BoosterItem)kv.Value.Clone();
            a.AuxMode = (AuxModeItem)mess.AuxMode.Clone();
            return a;
        }
    }
}

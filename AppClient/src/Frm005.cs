/*
 * Drives a per-output-channel filter and tone panel against the shared device state in
 * CSysMess.CurDevRow["mess"]: each edit writes into that DevMess object, then
 * FrameBuild.BuildFrame sends it, and channels grouped with the current one in AppCommon.AmLink
 * receive clones of the edited filter. Cutoff edits are sent when tmHlp fires and booster edits
 * when tm_Booster fires; type and slope changes go out at once. InitilFrom must run before
 * RefreshForm, because the lists it fills turn stored type indexes into button text. Loading a
 * preset queues frames in _frameQueue and sends one per acknowledgement through ReadForAck until the
 * queue empties and every open panel is redrawn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevOpt;
using WinCtls;
using System.Collections;

namespace AppClient
{
    public partial class Frm005 : BaseForm, IForm, ILangForm
    {
        /// <summary>
        /// Frames still waiting to be sent during a preset load; CallPreset fills it and ReadForAck
        /// takes one frame per acknowledgement.
        /// </summary>
        Queue<DataFrame> _frameQueue = new Queue<DataFrame>();
        /// <summary>
        /// True only while a preset load is running; ReadForAck ignores every acknowledgement while
        /// it is false.
        /// </summary>
        bool _isRead = false;
        /// <summary>
        /// Chooses the ReadForAck branch. CallPreset sets it to 2, and the end of a load sets it
        /// back to 0.
        /// </summary>
        int _readMark = 0;

        byte _presetIndex = 0x02;
        string _savePath = "";

        DevFactory _fac = new DevFactory();

        /// <summary>
        /// Every filter type string in "Family_Slope" form. A filter's Type byte is an index into
        /// this list, so the order must match the device definition it is read from.
        /// </summary>
        List<string> hltpList = new List<string>();
        /// <summary>
        /// Slope suffixes of the ButterWorth entries, split out of hltpList by InitilFrom. bsList
        /// and lwList below hold the Bessel and Linkwitz ones.
        /// </summary>
        List<string> bwList = new List<string>();
        List<string> lwList = new List<string>();
        List<string> bsList = new List<string>();
        List<string> EqhltpList = new List<string>();
        /// <summary>
        /// True when every PEQ band of the current channel is bypassed. SetBypass recomputes it,
        /// and the bypass button uses it to decide which way to toggle.
        /// </summary>
        bool _allbp = false;
        /// <summary>
        /// EQ mode flag passed to Frm002.SetEqMode; it starts false and each click flips it.
        /// </summary>
        bool _peq = false;
        /// <summary>
        /// Link state shown on btn_Link: 0 none, 1 left/right, 2 all. SetLanguage uses it to
        /// restore the caption after a language change.
        /// </summary>
        int _linkType = 0;
        /// <summary>
        /// Key into HpfList, LpfList and PeqList, such as "Out0"; every handler edits the channel
        /// named here.
        /// </summary>
        string _chn = "Out0";
        /// <summary>
        /// Setting this switches the channel and redraws every control from device state.
        /// InitilFrom assigns _chn directly, so that path does not redraw.
        /// </summary>
        public string Chn
        {
            set
            {
                _chn = value;
                RefreshForm();
            }
            get
            {
                return _chn;
            }
        }
        public Frm005()
        {
            InitializeComponent();
            // Overrides the designer's Places value of 1 with 0 for all six value boxes.
            upTxt_Ng.Places =0;
            upTxt_Treble.Places = 0;
            upTxt_Mid.Places = 0;
            upTxt_Bass.Places = 0;
            upTxt_H.Places = 0;
            upTxt_L.Places = 0;
            // Both cutoff boxes share one handler, which tells high-pass from low-pass by the
            // control's name.
            upTxt_H.ValueChanged += new EventHandler(upTxt_ValueChanged);
            upTxt_L.ValueChanged += new EventHandler(upTxt_ValueChanged);
            tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
            // All three family items share type_Click, and each item's Name is the family text it
            // applies.
            foreach (ToolStripMenuItem item in pMenu_Type.Items)
                item.Click += new EventHandler(type_Click);
            
            // Only MyBaseButton children are wired. Their names carry the slot number after "p_"
            // or "l_", so p_2 to p_7 map to preset slots 2 to 7.
            foreach (Control ctl in pnl_Save.Controls)
            {
                if (!( ctl is MyBaseButton)) continue;
                MyBaseButton btn = ctl as MyBaseButton;
                btn.Click += new EventHandler(btn_Save_Click);
            }
            foreach (Control ctl in pnl_Load.Controls)
            {
                if (!(ctl is MyBaseButton)) continue;
                MyBaseButton btn = ctl as MyBaseButton;
                btn.Click += new EventHandler(btn_Load_Click);
            }
            // Acknowledgements can arrive off the UI thread, which is why ReadForAck marshals its
            // work through Invoke.
            DataReceive.RecAckEvents += ReadForAck;
        }

        /// <summary>
        /// Builds the filter type lists from the device definition row whose module is HPF, chntype
        /// is Out and parmname is Type. Its fixedval holds "filterTypes|eqTypes", and each half is
        /// comma-separated. For example, "ButterWorth_12dB/Oct,Bessel_12dB/Oct|..." gives hltpList
        /// both entries, bwList ["12dB/Oct"] and bsList ["12dB/Oct"]. A missing row or a value
        /// without '|' throws an index exception.
        /// </summary>
        public void InitilFrom()
        {
            // Cleared first so that a repeated call does not append duplicates. EqhltpList is
            // replaced outright below.
            hltpList.Clear();
            bwList.Clear();
            lwList.Clear();
            bsList.Clear();
            
           
            DataTable dt = CSysMess.CurDevRow["defdt"] as DataTable;
            DataRow[] rows = dt.Select("module='HPF' and chntype='Out' and parmname='Type' ");
            // Newlines are removed first so that a multi-line fixedval still splits into clean
            // entries.
            string typeList = rows[0]["fixedval"].ToString().Replace("\n", "");

            string[] valueList = typeList.Split('|');
            string[] typeNames = valueList[0].Split(',');
            hltpList = typeNames.ToList();
            EqhltpList = valueList[1].Split(',').ToList();
           
            foreach (string str in typeNames)
            {
                // An entry whose family is not one of the three stays in hltpList only and never
                // appears in a slope menu.
                string[] nameParts = str.Split('_');
                if (nameParts[0].Equals("ButterWorth"))
                {
                    bwList.Add(nameParts[1]);
                }
                else if (nameParts[0].Equals("Bessel"))
                {
                    bsList.Add(nameParts[1]);
                }
                else if (nameParts[0].Equals("Linkwitz"))
                {
                    lwList.Add(nameParts[1]);
                }    
            }
            // Resets the channel without redrawing; RefreshForm or the Chn setter does the redraw.
            _chn = "Out0";
        }

        /// <summary>
        /// Repaints the whole panel for _chn. Preset buttons turn red when their slot equals
        /// CurrentPreset (for example, "p_4" parses to 4). Filter buttons come from the stored Type
        /// index, and the gate and booster boxes come from DevMess.
        /// </summary>
        public void RefreshForm()
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;

            foreach (Control ctl in pnl_Save.Controls)
            {
                if (!(ctl is MyBaseButton)) continue;
                MyBaseButton btn = ctl as MyBaseButton;
                uint index = uint.Parse(btn.Name.Replace("p_", ""));
                btn.ForeColor = devMess.CurrentPreset == index ? Color.Red : SystemColors.ControlText;
                // A null archive name leaves the designer caption, such as "3", on the button.
                if (devMess.ArchiveNames[index] != null)
                    btn.Text = devMess.ArchiveNames[index];

            }
            foreach (Control ctl in pnl_Load.Controls)
            {
                if (!(ctl is MyBaseButton)) continue;
                MyBaseButton btn = ctl as MyBaseButton;
                uint index = uint.Parse(btn.Name.Replace("l_", ""));
                btn.ForeColor = devMess.CurrentPreset == index ? Color.Red : SystemColors.ControlText;
                if (devMess.ArchiveNames[index] != null)
                    btn.Text = devMess.ArchiveNames[index];

            }

            // The Type byte indexes hltpList. For example, Type 0 holding "ButterWorth_12dB/Oct"
            // splits into "ButterWorth" for the type button and "12dB/Oct" for the slope button.
            string HTYPE = hltpList[devMess.HpfList[_chn].Hlpf.Type];
            string LTYPE = hltpList[devMess.LpfList[_chn].Hlpf.Type];
            string[] HTs = HTYPE.Split('_');
            string[] LTs = LTYPE.Split('_');
            type_H.Text = HTs[0];
            type_L.Text = LTs[0];
            solpe_H.Text = HTs[1];
            solpe_L.Text = LTs[1];
            
            // RefreshFc runs after the plain slope text so that a bypassed filter ends up showing
            // "OFF".
            RefreshFc();
            SetBypass();
            upTxt_Ng.Value = devMess.NoiseGateList["In"].RmsDrc.Thrd;
            upTxt_Treble.Value = devMess.BoosterList["Treble"].Booster.Value;
            upTxt_Mid.Value = devMess.BoosterList["Mid"].Booster.Value;
            upTxt_Bass.Value = devMess.BoosterList["Bass"].Booster.Value;
        }
        /// <summary>
        /// Redraws only the filter controls. The slope button shows the slope part of the type
        /// string when Bypass is 0 and "OFF" for any other value, followed by both cutoff values.
        /// </summary>
        public void RefreshFc()
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;

            string HTYPE = hltpList[devMess.HpfList[_chn].Hlpf.Type];
            string LTYPE = hltpList[devMess.LpfList[_chn].Hlpf.Type];
            string[] HTs = HTYPE.Split('_');
            string[] LTs = LTYPE.Split('_');
            type_H.Text = HTs[0];
            type_L.Text = LTs[0];
            if(devMess.HpfList[_chn].Hlpf.Bypass==0)
            {
                solpe_H.Text = HTs[1];
                solpe_H.Refresh();
        
            }
            else
            {
                solpe_H.Text = "OFF";
                solpe_H.Refresh();
            }
            if(devMess.LpfList[_chn].Hlpf.Bypass==0)
            {
                solpe_L.Text = LTs[1];
                solpe_L.Refresh();
      
            }
            else
            {
                solpe_L.Text = "OFF";
                solpe_L.Refresh();
            }
            upTxt_H.Value = devMess.HpfList[_chn].Hlpf.Fc;
            upTxt_L.Value = devMess.LpfList[_chn].Hlpf.Fc;
            
        }
        /// <summary>
        /// Stores a new cutoff and derives bypass from it. A high-pass cutoff of 20 or below
        /// bypasses the filter (20 gives 1, 21 gives 0), and a low-pass cutoff of 22000 or above
        /// bypasses it. Linked channels get clones, and the frame is left for tmHlp to send.
        /// </summary>
        void upTxt_ValueChanged(object sender, EventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            UpDownText txt = sender as UpDownText;

            // "upTxt_H" contains an 'H' and "upTxt_L" does not, which is all that separates the
            // two branches.
            if (txt.Name.Contains("H"))
            {
                // The cast to uint truncates, so a box value of 120.7 is stored as 120.
                devMess.HpfList[_chn].Hlpf.Fc = (uint)txt.Value;
                if (devMess.HpfList[_chn].Hlpf.Fc <= 20)
                {
                    devMess.HpfList[_chn].Hlpf.Bypass = 1;
                }
                else
                {
                    devMess.HpfList[_chn].Hlpf.Bypass = 0;
                }
                // Each AmLink entry is a comma list of channels. The first entry whose text
                // contains the current channel name (a substring test) has all its members
                // overwritten with clones, including the current channel itself.
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.HpfList[chn].Hlpf = devMess.HpfList[_chn].Hlpf.Clone() as Hlpf;
                    }
                    // Only the first matching link group is applied.
                    break;

                }
                // Records which filter the timer must send when it fires.
                tmHlp.HlpfType = "H";
            }
            else
            {
                devMess.LpfList[_chn].Hlpf.Fc = (uint)txt.Value;
                if (devMess.LpfList[_chn].Hlpf.Fc >= 22000)
                {
                    devMess.LpfList[_chn].Hlpf.Bypass = 1;
                }
                else
                {
                    devMess.LpfList[_chn].Hlpf.Bypass = 0;
                }
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.LpfList[chn].Hlpf = devMess.LpfList[_chn].Hlpf.Clone() as Hlpf;
                    }
                    break;

                }
                tmHlp.HlpfType = "L";
            }
            RefreshFc();
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.RefreshHlp();
            // The frame is sent when tmHlp elapses, 150 ms per the designer, so several edits
            // inside that window go out as one frame built from the latest values.
            tmHlp.Enabled = true;

        }

        /// <summary>
        /// Runs on the UI thread because the designer sets SynchronizingObject to this form. It
        /// sends the edited filter, then every channel of its link group (the current one a second
        /// time), and stops the timer.
        /// </summary>
        private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;

            if (tmHlp.HlpfType == "H")
            {
                // Every live parameter write in this panel uses the same 0x13 code and false flag.
                DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[_chn], 0x13,false);
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[chn], 0x13, false);
                    }
                    break;

                }
            }
            else
            {
                DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[_chn], 0x13, false);
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[chn], 0x13, false);
                    }
                    break;

                }
            }
            // Disabling the timer makes it fire once per burst of edits until the next change
            // re-enables it.
            tmHlp.Enabled = false;
        }
        /// <summary>
        /// Opens the family menu under the clicked button. The menu's SourceControl later tells
        /// type_Click whether the high-pass or low-pass button opened it.
        /// </summary>
        void btn_type_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;

            pMenu_Type.Show(btn, 0, btn.Height + 1);
        }
        /// <summary>
        /// Applies a filter family. The current slope is kept if the new family offers it;
        /// otherwise the family's first slope is used and the filter is un-bypassed. The new Type
        /// index is sent at once and copied to linked channels, and Frm002 then redraws its filter
        /// view.
        /// </summary>
        void type_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem btn = sender as ToolStripMenuItem;
            MyBaseButton btnHL = pMenu_Type.SourceControl as MyBaseButton;
            btnHL.Text = btn.Name;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            List<string> slopes = new List<string>();
            if (btn.Name == "ButterWorth")
            {
                slopes = bwList;
            }
            else if (btn.Name == "Bessel")
            {
                slopes = bsList;
            }
            else if (btn.Name == "Linkwitz")
            {
                slopes = lwList;

            }

            if (btnHL.Name.Contains("H"))
            {
                // A bypassed filter shows "OFF", which is never in a slope list, so choosing a
                // family also re-enables the filter at that family's first slope.
                if (slopes.IndexOf(solpe_H.Text) < 0)
                {
                    solpe_H.Text = slopes[0];
                    devMess.HpfList[_chn].Hlpf.Bypass = 0;
                }
                string type = btn.Name + "_" + solpe_H.Text;
                // The Type byte is the position of "Family_Slope" in hltpList, for example
                // "Bessel_12dB/Oct".
                int index = hltpList.IndexOf(type);
                devMess.HpfList[_chn].Hlpf.Type = (byte)index;
                DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[_chn], 0x13,false);
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.HpfList[chn].Hlpf = devMess.HpfList[_chn].Hlpf.Clone() as Hlpf;
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[chn], 0x13, false);
                    }
                    break;

                }
            }
            else
            {
                if (slopes.IndexOf(solpe_L.Text) < 0)
                {
                    solpe_L.Text = slopes[0];
                    devMess.LpfList[_chn].Hlpf.Bypass = 0;
                }
                string type = btn.Name + "_" + solpe_L.Text;
                int index = hltpList.IndexOf(type);
                devMess.LpfList[_chn].Hlpf.Type = (byte)index;
                DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[_chn], 0x13, false);
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.LpfList[chn].Hlpf = devMess.LpfList[_chn].Hlpf.Clone() as Hlpf;
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[chn], 0x13, false);
                    }
                    break;

                }
            }
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.RefreshHlp();
        }
        /// <summary>
        /// Rebuilds the slope menu on every click: "OFF" comes first, then the slopes of the family
        /// shown on the matching type button. Each item is a fixed 101 by 22, and the menu height
        /// grows from 5 by each item's height.
        /// </summary>
        private void btn_slope_Click(object sender, EventArgs e)
        {
            MyBaseButton btn = sender as MyBaseButton;

            List<string> slopes = new List<string>();
            if (btn.Name.Contains("H"))
            {
                if (type_H.Text == "ButterWorth")
                {
                    slopes = bwList;
                }
                else if (type_H.Text == "Bessel")
                {
                    slopes = bsList;
                }
                else if (type_H.Text == "Linkwitz")
                {
                    slopes = lwList;

                }
            }
            else
            {
                if (type_L.Text == "ButterWorth")
                {
                    slopes = bwList;
                }
                else if (type_L.Text == "Bessel")
                {
                    slopes = bsList;
                }
                else if (type_L.Text == "Linkwitz")
                {
                    slopes = lwList;

                }
            }
            byte proid = Convert.ToByte(CSysMess.CurDevRow["proid"].ToString());
            string[] vChn = new string[2] { "Out4", "Out5" };
            // The items are cleared each time so that entries from the other filter or an earlier
            // family do not pile up.
            pMenu_Solpe.Items.Clear();
            pMenu_Solpe.Height = 5;
            ToolStripMenuItem off = new ToolStripMenuItem();
            off.AutoSize = false;
            off.Size = new Size(101, 22);
            off.Name = "OFF";
            off.Text = "OFF";
            off.Click += new EventHandler(slope_Click);
            pMenu_Solpe.Height += off.Height;
            pMenu_Solpe.Items.Add(off);

            foreach (string slope in slopes)
            {
                // When proid is 0x0b, channels other than Out4 and Out5 hide every slope
                // containing "36" for both filters.
                if (Array.IndexOf(vChn, _chn) < 0 && proid == 0x0b && slope.Contains("36")) continue;
                // When proid is 0x0b, Out4 and Out5 hide "36" slopes for the high-pass filter only
                // and keep them for the low-pass.
                if (Array.IndexOf(vChn, _chn) >=0 && proid == 0x0b && btn.Name.Contains("H") && slope.Contains("36")) continue;
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Name = slope;
                item.Text = slope;
                item.Size = new Size(101,22);
                item.Click += new EventHandler(slope_Click);
                pMenu_Solpe.Items.Add(item);
                pMenu_Solpe.Height += 22;
            }

            pMenu_Solpe.Show(btn, 0, btn.Height + 1);
        }

        /// <summary>
        /// Applies a chosen slope. "OFF" sets Bypass to 1 and keeps the Type. Any other choice
        /// rebuilds the Type from the type button text, for example "ButterWorth" + "_" +
        /// "24dB/Oct", and clears Bypass. Linked channels are then copied and sent.
        /// </summary>
        void slope_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem btn = sender as ToolStripMenuItem;
            MyBaseButton btnHL = pMenu_Solpe.SourceControl as MyBaseButton;
            // The button text is set before the type string is built, because that string reads
            // btnHL.Text.
            btnHL.Text = btn.Name;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (btnHL.Name.Contains("H"))
            {
                if (btn.Name == "OFF")
                {
                    devMess.HpfList[_chn].Hlpf.Bypass = 1;
                    DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[_chn], 0x13, false);
                }
                else
                {
                    string type = type_H.Text + "_" + btnHL.Text;
                    int index = hltpList.IndexOf(type);
                    devMess.HpfList[_chn].Hlpf.Type = (byte)index;
                    devMess.HpfList[_chn].Hlpf.Bypass = 0;
                    DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[_chn], 0x13, false);
                }
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.HpfList[chn].Hlpf = devMess.HpfList[_chn].Hlpf.Clone() as Hlpf;
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.HpfList[chn], 0x13, false);
                    }
                    break;

                }
            }
            else
            {
                if (btn.Name == "OFF")
                {
                    devMess.LpfList[_chn].Hlpf.Bypass = 1;
                    DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[_chn], 0x13, false);
                }
                else
                {
                    string type = type_L.Text + "_" + btnHL.Text;
                    int index = hltpList.IndexOf(type);
                    devMess.LpfList[_chn].Hlpf.Type = (byte)index;
                    devMess.LpfList[_chn].Hlpf.Bypass = 0;
                    DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[_chn], 0x13, false);
                }
                foreach (string str in AppCommon.AmLink)
                {
                    if (!str.Contains(_chn)) continue;
                    string[] outs = str.Split(',');
                    foreach (string chn in outs)
                    {
                        devMess.LpfList[chn].Hlpf = devMess.LpfList[_chn].Hlpf.Clone() as Hlpf;
                        DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.LpfList[chn], 0x13, false);
                    }
                    break;

                }
                
            }
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.RefreshHlp();
        }

        /// <summary>
        /// Asks for confirmation with message M0004; Frm002 does the actual reset.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0004") != DialogResult.Yes) return;

            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.ResetEq();
        }

        /// <summary>
        /// Toggles bypass of all PEQ bands through Frm002. If all bands are currently bypassed, it
        /// asks Frm002 to clear bypass, and otherwise to set it. The red state is then recomputed
        /// from the bands.
        /// </summary>
        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            f2.BypassEq(!_allbp);
            SetBypass();
            
        }
        /// <summary>
        /// _allbp ends true only when every band of _chn has Bypass 1; an empty band array also
        /// leaves it true. Red marks the all-bypassed state.
        /// </summary>
        public void SetBypass()
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            _allbp = true;
            for (int i = 0; i < devMess.PeqList[_chn].Length; i++)
            {
                if (devMess.PeqList[_chn][i].Peq.Bypass == 1) continue;
                _allbp = false;
                break;
            }
            btn_Bypass.ForeColor = _allbp ? Color.Red : SystemColors.ControlText;
        }

        /// <summary>
        /// Confirmation (M0011) is asked only when switching the mode on; switching it off happens
        /// without a prompt.
        /// </summary>
        private void btn_Peq_Click(object sender, EventArgs e)
        {
            if (!_peq)
            {
                if (AppCommon.ShowYesNoQuestion("M0011") != DialogResult.Yes) return;
            }
            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
            _peq = !_peq;
            f2.SetEqMode(_peq);
            btn_Peq.ForeColor = _peq ? Color.Red : SystemColors.ControlText;
            btn_Peq.Text = _peq ? AppCommon.GetText("C0001") : AppCommon.GetText("C0002");
        }

        /// <summary>
        /// Loads the preset slot named by the button, for example "l_5" gives 5. Nothing happens
        /// while the device is offline. A declined prompt repaints the buttons from device state.
        /// </summary>
        void btn_Load_Click(object sender, EventArgs e)
        {
            MyBaseButton button = sender as MyBaseButton;
            uint index = uint.Parse(button.Name.Replace("l_", ""));
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (!devMess.Online) return;
            if (AppCommon.ShowYesNoQuestion("M0005") != DialogResult.Yes)
            {
                RefreshForm();
                return;
            }
            CallPreset(index);
        }
        /// <summary>
        /// CurrentPreset is set even when offline. Online, it shows or reuses a progress bar,
        /// queues the preset's parameter frames followed by the load command, and sends only the
        /// first frame; ReadForAck releases the rest.
        /// </summary>
        private void CallPreset(uint id)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            devMess.CurrentPreset = id;
            if (!devMess.Online) return;
            FrmBar barFrm = null;
            FrmMain mainFrm = FindMain();
            if (mainFrm.Controls.ContainsKey("FrmBar"))
            {
                barFrm = mainFrm.Controls["FrmBar"] as FrmBar;
            }
            else
            {
                barFrm = new FrmBar();
                barFrm.ProStyle = FrmBar.Style.ProcessBar;
                barFrm.TopLevel = false;
                barFrm.FormBorderStyle = FormBorderStyle.None;
                barFrm.Show();
                // The bar is centred in the main form. For example, an 800 by 600 form with a 300
                // by 50 bar gives Top 275 and Left 250.
                barFrm.Top = (mainFrm.Height - barFrm.Height) / 2;
                barFrm.Left = (mainFrm.Width - barFrm.Width) / 2;
                mainFrm.Controls.Add(barFrm);
                barFrm.BringToFront();
            }
            _readMark = 2;
            // PresetIndex holds the slot only while GetDevParam builds the frames, and it is reset
            // to 0x00 right after.
            devMess.PresetIndex = (byte)id;
            _frameQueue = AppCommon.GetDevParam(CSysMess.CurDevRow, 0x05, devMess.PresetIndex, false);
            ProPresetLoad proLoad = new ProPresetLoad();
            proLoad.LoadNo = id;
            DataFrame frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, proLoad, 0x0b);
            // The load command is enqueued last, so it is sent after all parameter frames.
            _frameQueue.Enqueue(frame);
            // Maximum is taken before the first dequeue, so it counts every frame including the
            // first.
            barFrm.Maximum = _frameQueue.Count;
            devMess.PresetIndex = 0x00;
            // Set before the first frame goes out so that its acknowledgement is not ignored.
            _isRead = true;
            DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());

        }
        
        /// <summary>
        /// Saves the current device parameters to the slot named by the button. It asks before
        /// overwriting a slot already flagged as used and takes a name from Frm005a. On OK it
        /// stores the archive, name and flag, marks the slot current and sends the save command.
        /// </summary>
        void btn_Save_Click(object sender, EventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            if (!devMess.Online) return;
            MyBaseButton button = sender as MyBaseButton;
            uint index = uint.Parse(button.Name.Replace("p_", ""));
            // Snapshot of the device's current parameters, stored in Aarhive only if the user
            // confirms.
            DevArchive archive = AppCommon.BuildArchive(CSysMess.CurDevRow);
            if (devMess.PresetFlag[index] == 1)
            {
                if (AppCommon.ShowYesNoQuestion("M0010") != DialogResult.Yes) return;
            }
            Frm005a frmSave = new Frm005a();
            frmSave.pName = button.Text;
            frmSave.ShowDialog();
            if (frmSave.DialogResult != DialogResult.OK) return;

            button.Text = frmSave.pName;
            devMess.Aarhive[index] = archive;
            devMess.ArchiveNames[index] = button.Text;
            devMess.PresetFlag[index] = 1;

            ProPresetSave proSave = new ProPresetSave();
            proSave.PresetNo = index;
            // PadRight fills short names to 20 characters with spaces; longer names pass through
            // at full length.
            proSave.PresetName =button.Text.PadRight(20, ' ').ToArray();
            devMess.CurrentPreset = index;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, proSave, 0x0a,true);
            RefreshForm();

        }

        /// <summary>
        /// Advances a preset load by one step on the UI thread. While frames remain, it moves the
        /// bar to Maximum minus the remaining count (Maximum 10 with 7 left shows 3) and enqueues
        /// the next frame for device key. When the queue is empty, it ends the load, drops all
        /// channel links, redraws Frm002, Frm001, Frm003 and this panel, and closes the bar.
        /// </summary>
        void ReadForAck(string key, uint err)
        {
            Action action = () =>
            {
                FrmMain mainFrm = FindMain();
                FrmBar barFrm = mainFrm.Controls["FrmBar"] as FrmBar;
                // With no bar on the main form, the acknowledgement is ignored and the queue does
                // not advance.
                if (barFrm == null) return;
                switch (_readMark)
                {
                    case 0x01:
                        
                        if (_frameQueue.Count == 0)
                        {
                            barFrm.BarValue = barFrm.Maximum;
                            _isRead = false;
                            _readMark = 0;
                            AppCommon.AmLink.Clear();
                            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
                            f2.RefreshForm();
                            Frm001 f1 = AppCommon.OpenForm["Frm001"] as Frm001;
                            f1.RefreshForm();
                            Frm003 f3 = AppCommon.OpenForm["Frm003"] as Frm003;
                            f3.RefreshForm();
                            RefreshForm();
                            barFrm.Close();
                        }
                        else
                        {
                            barFrm.BarValue = barFrm.Maximum- _frameQueue.Count;
                            DataSend.DevFrameList[key].Enqueue(_frameQueue.Dequeue());
                        }
                        break;
                    case 0x02:
                        if (_frameQueue.Count == 0)
                        {
                            barFrm.BarValue = barFrm.Maximum;
                            _isRead = false;
                            _readMark = 0;
                            AppCommon.AmLink.Clear();
                            Frm002 f2 = AppCommon.OpenForm["Frm002"] as Frm002;
                            f2.RefreshForm();
                            Frm001 f1 = AppCommon.OpenForm["Frm001"] as Frm001;
                            f1.RefreshForm();
                            Frm003 f3 = AppCommon.OpenForm["Frm003"] as Frm003;
                            f3.RefreshForm();
                            RefreshForm();
                            barFrm.Close();
                        }
                        else
                        {
                            barFrm.BarValue = barFrm.Maximum - _frameQueue.Count;
                            DataSend.DevFrameList[key].Enqueue(_frameQueue.Dequeue());
                        }
                        break;
                }
            };
            // Invoke needs a window handle, so acknowledgements that arrive before the handle
            // exists are dropped.
            if (this.IsHandleCreated == false) return;
            if (_isRead == false) return;

            this.Invoke(action);
        }

        /// <summary>
        /// Returns the first open form named "FrmMain", or null if none is open.
        /// </summary>
        private FrmMain FindMain()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name != "FrmMain") continue;
                return form as FrmMain;
            }
            return null;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // 双缓冲
                return cp;
            }
        }

        /// <summary>
        /// Writes the input gate threshold and sends it immediately on every change, with no timer.
        /// </summary>
        private void upTxt_Ng_ValueChanged(object sender, EventArgs e)
        {
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            devMess.NoiseGateList["In"].RmsDrc.Thrd = upTxt_Ng.Value;
            DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.NoiseGateList["In"], 0x13,false);
        }

        /// <summary>
        /// The booster key comes from the control name, so "upTxt_Treble" gives "Treble". The value
        /// is stored at once, but sending waits for tm_Booster, which remembers only the channel
        /// edited last before it fires.
        /// </summary>
        private void booster_ValueChanged(object sender, EventArgs e)
        {
            UpDownText txt = sender as UpDownText;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            string boosterKey = txt.Name.Split('_')[1];
            devMess.BoosterList[boosterKey].Booster.Value = txt.Value;
            tm_Booster.Channel = boosterKey;
            tm_Booster.Enabled = true;
        }

        private void tm_Booster_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabled first, so each burst of edits produces one send.
            tm_Booster.Enabled = false;
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;

            DevOpt.FrameBuild.BuildFrame(CSysMess.CurDevRow, devMess.BoosterList[tm_Booster.Channel], 0x13, false);
            
            

        }
        private void btn_Link_Click(object sender, EventArgs e)
        {
            pMenu_Link.Show(btn_Link, 0, btn_Link.Height + 1);
        }

        /// <summary>
        /// Frm001.Lr_Link reports whether linking took effect, and the link state and caption
        /// change only when it returns true.
        /// </summary>
        private void btn_LR_Link_Click(object sender, EventArgs e)
        {
            Frm001 f1 = AppCommon.OpenForm["Frm001"] as Frm001;
            if (f1.Lr_Link())
            {
                _linkType = 1;
                btn_Link.Text = btn_LR_Link.Text;
            }
            
        }
        private void btn_All_Link_Click(object sender, EventArgs e)
        {
            Frm001 f1 = AppCommon.OpenForm["Frm001"] as Frm001;
            if (f1.All_Link())
            {
                _linkType = 2;
                btn_Link.Text = btn_All_Link.Text;
            }

        }
        /// <summary>
        /// Always resets the link state to 0. The caption is left as it is until SetLanguage maps 0
        /// to the "cancel" item's text.
        /// </summary>
        private void btn_Del_Link_Click(object sender, EventArgs e)
        {
            Frm001 f1 = AppCommon.OpenForm["Frm001"] as Frm001;
            f1.Clear_Link();
            _linkType = 0;
        }
        /// <summary>
        /// Applies the shared translations first, then sets captions that depend on state. For link
        /// states 0 to 2, the generic C0035 caption on btn_Link is replaced by the text of the
        /// matching link menu item.
        /// </summary>
        public void SetLanguage()
        {
            AppCommon.SetText(this);
            DevMess devMess = CSysMess.CurDevRow["mess"] as DevMess;
            btn_LR_Link.Text = AppCommon.GetText("C0034");
            btn_All_Link.Text = AppCommon.GetText("C0056");
            btn_Del_Link.Text = AppCommon.GetText("C0057");
            btn_Reset.Text = AppCommon.GetText("C0016");
            btn_Reset.Refresh();
            btn_Bypass.Text = AppCommon.GetText("C0017");
            btn_Bypass.Refresh();
            btn_Peq.Text = _peq ? AppCommon.GetText("C0001") : AppCommon.GetText("C0002");
            btn_Peq.Refresh();
            btn_Link.Text = AppCommon.GetText("C0035");
            btn_Link.Refresh();
            if (_linkType == 0) btn_Link.Text = btn_Del_Link.Text;
            if (_linkType == 1) btn_Link.Text = btn_LR_Link.Text;
            if (_linkType == 2) btn_Link.Text = btn_All_Link.Text;
        }
    }
}

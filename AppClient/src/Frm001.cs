/*
 * Drives the output-channel gain strip. It builds one fader per channel in the device's gain list,
 * mirrors each fader's value, mute and phase into the shared DevMess model in CSysMess.CurDevRow,
 * and turns changes into frames through FrameBuild. Fader drags only update the model and arm
 * tm_Send, while mouse-up, mute and phase send at once. Choosing a speaker position from the
 * channel menu writes the out mode, loads crossover values from the speakset rows that InitilFrom
 * reads, and sends filter and mode frames. Bulk actions fill _frameQueue and, for an online
 * device, send one frame; ReadForAck then releases the next frame on each acknowledgement while
 * advancing the FrmBar progress bar. The selected channel in _chn and the link groups in
 * AppCommon.AmLink are shared with Frm002, Frm003, Frm005 and FrmMain, which are pointed at the
 * channel and refreshed after changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevOpt;
using System.Timers;
using System.Drawing;

namespace AppClient
{

    public partial class Frm001 : BaseForm, IForm, ILangForm
    {

        /// <summary>
        /// One-shot delay for fader drags: the ValueChanged handlers store a channel name in
        /// Channel and enable it, and tm_Send_Elapsed sends that channel's frame; with
        /// SynchronizingObject set to the form in the designer, Elapsed is raised on the form's
        /// thread.
        /// </summary>
        private WinCtls.MyTimer tm_Send;
        private WinCtls.MyPanel myPanel1;
        private WinCtls.MyPanel panel1;
        private System.Windows.Forms.Panel pnl_G;
        /// <summary>
        /// Master fader; its Name "Main" is the key used in McuGainList and the value
        /// tm_Send_Elapsed tests to choose the master frame.
        /// </summary>
        private MainTextBar Main;
        private WinCtls.MyBaseButton btn_QuSet;
        /// <summary>
        /// Speaker-position menu shown under a channel fader. Item names follow
        /// ts_site_side_speaker, e.g. ts_0_1_4 is site 0, side 1, speaker 4, and fc_Click,
        /// item_MouseEnter and SetLimit parse these parts, so renaming an item changes what it
        /// writes to the device. The subwoofer group ts_3_8 carries 8 in the side slot and the side
        /// in the speaker slot.
        /// </summary>
        private WinCtls.MyContextMenuStrip Menu_Fc;
        private System.Windows.Forms.ToolStripMenuItem ts_0;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_7;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_4;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_6;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_3;
        private System.Windows.Forms.ToolStripMenuItem ts_0_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_7;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_4;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_6;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_2;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_3;
        private System.Windows.Forms.ToolStripMenuItem ts_0_2_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_7;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_4;
        private System.Windows.Forms.ToolStripMenuItem ts_1_1_1;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_7;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_4;
        private System.Windows.Forms.ToolStripMenuItem ts_1_2_1;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_7;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_4;
        private System.Windows.Forms.ToolStripMenuItem ts_2_3_1;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_3;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_1;
        private System.Windows.Forms.ToolStripMenuItem ts_3_8_2;
        /// <summary>
        /// Quick-setup menu holding the defaults, full-range and clear actions, opened by
        /// btn_QuSet_Click.
        /// </summary>
        private WinCtls.MyContextMenuStrip pMenu_Set;
        private System.Windows.Forms.ToolStripMenuItem ts_Default;
        private System.Windows.Forms.ToolStripMenuItem ts_Clear;
        private System.Windows.Forms.ToolStripMenuItem btn_SetFull;
        /// <summary>
        /// Speakset rows for the current product, loaded by InitilFrom; fc_Click looks up the
        /// crossover values for a chosen speaker code here, so InitilFrom must run before any menu
        /// choice.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Wires the master fader, the send timer and the acknowledgement event once the designer
        /// has created the controls; the channel faders are created and wired later, in InitGain.
        /// </summary>
        public Frm001()
        {
            InitializeComponent();
            Main.BarMouseUp += new MouseEventHandler(Main_BarMouseUp);
            Main.ValueChanged += new EventHandler(Main_ValueChanged);
            Main.MuteButtonClick += new EventHandler(Main_MuteButtonClick);
            tm_Send.Elapsed += new ElapsedEventHandler(tm_Send_Elapsed);
            // Every acknowledgement from the device layer reaches ReadForAck, which releases the
            // next queued frame of a running bulk batch.
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
            // All seven Menu_Fc items are ToolStripMenuItem, so the cast in foreach holds. ts_0
            // (OFF) is skipped because it has no submenu and its own ts_0_Click handler from the
            // designer; every other group gets hover-time enabling, and its children write the out
            // mode through fc_Click.
            foreach (ToolStripMenuItem ti in Menu_Fc.Items)
            {
                if (ti.Name == "ts_0")
                {
                    continue;
                }
                ti.MouseEnter += new EventHandler(item_MouseEnter);
                foreach (ToolStripMenuItem tii in ti.DropDownItems)
                {
                    tii.Click += new EventHandler(fc_Click);
                }
            }

        }

        /// <summary>
        /// True only while a bulk batch is being sent; ReadForAck ignores acknowledgements
        /// otherwise.
        /// </summary>
        private bool _isRead = false;
        /// <summary>
        /// Frames of the current bulk batch not yet handed to the device queue. ts_Default_Click,
        /// btn_SetFull_Click, ts_Clear_Click and All_Link share it, and each clears it before
        /// filling it.
        /// </summary>
        private Queue<DataFrame> _frameQueue = new Queue<DataFrame>();
        /// <summary>
        /// Set by btn_SetFull_Click and cleared by defaults, clear and any menu choice. While it is
        /// true, channel labels show the C0051 text instead of the stored speaker name, and the
        /// out-mode button stays disabled after a batch finishes.
        /// </summary>
        private bool _fullRange = false;

        /// <summary>
        /// Name of the selected channel. It is also a control name in pnl_G and a key in the
        /// DevMess lists, and it defaults to "Out0".
        /// </summary>
        private string _chn = "Out0";
        /// <summary>
        /// Setting the channel from outside highlights only the fader with that name and clears
        /// every link mark. It then marks each name in the first AmLink entry containing the
        /// channel; entries here are comma-separated, so "Out0,Out1" marks both faders when Chn is
        /// "Out1", and later entries are not examined.
        /// </summary>
        public string Chn
        {
            get
            {
                return _chn;
            }
            set
            {
                _chn = value;
                MyNiceTextBar tb = null;
                foreach (Control ctl in pnl_G.Controls)
                {
                    if (!(ctl is MyNiceTextBar))
                    {
                        continue;
                    }
                    tb = ctl as MyNiceTextBar;
                    tb.Activity = tb.Name == _chn ? true : false;
                    tb.Linked = false;
                }

                foreach (string key in AppCommon.AmLink)
                {
                    if (!key.Contains(_chn))
                    {
                        continue;
                    }
                    string[] s = key.Split(',');
                    foreach (string ss in s)
                    {
                        MyNiceTextBar tb2 = pnl_G.Controls[ss] as MyNiceTextBar;
                        tb2.Linked = true;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the model into the faders. For each GainList key, the fader with that name gets
        /// value, mute, phase and highlight, and its speaker label comes from the OutSetDt row with
        /// that chn; a channel without such a row keeps its old label. Link marks are then redrawn
        /// and the master fader is loaded from McuGainList["Main"].
        /// </summary>
        public void RefreshForm()
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                tb.Value = mess.GainList[key].Gain.Value;
                tb.MuteValue = mess.GainList[key].Gain.Mute;
                tb.PhaseValue = mess.GainList[key].Gain.Phase;
                tb.Activity = key == _chn ? true : false;
                DataRow[] drs = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                if (drs.Length == 0) continue;
                tb.OutText = drs[0]["text"].ToString();
            }

            foreach (string key in AppCommon.AmLink)
            {
                // When AuxMode.Mode is 1, link entries are read as two names joined by '-', and
                // both faders are marked if the entry contains the selected channel. Otherwise
                // each entry is looked up as a single control name and marked when the selected
                // channel itself is an entry of AmLink. Names without a fader are skipped.
                if (mess.AuxMode.AuxMode.Mode == 1)
                {
                    if (!key.Contains(_chn))
                        continue;
                    string[] s = key.Split('-');
                    MyNiceTextBar tb = pnl_G.Controls[s[0]] as MyNiceTextBar;
                    if (tb == null) continue;
                    tb.Linked = true;
                    MyNiceTextBar tb2 = pnl_G.Controls[s[1]] as MyNiceTextBar;
                    if (tb2 == null) continue;
                    tb2.Linked = true;
                }
                else
                {
                    MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                    if (tb == null) continue;
                    tb.Linked = AppCommon.AmLink.Contains(_chn) ? true : false;
                }

            }
            Main.Value = mess.McuGainList["Main"].Gain.Value;
            Main.MuteValue = mess.McuGainList["Main"].Gain.Mute;
            Main.PhaseValue = mess.McuGainList["Main"].Gain.Phase;
        }
        /// <summary>
        /// Prepares the form for the device in CSysMess.CurDevRow: it loads the speakset rows for
        /// its proid into dt, drops all links, selects "Out0" and builds the faders. Call it before
        /// RefreshForm, which expects a fader for every GainList key.
        /// </summary>
        public void InitilFrom()
        {
            dt = CSysMess.DB.ExecSql("select * from speakset where proid=" + CSysMess.CurDevRow["proid"]);
            AppCommon.AmLink.Clear();
            _chn = "Out0";

            InitGain();
        }

        /// <summary>
        /// Builds one fader per GainList key, named by that key, so later lookups through
        /// pnl_G.Controls[key] find it. When the control count already equals the key count it
        /// returns early and keeps the existing faders and their handlers.
        /// </summary>
        private void InitGain()
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (pnl_G.Controls.Count == mess.GainList.Keys.Count) return;
            pnl_G.Controls.Clear();
            int index = 0;
            int adjX = 0;
            if (mess.GainList.Keys.Count == 8)
                adjX = 0;
            else
                adjX = 0;
            // Gap between the 78-pixel faders, chosen so n faders and n+1 gaps fill the panel,
            // with fixed extras for 6 and 4 channels. At the designed width of 651, 8 channels
            // give (651-624)/9 = 3, 6 give 183/7 = 26 plus 9 = 35, and 4 give 339/5 = 67 plus 44 =
            // 111.
            int addX = (pnl_G.Width - mess.GainList.Keys.Count * 78) / (mess.GainList.Keys.Count + 1);
            if (mess.GainList.Keys.Count == 6)
                addX += 9;
            if (mess.GainList.Keys.Count == 4)
                addX += 44;

            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = new MyNiceTextBar();
                tb.BackColor = Color.Transparent;
                tb.Size = new Size(78, 181);
                // The left edge is index times (78 + gap). With 8 channels the edges are 0, 81,
                // ... 567, so the last fader ends at 645, inside 651. With 6 channels the step is
                // 113, and the last fader is moved 1 pixel right, to 566.
                tb.Location = new Point(adjX + (tb.Width + addX) * index, 8);
                if (mess.GainList.Keys.Count == 6 && index == mess.GainList.Keys.Count - 1)
                    tb.Left = adjX + (tb.Width + addX) * index + 1;
                // Gain range -60 to +6 with one decimal place, the same as the master fader in the
                // designer. New faders start at 0 with mute 0 and phase 1 until RefreshForm loads
                // the device values.
                tb.MaxValue = 6;
                tb.MinValue = -60;
                tb.MuteValue = 0;
                tb.Name = key;
                tb.Value = 0;
                tb.PhaseValue = 1;
                tb.Places = 1;
                tb.TabIndex = index;
                tb.TabStop = false;
                tb.TickFrequency = 5;
                tb.TickLargeStep = 1;
                // Labels are numbered from 1 in key order, so the third key shows "CH 3".
                tb.ChnText = "CH " + (index + 1);
                tb.Activity = key == _chn ? true : false;
                tb.BarMouseUp += new MouseEventHandler(tb_BarMouseUp);
                tb.PhaseButtonClick += new EventHandler(tb_PhaseButtonClick);
                tb.MuteButtonClick += new EventHandler(tb_MuteButtonClick);
                tb.ValueChanged += new EventHandler(tb_ValueChanged);
                tb.MouseDown += new MouseEventHandler(tb_MouseDown);
                tb.OutMdClick += new EventHandler(tb_OutMdClick);
                pnl_G.Controls.Add(tb);
                index++;
            }

        }
        #region ===========主控面板事件===============
        /// <summary>
        /// Mouse-up on the master fader sends its final value at once with code 0x13. A timer send
        /// armed by Main_ValueChanged can still follow.
        /// </summary>
        private void Main_BarMouseUp(object sender, MouseEventArgs e)
        {
            MainTextBar tb = sender as MainTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.McuGainList[tb.Name].Gain.Value = tb.Value;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[tb.Name], 0x13, false);
        }

        #endregion
        #region ==============通道面板事件==================
        /// <summary>
        /// Clicking a fader makes it the selected channel: only it stays highlighted and every link
        /// mark is cleared. The name is pushed to Frm002, Frm003 and Frm005, which must be
        /// registered in AppCommon.OpenForm. The faders of the first link group containing the
        /// channel are then marked again.
        /// </summary>
        private void tb_MouseDown(object sender, MouseEventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            foreach (Control ctl in pnl_G.Controls)
            {
                if (!(ctl is MyNiceTextBar))
                {
                    continue;
                }
                MyNiceTextBar tb2 = ctl as MyNiceTextBar;
                tb2.Linked = false;
                if (tb2 == tb)
                    continue;
                tb2.Activity = false;
            }
            tb.Activity = true;
            _chn = tb.Name;
            Frm002 frm002 = AppCommon.OpenForm["Frm002"] as Frm002;
            frm002.Chn = _chn;
            Frm003 frm003 = AppCommon.OpenForm["Frm003"] as Frm003;
            frm003.Chn = _chn;
            Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
            frm005.Chn = _chn;
            foreach (string key in AppCommon.AmLink)
            {
                if (!key.Contains(_chn))
                {
                    continue;
                }
                string[] s = key.Split(',');
                foreach (string ss in s)
                {
                    MyNiceTextBar tb2 = pnl_G.Controls[ss] as MyNiceTextBar;
                    tb2.Linked = true;
                }
                break;
            }
        }
        /// <summary>
        /// Mouse-up writes the fader value into the channel's gain entry and sends that entry at
        /// once with code 0x06. The phase and mute handlers below change one field and send the
        /// same gain entry.
        /// </summary>
        private void tb_BarMouseUp(object sender, MouseEventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.GainList[tb.Name].Gain.Value = tb.Value;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[tb.Name], 0x06, false);
        }
        private void tb_PhaseButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.GainList[tb.Name].Gain.Phase = (byte)tb.PhaseValue;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[tb.Name], 0x06, false);
        }

        private void tb_MuteButtonClick(object sender, EventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.GainList[tb.Name].Gain.Mute = (byte)tb.MuteValue;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[tb.Name], 0x06, false);
        }

        /// <summary>
        /// During a drag the model follows every change, but sending waits for tm_Send. Channel
        /// holds a single name, so if two faders change before the timer elapses, the timer sends
        /// only the one written last.
        /// </summary>
        private void tb_ValueChanged(object sender, EventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.GainList[tb.Name].Gain.Value = tb.Value;
            tm_Send.Channel = tb.Name;
            tm_Send.Enabled = true;
        }
        #endregion
        #region=============主控面板事件=================

        /// <summary>
        /// Same deferral for the master fader; tm_Send_Elapsed recognises its Name "Main".
        /// </summary>
        private void Main_ValueChanged(object sender, EventArgs e)
        {
            MainTextBar tb = sender as MainTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.McuGainList[tb.Name].Gain.Value = tb.Value;
            tm_Send.Channel = tb.Name;
            tm_Send.Enabled = true;
        }

        private void Main_MuteButtonClick(object sender, EventArgs e)
        {
            MainTextBar tb = sender as MainTextBar;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            mess.McuGainList[tb.Name].Gain.Mute = (byte)tb.MuteValue;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[tb.Name], 0x13, false);
        }
        #endregion

        /// <summary>
        /// Disables the timer first so each arming yields one send. It then routes by name: "Main"
        /// is sent from McuGainList with code 0x13, and any other channel from GainList with code
        /// 0x06.
        /// </summary>
        private void tm_Send_Elapsed(object sender, ElapsedEventArgs e)
        {
            tm_Send.Enabled = false;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            if (tm_Send.Channel == "Main")
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.McuGainList[tm_Send.Channel], 0x13, false);
            }
            else
            {
                FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.GainList[tm_Send.Channel], 0x06, false);
            }

        }

        /// <summary>
        /// Stores the clicked fader in Menu_Fc.Tag, which item_MouseEnter, fc_Click and ts_0_Click
        /// read as the target channel, and opens the menu just below the fader.
        /// </summary>
        private void tb_OutMdClick(object sender, EventArgs e)
        {
            MyNiceTextBar tb = sender as MyNiceTextBar;
            Menu_Fc.Tag = tb;
            Menu_Fc.Show(tb, 0, tb.Height);
        }
        /// <summary>
        /// Returns the open form named "FrmMain", or null when none is open; GetFrmMain performs
        /// the same search.
        /// </summary>
        private FrmMain FindMain()
        {
            FrmMain frm = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name != "FrmMain")
                {
                    continue;
                }
                frm = f as FrmMain;
                break;
            }
            return frm;
        }
        /// <summary>
        /// Pumps a bulk batch one frame per acknowledgement. It does nothing before the window
        /// handle exists, because Invoke needs one, or when no batch is running. Each ack either
        /// hands the next frame from _frameQueue to the device queue named by key and advances the
        /// bar, or, when the queue is empty, fills the bar, ends the batch, reloads the faders and
        /// closes the bar. The err value is not used.
        /// </summary>
        private void ReadForAck(string key, uint err)
        {
            if (!IsHandleCreated)
                return;
            if (!_isRead)
                return;
            Invoke(new MethodInvoker(delegate ()
            {
                FrmMain frm = FindMain();
                FrmBar fbar = (frm).Controls["FrmBar"] as FrmBar;
                // If the progress bar is not found, the ack is ignored and _isRead stays true.
                if (fbar == null) return;
                if (_frameQueue.Count == 0)
                {
                    fbar.BarValue = fbar.Maximum;
                    _isRead = false;
                    RefreshForm();
                    // RefreshForm has just reset the labels from OutSetDt. After a full-range
                    // batch, the C0051 label and the disabled out-mode button are therefore
                    // applied again to every channel that has an OutSetDt row.
                    if (_fullRange)
                    {
                        #region 引导界面
                        DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
                        foreach (string itemp in mess.GainList.Keys)
                        {
                            MyNiceTextBar tb = pnl_G.Controls[itemp] as MyNiceTextBar;
                            DataRow[] drs = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                            if (drs.Length == 0) continue;
                            tb.OutText = AppCommon.GetText("C0051");
                            tb.OutEnable = false;
                        }
                        #endregion
                    }
                    fbar.Close();
                }
                else
                {
                    // Progress counts frames already handed over. With 24 frames the starter sends
                    // the first and leaves 23; the first ack shows 24 - 23 = 1 and releases the
                    // next, and the ack that finds the queue empty shows 24 and finishes.
                    fbar.BarValue = fbar.Maximum - _frameQueue.Count;
                    DataSend.DevFrameList[key].Enqueue(_frameQueue.Dequeue());
                }
            }));
        }
        #region ==================Save==================

        /// <summary>
        /// Applies a chosen speaker position to the channel in Menu_Fc.Tag. Links are dropped and
        /// the out mode is written to the model and to OutSetDt. The HPF and LPF are loaded from
        /// the speakset row for the speaker code, and the three items are sent at once. The other
        /// forms and this one are then refreshed on that channel.
        /// </summary>
        private void fc_Click(object sender, EventArgs e)
        {
            if (CSysMess.CurDevRow == null) return;
            AppCommon.AmLink.Clear();
            foreach (Control ctl in pnl_G.Controls)
            {
                if (!(ctl is MyNiceTextBar))
                {
                    continue;
                }
                MyNiceTextBar tb = (MyNiceTextBar)ctl;
                tb.Linked = false;
            }

            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            ToolStripMenuItem tsItem = sender as ToolStripMenuItem;
 
            MyNiceTextBar target = Menu_Fc.Tag as MyNiceTextBar;
            #region
            // The name parts give site, side and speaker, but the subwoofer group stores 8 in the
            // middle part. ts_0_1_4 yields Site 0, Side 1, Speaker 4, while ts_3_8_1 yields Site
            // 3, Side 1, Speaker 8; item_MouseEnter searches OutSetDt with the same swap.
            string[] nameParts = tsItem.Name.Split('_');
            byte site = byte.Parse(nameParts[1]);
            byte side = byte.Parse(nameParts[2]);
            byte speaker = byte.Parse(nameParts[3]);

            mess.OutModeList[target.Name].OutMode.Side = side == 8 ? speaker : side;
            mess.OutModeList[target.Name].OutMode.Site = site;
            mess.OutModeList[target.Name].OutMode.Speaker = side == 8 ? side : speaker;

            // The channel must have an OutSetDt row. Its site, side, spk and display text are kept
            // in step with the model so that hover checks see the new assignment.
            DataRow[] rows = AppCommon.OutSetDt.Select("chn='" + target.Name + "'");
            rows[0]["site"] = mess.OutModeList[target.Name].OutMode.Site;
            rows[0]["side"] = mess.OutModeList[target.Name].OutMode.Side;
            rows[0]["spk"] = mess.OutModeList[target.Name].OutMode.Speaker;
            rows[0]["text"] = AppCommon.SetOutName(mess.OutModeList[target.Name].OutMode.Site,
                mess.OutModeList[target.Name].OutMode.Side, mess.OutModeList[target.Name].OutMode.Speaker);
            // Crossover values come from the first speakset row whose spk equals the speaker code:
            // hbp, hp and hs fill the HPF bypass, Fc and type, and lbp, lp and ls fill the LPF. A
            // row must exist for every speaker code the menu can produce.
            DataRow[] drTemps = dt.Select("spk=" + mess.OutModeList[target.Name].OutMode.Speaker);
            mess.HpfList[target.Name].Hlpf.Bypass =Convert.ToByte( drTemps[0]["hbp"].ToString());
            mess.HpfList[target.Name].Hlpf.Fc = Convert.ToUInt32(drTemps[0]["hp"].ToString());
            mess.HpfList[target.Name].Hlpf.Type = Convert.ToByte(drTemps[0]["hs"].ToString());

            mess.LpfList[target.Name].Hlpf.Bypass = Convert.ToByte(drTemps[0]["lbp"].ToString());
            mess.LpfList[target.Name].Hlpf.Fc = Convert.ToUInt32(drTemps[0]["lp"].ToString());
            mess.LpfList[target.Name].Hlpf.Type = Convert.ToByte(drTemps[0]["ls"].ToString());


            // Each of the three items is sent immediately with code 19, the decimal form of 0x13.
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[target.Name], 19, false);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[target.Name], 19, false);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.OutModeList[target.Name], 19, false);

            #endregion
            // Ends full-range labelling. Frm003, Frm002 and Frm005 are pointed at this channel and
            // reloaded, and _chn follows; RefreshForm and Clear_Link then redraw the faders and
            // FrmMain.
            _fullRange = false;
            Frm003 frm003 = AppCommon.OpenForm["Frm003"] as Frm003;
            frm003.Chn = target.Name;
            frm003.RefreshForm();

            Frm002 frm002 = AppCommon.OpenForm["Frm002"] as Frm002;
            frm002.Chn = target.Name;
            frm002.RefreshForm();

            Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
            frm005.Chn = target.Name;
            frm005.RefreshForm();
            _chn = target.Name;
            RefreshForm();
            Clear_Link();

        }
        /// <summary>
        /// OFF resets the channel in Menu_Fc.Tag to site, side and speaker 0. It bypasses both
        /// filters with type 1, using the same Fc 20 and 20000 that btn_SetFull_Click and
        /// ts_Clear_Click use, sends the three items at once, and refreshes the same forms as
        /// fc_Click.
        /// </summary>
        private void ts_0_Click(object sender, EventArgs e)
        {
            AppCommon.AmLink.Clear();
            foreach (Control ctl in pnl_G.Controls)
            {
                if (!(ctl is MyNiceTextBar))
                {
                    continue;
                }
                MyNiceTextBar tb = (MyNiceTextBar)ctl;
                tb.Linked = false;
            }

            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            MyNiceTextBar target = Menu_Fc.Tag as MyNiceTextBar;
            #region
            DataRow[] rows = AppCommon.OutSetDt.Select("chn='" + target.Name + "'");

            mess.OutModeList[target.Name].OutMode.Side = 0;
            mess.OutModeList[target.Name].OutMode.Site = 0;
            mess.OutModeList[target.Name].OutMode.Speaker = 0;
            // These column names are capitalised while fc_Click uses lower case; DataRow lookup by
            // name falls back to a case-insensitive match, so both reach the same columns.
            rows[0]["Site"] = mess.OutModeList[target.Name].OutMode.Site;
            rows[0]["Side"] = mess.OutModeList[target.Name].OutMode.Side;
            rows[0]["Spk"] = mess.OutModeList[target.Name].OutMode.Speaker;
            rows[0]["text"] = AppCommon.SetOutName(mess.OutModeList[target.Name].OutMode.Site,
                mess.OutModeList[target.Name].OutMode.Side, mess.OutModeList[target.Name].OutMode.Speaker);

            mess.HpfList[target.Name].Hlpf.Bypass = 1;
            mess.HpfList[target.Name].Hlpf.Fc = 20;
            mess.HpfList[target.Name].Hlpf.Type = 1;

            mess.LpfList[target.Name].Hlpf.Bypass = 1;
            mess.LpfList[target.Name].Hlpf.Fc = 20000;
            mess.LpfList[target.Name].Hlpf.Type = 1;

            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[target.Name], 19, false);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[target.Name], 19, false);
            FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.OutModeList[target.Name], 19, false);

            #endregion
            _fullRange = false;
            Frm003 frm003 = AppCommon.OpenForm["Frm003"] as Frm003;
            frm003.Chn = target.Name;
            frm003.RefreshForm();

            Frm002 frm002 = AppCommon.OpenForm["Frm002"] as Frm002;
            frm002.Chn = target.Name;
            frm002.RefreshForm();

            Frm005 frm005 = AppCommon.OpenForm["Frm005"] as Frm005;
            frm005.Chn = target.Name;
            frm005.RefreshForm();
            _chn = target.Name;
            RefreshForm();
            Clear_Link();
        }
        /// <summary>
        /// Runs when the pointer enters a position group and decides which speaker items may be
        /// picked for the channel in Menu_Fc.Tag. Each item is first enabled unless another channel
        /// already holds that exact site, side and speaker, and it is checked when any channel
        /// holds it; this resets the state left by the previous hover. Further limits follow from
        /// the other channels' speaker codes through SetLimit.
        /// </summary>
        void item_MouseEnter(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            MyNiceTextBar tb = Menu_Fc.Tag as MyNiceTextBar;
            string[] groupParts = item.Name.Split('_');
            byte site = byte.Parse(groupParts[1]);
            byte side = byte.Parse(groupParts[2]);

            DataTable outSetDt = AppCommon.OutSetDt;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (ToolStripMenuItem child in item.DropDownItems)
            {
                string[] childParts = child.Name.Split('_');
                byte speaker = byte.Parse(childParts[3]);
                // Subwoofer items are stored with the side and speaker parts swapped, as in
                // fc_Click, so this query swaps them back: ts_3_8_2 looks for site 3, side 2, spk
                // 8.
                if (site == 3 && side == 8)
                {
                    DataRow[] drs = outSetDt.Select("site=" + site + " and side=" + speaker + " and spk=" + side);
                    if (drs.Length > 0)
                    {
                        string chn = drs[0]["chn"].ToString();
                        child.Enabled = chn == tb.Name ? true : false;
                    }
                    else
                    {
                        child.Enabled = true;
                    }
                    child.Checked = drs.Length > 0 ? true : false;
                }
                else
                {
                    DataRow[] drs = outSetDt.Select("site=" + site + " and side=" + side + " and spk=" + speaker);
                    if (drs.Length > 0)
                    {
                        string chn = drs[0]["chn"].ToString();
                        child.Enabled = chn == tb.Name ? true : false;
                    }
                    else
                    {
                        child.Enabled = true;
                    }
                    child.Checked = drs.Length > 0 ? true : false;
                }
            }

            // oppositeSide is the opposite side for the pairing check below: side 1 gives 2, and any other
            // side gives 1.
            byte oppositeSide = 1;
            if (side == 1) oppositeSide = 2;
            // Site 2 is checked only against other channels on the same site and side, and each of
            // their speaker codes narrows this channel's choices.
            if (site == 2)
            {
                DataView dv = new DataView(outSetDt);
                dv.RowFilter = "site=" + site + " and side=" + side + " and chn<>'" + tb.Name + "'";
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    byte spk = Convert.ToByte(dr["spk"].ToString());
                    SetLimit(item, spk);
                }
                return;
            }
            // fname rebuilds the menu name of this channel's current subwoofer choice, e.g. Site
            // 3, Speaker 8, Side 1 gives "ts_3_8_1". While this channel is not on side 3, any
            // channel holding side 3 blocks ts_3_8_1 and ts_3_8_2. Two or more subwoofer rows with
            // another side leave only this channel's own item of those two open and block
            // ts_3_8_3, and exactly one such row blocks ts_3_8_3.
            if (site == 3)
            {
                string fname = "ts_" + mess.OutModeList[tb.Name].OutMode.Site + "_" +
                    mess.OutModeList[tb.Name].OutMode.Speaker + "_" + mess.OutModeList[tb.Name].OutMode.Side;
                if (mess.OutModeList[tb.Name].OutMode.Side != 3)
                {
                    DataRow[] monoSubRows = outSetDt.Select("site=3 and spk=8 and side=3");
                    if (monoSubRows.Length > 0)
                    {
                        ts_3_8_1.Enabled = false;
                        ts_3_8_2.Enabled = false;
                    }
                    DataRow[] sideSubRows = outSetDt.Select("site=3 and spk=8 and side<>3");
                    if (sideSubRows.Length > 1)
                    {
                        ts_3_8_1.Enabled = ts_3_8_1.Name == fname ? true : false;
                        ts_3_8_2.Enabled = ts_3_8_2.Name == fname ? true : false;
                        ts_3_8_3.Enabled = false;
                    }
                    else if (sideSubRows.Length > 0)
                    {
                        ts_3_8_3.Enabled = false;
                    }
                }
                return;
            }

            // For the other sites, every channel on the opposite side at the same site limits this
            // group by its speaker code. Every other channel on the same side with a nonzero
            // speaker code then does the same.
            DataView oppositeSideView = new DataView(outSetDt);
            oppositeSideView.RowFilter = "site=" + site + " and side=" + oppositeSide;
            foreach (DataRow dr in oppositeSideView.ToTable().Rows)
            {
                byte spk = Convert.ToByte(dr["spk"].ToString());
                SetLimit(item, spk);
            }

            DataView sameSideView = new DataView(outSetDt);
            sameSideView.RowFilter = "site=" + site + " and side=" + side + " and chn<>'" + tb.Name + "' and spk<>0";
            foreach (DataRow dr in sameSideView.ToTable().Rows)
            {
                byte spk = Convert.ToByte(dr["spk"].ToString());
                SetLimit(item, spk);
            }
        }

        /// <summary>
        /// Disables the items of group whose speaker code conflicts with otherSpeaker, another channel's
        /// speaker code. It only ever disables, so it relies on item_MouseEnter having reset
        /// Enabled first. otherSpeaker 7 blocks every item except speaker 7; 4 blocks 7 and 6; 6 blocks 7, 4,
        /// 2 and 3; 2 blocks 7, 6 and 3; 3 blocks 7, 6, 2 and 1; 1 blocks 3 and 7; other codes such
        /// as 0 block nothing.
        /// </summary>
        private void SetLimit(ToolStripMenuItem group, byte otherSpeaker)
        {
            foreach (ToolStripMenuItem item in group.DropDownItems)
            {
                string[] parts = item.Name.Split('_');
                byte site = byte.Parse(parts[1]);
                byte side = byte.Parse(parts[2]);
                byte speaker = byte.Parse(parts[3]);
                string text = item.Text;
                #region 标准环绕
                switch (otherSpeaker)
                {
                    case 4:
                        if (speaker == 7 || speaker == 6)
                            item.Enabled = false;
                        break;
                    case 7: if (speaker != 7) item.Enabled = false; break;
                    case 6: if (speaker == 7 || speaker == 4 || speaker == 2 || speaker == 3) item.Enabled = false; break;
                    case 2: if (speaker == 7 || speaker == 6 || speaker == 3) item.Enabled = false; break;
                    case 3: if (speaker == 7 || speaker == 6 || speaker == 2 || speaker == 1) item.Enabled = false; break;
                    case 1: if (speaker == 3 || speaker == 7) item.Enabled = false; break;
                }
                #endregion
            }
        }

        /// <summary>
        /// Opens the quick-setup menu one pixel below the button.
        /// </summary>
        private void btn_QuSet_Click(object sender, EventArgs e)
        {
            pMenu_Set.Show(btn_QuSet, 0, btn_QuSet.Height + 1);
        }



        /// <summary>
        /// Restores factory values for every output. The HPF, LPF and out-mode values come from the
        /// device's defdt table, where each parameter is one comma-separated defvalue with one
        /// entry per channel in key order; an Fc defvalue of "80,120" gives the first key 80 and
        /// the second 120. Frames are queued, not sent; when the device is online the first is
        /// released here and the rest follow through ReadForAck.
        /// </summary>
        private void ts_Default_Click(object sender, EventArgs e)
        {
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            DataTable defdt = CSysMess.CurDevRow["defdt"] as DataTable;
            string where = "module='HPF' and chntype='Out'";
            DataRow[] drs = defdt.Select(where + " and parmname='Type'");
            string[] h_types = drs[0]["defvalue"].ToString().Split(',');
            DataRow[] drs2 = defdt.Select(where + " and parmname='Fc'");
            DataRow[] drs3 = defdt.Select(where + " and parmname='Bypass'");
            string[] h_bys = drs3[0]["defvalue"].ToString().Split(',');
            string[] h_fc = drs2[0]["defvalue"].ToString().Split(',');

            string where2 = "module='LPF' and chntype='Out'";
            DataRow[] dr4s = defdt.Select(where2 + " and parmname='Type'");
            string[] lp_type = dr4s[0]["defvalue"].ToString().Split(',');
            DataRow[] drs5 = defdt.Select(where2 + " and parmname='Fc'");
            DataRow[] drs6 = defdt.Select(where2 + " and parmname='Bypass'");
            string[] lp_bys = drs6[0]["defvalue"].ToString().Split(',');
            string[] lp_fc = drs5[0]["defvalue"].ToString().Split(',');
            int index = 0;
            _frameQueue.Clear();
            DataFrame frame = null;
            // HpfList and LpfList are walked by HpfList keys with one shared index. LpfList must
            // therefore hold the same keys, and each defvalue list must have at least as many
            // entries as there are channels.
            foreach (string key in mess.HpfList.Keys)
            {
                mess.HpfList[key].Hlpf.Type = Convert.ToByte(h_types[index]);
                mess.HpfList[key].Hlpf.Bypass =Convert.ToByte( h_bys[index]);
                mess.HpfList[key].Hlpf.Fc =Convert.ToUInt32( h_fc[index]);

                mess.LpfList[key].Hlpf.Type = Convert.ToByte(lp_type[index]);
                mess.LpfList[key].Hlpf.Bypass = Convert.ToByte(lp_bys[index]);
                mess.LpfList[key].Hlpf.Fc = Convert.ToUInt32(lp_fc[index]);

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[key], 19);
                _frameQueue.Enqueue(frame);

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[key], 19);
                _frameQueue.Enqueue(frame);
                index++;
            }

            // Out-mode defaults are indexed the same way over OutModeList keys. With 8 keys in
            // each list, the batch holds 8 × 2 + 8 = 24 frames.
            string[] siteDefs = defdt.Select("module='OUTMODE' and parmname='Site'")[0]["defvalue"].ToString().Split(',');
            string[] sideDefs = defdt.Select("module='OUTMODE' and parmname='Side'")[0]["defvalue"].ToString().Split(',');
            string[] speakerDefs = defdt.Select("module='OUTMODE' and parmname='Speaker'")[0]["defvalue"].ToString().Split(',');
            index = 0;
            foreach (string key in mess.OutModeList.Keys)
            {
                mess.OutModeList[key].OutMode.Side = byte.Parse(sideDefs[index]);
                mess.OutModeList[key].OutMode.Site = byte.Parse(siteDefs[index]);
                mess.OutModeList[key].OutMode.Speaker = byte.Parse(speakerDefs[index]);
                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.OutModeList[key], 19);
                _frameQueue.Enqueue(frame);
                index++;
            }
            // The model and FrmMain are updated whether or not the device is online.
            AppCommon.RefreshOutMode(CSysMess.CurDevRow);
            FrmMain frm = GetFrmMain();
            frm.RefreshForm();
            // Only an online device gets a batch. _isRead opens ReadForAck, SetBar shows the
            // progress bar, its maximum becomes the frame count, and the first frame goes to the
            // device queue keyed by the row's guid. When offline, the queued frames are not sent,
            // and the next bulk action clears them.
            if (mess.Online)
            {
                _isRead = true;
                AppCommon.SetBar(frm);
                FrmBar fbar = (frm).Controls["FrmBar"] as FrmBar;
                fbar.BarValue = 0;
                fbar.Maximum = _frameQueue.Count;
                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());
            }
            // Defaults end full-range labelling, so the out-mode button is enabled again on every
            // channel with an OutSetDt row.
            _fullRange = false;
            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                DataRow[] drss = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                if (drss.Length == 0) continue;
                tb.OutEnable = true;
            }
        }

        /// <summary>
        /// Full-range setup after confirmation M0020. Filter types still come from defdt, but every
        /// HPF and LPF is bypassed with Fc 20 and 20000, and out modes take their defaults. The
        /// frames go out as a batch in the same way as ts_Default_Click.
        /// </summary>
        private void btn_SetFull_Click(object sender, EventArgs e)
        {
            if (AppCommon.ShowYesNoQuestion("M0020") != DialogResult.Yes) return;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            DataTable defdt = CSysMess.CurDevRow["defdt"] as DataTable;
            string where = "module='HPF' and chntype='Out'";
            DataRow[] drs = defdt.Select(where + " and parmname='Type'");
            string[] h_types = drs[0]["defvalue"].ToString().Split(',');
            DataRow[] drs2 = defdt.Select(where + " and parmname='Fc'");
            DataRow[] drs3 = defdt.Select(where + " and parmname='Bypass'");
            string[] h_bys = drs3[0]["defvalue"].ToString().Split(',');
            string[] h_fc = drs2[0]["defvalue"].ToString().Split(',');

            string where2 = "module='LPF' and chntype='Out'";
            DataRow[] dr4s = defdt.Select(where2 + " and parmname='Type'");
            string[] lp_type = dr4s[0]["defvalue"].ToString().Split(',');
            DataRow[] drs5 = defdt.Select(where2 + " and parmname='Fc'");
            DataRow[] drs6 = defdt.Select(where2 + " and parmname='Bypass'");
            string[] lp_bys = drs6[0]["defvalue"].ToString().Split(',');
            string[] lp_fc = drs5[0]["defvalue"].ToString().Split(',');
            int index = 0;
            _frameQueue.Clear();
            DataFrame frame = null;
            foreach (string key in mess.HpfList.Keys)
            {
                mess.HpfList[key].Hlpf.Type = Convert.ToByte(h_types[index]);
                mess.HpfList[key].Hlpf.Bypass = 1;
                mess.HpfList[key].Hlpf.Fc = 20;

                mess.LpfList[key].Hlpf.Type = Convert.ToByte(lp_type[index]);
                mess.LpfList[key].Hlpf.Bypass = 1;
                mess.LpfList[key].Hlpf.Fc = 20000;

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[key], 19);
                _frameQueue.Enqueue(frame);

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[key], 19);
                _frameQueue.Enqueue(frame);
                index++;
            }

            string[] siteDefs = defdt.Select("module='OUTMODE' and parmname='Site'")[0]["defvalue"].ToString().Split(',');
            string[] sideDefs = defdt.Select("module='OUTMODE' and parmname='Side'")[0]["defvalue"].ToString().Split(',');
            string[] speakerDefs = defdt.Select("module='OUTMODE' and parmname='Speaker'")[0]["defvalue"].ToString().Split(',');
            index = 0;
            foreach (string key in mess.OutModeList.Keys)
            {
                mess.OutModeList[key].OutMode.Side = byte.Parse(sideDefs[index]);
                mess.OutModeList[key].OutMode.Site = byte.Parse(siteDefs[index]);
                mess.OutModeList[key].OutMode.Speaker = byte.Parse(speakerDefs[index]);
                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.OutModeList[key], 19);
                _frameQueue.Enqueue(frame);
                index++;
            }
            AppCommon.RefreshOutMode(CSysMess.CurDevRow);
            FrmMain frm = GetFrmMain();
            frm.RefreshForm();
            if (mess.Online)
            {
                _isRead = true;
                AppCommon.SetBar(frm);
                FrmBar fbar = (frm).Controls["FrmBar"] as FrmBar;
                fbar.BarValue = 0;
                fbar.Maximum = _frameQueue.Count;
                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());
            }
            // Labels switch to the C0051 text and the out-mode buttons are disabled. _fullRange keeps
            // this state through ReadForAck's refresh and through SetLanguage until defaults,
            // clear or a menu choice resets it.
            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                DataRow[] drss = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                if (drss.Length == 0) continue;
                tb.OutText = AppCommon.GetText("C0051");
                tb.OutEnable = false;
            }
            _fullRange = true;
        }
        private FrmMain GetFrmMain()
        {
            FrmMain frm = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name != "FrmMain")
                {
                    continue;
                }
                frm = f as FrmMain;
                break;
            }
            return frm;
        }

        /// <summary>
        /// Clears every output without confirmation. Both filters are bypassed with Fc 20 and 20000
        /// and type 1, and out modes and OutSetDt rows go to 0, 0, 0 with the name from SetOutName.
        /// The frames are sent as a batch when the device is online, and every OutModeList key
        /// needs an OutSetDt row.
        /// </summary>
        private void ts_Clear_Click(object sender, EventArgs e)
        {
            _frameQueue.Clear();
            DataFrame frame = null;
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (string key in mess.HpfList.Keys)
            {
                mess.HpfList[key].Hlpf.Bypass = 1;
                mess.HpfList[key].Hlpf.Fc = 20;
                mess.HpfList[key].Hlpf.Type = 1;

                mess.LpfList[key].Hlpf.Bypass = 1;
                mess.LpfList[key].Hlpf.Fc = 20000;
                mess.LpfList[key].Hlpf.Type = 1;
                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[key], 19);
                _frameQueue.Enqueue(frame);

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[key], 19);
                _frameQueue.Enqueue(frame);
            }

            foreach (string key in mess.OutModeList.Keys)
            {
                DataRow[] drss = AppCommon.OutSetDt.Select("chn='" + key + "'");
                drss[0]["Site"] = 0;
                drss[0]["Side"] = 0;
                drss[0]["Spk"] = 0;
                drss[0]["text"] = AppCommon.SetOutName(0, 0, 0);
                mess.OutModeList[key].OutMode.Side = 0;
                mess.OutModeList[key].OutMode.Site = 0;
                mess.OutModeList[key].OutMode.Speaker =0;

                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.OutModeList[key], 19);
                _frameQueue.Enqueue(frame);
            }
            AppCommon.RefreshOutMode(CSysMess.CurDevRow);
            FrmMain frm = GetFrmMain();
            frm.RefreshForm();
            if (mess.Online)
            {
                _isRead = true;
                AppCommon.SetBar(frm);
                FrmBar fbar = (frm).Controls["FrmBar"] as FrmBar;
                fbar.BarValue = 0;
                fbar.Maximum = _frameQueue.Count;
                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());
            }
            _fullRange = false;
            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                DataRow[] drss = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                if (drss.Length == 0) continue;
                tb.OutEnable = true;
            }
        }
        #endregion
        #region===============联动=============================
        /// <summary>
        /// Opens Frm001a modally and, on OK, redraws the link marks from AppCommon.AmLink for the
        /// selected channel. Any other result returns false without touching the marks.
        /// </summary>
        public bool Lr_Link()
        {
            Frm001a frm = new Frm001a();
            frm.ShowDialog();
            frm.Dispose();
            if (frm.DialogResult != DialogResult.OK)
                return false;

            foreach (Control ctl in pnl_G.Controls)
            {
                if (!(ctl is MyNiceTextBar))
                {
                    continue;
                }
                MyNiceTextBar tb = (MyNiceTextBar)ctl;
                tb.Linked = false;
            }

            foreach (string key in AppCommon.AmLink)
            {
                if (!key.Contains(_chn))
                {
                    continue;
                }
                string[] s = key.Split(',');
                foreach (string ss in s)
                {
                    MyNiceTextBar tb2 = pnl_G.Controls[ss] as MyNiceTextBar;
                    tb2.Linked = true;
                }
                break;
            }
            return true;
        }

        /// <summary>
        /// After confirmation M0019, links every channel listed in OutSetDt into one group and
        /// copies the selected channel's HPF, LPF and PEQ bands to the others; gains are not
        /// copied. The copies are queued and sent as a batch when online, or discarded when
        /// offline. AmLink ends with a single comma-joined entry such as "Out0,Out1,Out2".
        /// </summary>
        public bool All_Link()
        {
            if (AppCommon.ShowYesNoQuestion("M0019") != DialogResult.Yes)
                return false;

            AppCommon.AmLink.Clear();
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            string lstr = "";
            _frameQueue.Clear();
            foreach (DataRow row in AppCommon.OutSetDt.Rows)
            {
                string key = row["chn"].ToString();
                // Every channel, the selected one included, goes into the list, and the trailing
                // comma is trimmed when the list is added to AmLink.
                lstr = lstr + key + ",";
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                tb.Linked = true;
                if (key == _chn)
                {
                    continue;
                }
                #region  复制数据
                #region 复制HPF和LPF参数
                // Each target receives Clone of the selected channel's filter object, queued with
                // code 0x13.
                mess.HpfList[key].Hlpf = (Hlpf)mess.HpfList[_chn].Hlpf.Clone();
                DataFrame frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[key], 0x13);
                _frameQueue.Enqueue(frame);
                mess.LpfList[key].Hlpf = (Hlpf)mess.LpfList[_chn].Hlpf.Clone();
                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[key], 0x13);
                _frameQueue.Enqueue(frame);
                #endregion
                #region 复制PEQ参数
                // Bands are copied by index up to the target's length, skipping indices the source
                // lacks. With 10 target bands and 8 source bands, bands 0 to 7 are copied and 8
                // and 9 stay as they were; PEQ frames use code 0x06.
                for (int i = 0; i < mess.PeqList[key].Length; i++)
                {
                    if (mess.PeqList[_chn].Length <= i)
                        continue;
                    mess.PeqList[key][i].Peq = (Peq)mess.PeqList[_chn][i].Peq.Clone();
                    frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.PeqList[key][i], 0x06);
                    _frameQueue.Enqueue(frame);
                }
                #endregion
                #endregion
            }
            FrmMain frm = GetFrmMain();
            if (!mess.Online)
                _frameQueue.Clear();
            else
            {
                AppCommon.SetBar(frm);
                FrmBar fbar = (frm).Controls["FrmBar"] as FrmBar;
                fbar.BarValue = 0;
                fbar.Maximum = _frameQueue.Count;
                _isRead = true;
                DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());
            }
            AppCommon.AmLink.Add(lstr.TrimEnd(','));
            frm.RefreshForm();
            return true;
        }

        /// <summary>
        /// Drops all link groups and marks, then redraws FrmMain.
        /// </summary>
        public void Clear_Link()
        {
            AppCommon.AmLink.Clear();
            foreach (Control ctl in pnl_G.Controls)
            {
                if (!(ctl is MyNiceTextBar))
                {
                    continue;
                }
                MyNiceTextBar tb = (MyNiceTextBar)ctl;
                tb.Linked = false;
            }
            FrmMain frm = GetFrmMain();
            frm.RefreshForm();
        }
        #endregion
        #region==========语言支持============
        /// <summary>
        /// Reapplies language texts. Channel labels follow _fullRange, so a full-range setup keeps its
        /// C0051 label after a language switch, and channels without an OutSetDt row keep their
        /// current label.
        /// </summary>
        public void SetLanguage()
        {
            Main.ChnText = AppCommon.GetText("C0021");
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            foreach (string key in mess.GainList.Keys)
            {
                MyNiceTextBar tb = pnl_G.Controls[key] as MyNiceTextBar;
                DataRow[] drss = AppCommon.OutSetDt.Select("chn='" + tb.Name + "'");
                if (drss.Length == 0) continue;
                tb.OutText = _fullRange == true ? AppCommon.GetText("C0051") : drss[0]["text"].ToString();
            }
            AppCommon.SetMenuText(Menu_Fc);
            btn_QuSet.Text = AppCommon.GetText("C0069");
            ts_Default.Text = AppCommon.GetText("C0070");
            ts_Clear.Text = AppCommon.GetText("C0071");
            btn_SetFull.Text = AppCommon.GetText("C0073");
        }
        #endregion
        #region 样式
        /// <summary>
        /// Makes Windows paint the form and all child controls in one double-buffered pass, which
        /// reduces flicker when many faders redraw together.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

/*
 * Tests of AppClient's jobs through FrmMain as Program.Main starts it, against the processor stand-in
 * stubs/processor.py, started afresh for each test at the HidDevice path of tests/App.config. Handlers
 * are called by reflection as the controls would call them; message boxes (answered Yes) and the
 * dialogs are handled from a WinForms timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AppClient;
using DevOpt;
using NUnit.Framework;

namespace Tests
{
    [TestFixture, NonParallelizable, Apartment(ApartmentState.STA)]
    public class AppClientTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly string[] DataFiles = { "Language.xml", "AppClient.sql" };
        private Process _stub;
        private FrmMain _main;
        private System.Windows.Forms.Timer _timer;
        /// <summary>Texts of the message boxes shown; each is answered with _answer.</summary>
        private readonly List<string> _asked = new List<string>();
        private DialogResult _answer;
        /// <summary>Handles each timer tick while a dialog other than a message box is open.</summary>
        private Action<Form> _dialog;
        private readonly List<uint> _acks = new List<uint>();
        /// <summary>Most frames found waiting in the device queue when an acknowledgement came.</summary>
        private int _queued;

        private static string AtStartup(string name) => Path.Combine(Application.StartupPath, name);

        [OneTimeSetUp]
        public void CopyData()
        {
            foreach (string f in DataFiles) File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, f), AtStartup(f), true);
            File.Delete(AtStartup("AppClient.db"));
        }

        [OneTimeTearDown]
        public void DeleteData()
        {
            foreach (string f in DataFiles.Concat(new[] { "AppClient.db" })) File.Delete(AtStartup(f));
        }

        [SetUp]
        public void Start()
        {
            _stub = StandIn.Start();
            _asked.Clear();
            _answer = DialogResult.Yes;
            _dialog = null;
            DataReceive.RecAckEvents += OnAck;
            _timer = new System.Windows.Forms.Timer { Interval = 100 };
            _timer.Tick += AnswerDialogs;
            _timer.Start();
        }

        [TearDown]
        public void Stop()
        {
            _timer.Dispose();
            DataReceive.RecAckEvents -= OnAck;
            _main?.Close();
            _main = null;
            StopStub();
        }

        /// <summary>Ends the stand-in; its end also ends the receive thread of a closed link.</summary>
        private void StopStub()
        {
            if (!_stub.HasExited) _stub.Kill();
            _stub.WaitForExit();
        }

        private void OnAck(string key, uint err)
        {
            lock (_acks) _acks.Add(err);
            _queued = Math.Max(_queued, DataSend.DevFrameList[key].Count);
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (!f.Modal) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                if (text != null) { _asked.Add((string)text.GetValue(f)); f.DialogResult = _answer; }
                else _dialog?.Invoke(f);
            }
        }

        private FrmMain Open()
        {
            _main = new FrmMain();
            _main.Show();
            _acks.Clear();
            _queued = 0;
            return _main;
        }

        private static DevMess Mess => (DevMess)CSysMess.CurDevRow["mess"];
        private static Frm001 F1 => (Frm001)AppCommon.OpenForm["Frm001"];
        private static Frm002 F2 => (Frm002)AppCommon.OpenForm["Frm002"];
        private static Frm005 F5 => (Frm005)AppCommon.OpenForm["Frm005"];
        private static MyNiceTextBar Fader(string chn) => (MyNiceTextBar)Field<Panel>(F1, "pnl_G").Controls[chn];

        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        private static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        private static void Click(object form, string handler, object sender = null) => Call(form, handler, sender ?? form, EventArgs.Empty);

        /// <summary>Presses the left button at p, drags to each further point and releases there.</summary>
        private static void Drag(Control c, params Point[] path)
        {
            Func<Point, MouseEventArgs> at = p => new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            Call(c, "OnMouseDown", at(path[0]));
            foreach (Point p in path.Skip(1)) Call(c, "OnMouseMove", at(p));
            Call(c, "OnMouseUp", at(path.Last()));
        }

        private static Point Centre(Rectangle r) => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);

        /// <summary>Lets the forms' send timers fire.</summary>
        private static void Settle() => Ui.Pump(() => false, 400);

        /// <summary>Reads item's value from the stand-in into a blank copy, through the device layer.</summary>
        private static T Device<T>(T item) where T : ParamItem
        {
            T copy = (T)item.Clone();
            copy.Value = (Param)Activator.CreateInstance(item.Value.GetType());
            DataFrame f = FrameBuild.BuildFrame(CSysMess.CurDevRow, copy, 0x05);
            f.Acked = new ManualResetEvent(false);
            DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(f);
            Ui.Pump(() => f.Acked.WaitOne(0));
            return copy;
        }

        /// <summary>Writes a gain (module, channel) straight to the stand-in, as a device holds it before the start.</summary>
        private static void Seed(byte module, byte chn, float value)
        {
            List<byte> f = new List<byte> { 0xA5, 0x0b, 0x06, 9, 0, module, chn, 0 };
            f.AddRange(BitConverter.GetBytes(value));
            f.AddRange(new byte[] { 0, 0 });
            f.Add((byte)f.Sum(b => b));
            byte[] report = new byte[65];
            f.CopyTo(report, 1);
            using (FileStream s = new FileStream(StandIn.Link, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                s.Write(report, 0, report.Length);
                byte[] reply = new byte[64];
                for (int n = 0; n < reply.Length;) n += s.Read(reply, n, reply.Length - n);
            }
        }

        private static int[] Pixels(Control c)
        {
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                int[] px = new int[b.Width * b.Height];
                for (int i = 0; i < px.Length; i++) px[i] = b.GetPixel(i % b.Width, i / b.Width).ToArgb();
                return px;
            }
        }

        [Test]
        public void StartReadsTheDeviceIntoTheFaders()
        {
            Seed(1, 2, -12f);
            Seed(2, 0, -6f);
            Open();
            Assert.IsTrue(Mess.Online);
            Assert.AreEqual(-12f, Fader("Out2").Value);
            Assert.AreEqual(-6f, Field<MainTextBar>(F1, "Main").Value);
            CollectionAssert.AreEquivalent(new[] { "Frm001", "Frm002", "Frm003", "Frm005" }, AppCommon.OpenForm.Keys);
            Assert.IsTrue(AppCommon.OpenForm.Values.All(f => f.Visible && f.Parent == _main));
        }

        [Test]
        public void StartWithoutDeviceOpensOfflineOnTheDefaults()
        {
            StopStub();
            Open();
            Assert.IsFalse(Mess.Online);
            Assert.IsTrue(AppCommon.OpenForm.Values.All(f => f.Visible && f.Parent == _main));
            Assert.AreEqual(AppCommon.SetOutName(3, 2, 8), Fader("Out7").OutText);
            Assert.AreEqual(5000, Field<UpDownText>(F5, "upTxt_H").Value);
        }

        [Test]
        public void FaderMovedWithTheMouseMuteAndMasterReachTheDevice()
        {
            Open();
            MyNiceTextBar tb = Fader("Out1");
            float raised = float.NaN;
            tb.ValueChanged += (s, e) => raised = tb.Value;
            Rectangle track = Field<Rectangle>(tb, "rTrack");
            Drag(tb, new Point(track.X, track.Bottom), new Point(track.X, track.Top + track.Height / 2));
            Assert.AreEqual(tb.Value, raised);
            Assert.Less(raised, -20f);
            Drag(tb, Centre(Field<Rectangle>(tb, "rMute")));
            Drag(tb, Centre(Field<Rectangle>(tb, "rPhase")));
            MainTextBar main = Field<MainTextBar>(F1, "Main");
            Rectangle mainTrack = Field<Rectangle>(main, "rTrack");
            Drag(main, new Point(mainTrack.X, mainTrack.Bottom - 5));
            Settle();
            Gain g = Device(Mess.GainList["Out1"]).Gain;
            Assert.AreEqual(new[] { raised, 1, 1 }, new[] { g.Value, g.Mute, g.Phase });
            Assert.AreNotEqual(0f, main.Value);
            Assert.AreEqual(main.Value, Device(Mess.McuGainList["Main"]).Gain.Value);
        }

        [Test]
        public void LinkAllCopiesTheChannelToAllAndLinkedFiltersMoveTogetherUntilCleared()
        {
            Open();
            Mess.PeqList["Out0"][4].Peq.Gain = 7f;
            Click(F5, "btn_All_Link_Click");
            Ui.Pump(() => !Field<bool>(F1, "_isRead"));
            Assert.AreEqual(new[] { AppCommon.GetText("M0019") }, _asked);
            Assert.AreEqual(new[] { "Out0,Out1,Out2,Out3,Out4,Out5,Out6,Out7" }, AppCommon.AmLink);
            Assert.IsTrue(Enumerable.Range(0, 8).All(i => Fader("Out" + i).Linked));
            Assert.AreEqual(7f, Device(Mess.PeqList["Out6"][4]).Peq.Gain);
            Call(Field<UpDownText>(F5, "upTxt_H"), "SetUserValue", 300f);
            Settle();
            Assert.AreEqual(300u, Device(Mess.HpfList["Out5"]).Hlpf.Fc);
            Click(F5, "btn_Del_Link_Click");
            CollectionAssert.IsEmpty(AppCommon.AmLink);
            Assert.IsFalse(Enumerable.Range(0, 8).Any(i => Fader("Out" + i).Linked));
            Call(Field<UpDownText>(F5, "upTxt_H"), "SetUserValue", 400f);
            Settle();
            Assert.AreEqual(300u, Device(Mess.HpfList["Out5"]).Hlpf.Fc);
        }

        [Test]
        public void LeftToRightCopiesEachPairRunsAgainAfterAnErrorAndClosesWithNoPair()
        {
            Open();
            Mess.HpfList["Out2"].Hlpf.Fc = 250;
            Mess.PeqList["Out4"][3].Peq.Gain = -4f;
            _dialog = f => { Field<RadioButton>(f, "rd_Left").Checked = true; Click(f, "btn_OK_Click"); _dialog = null; };
            Click(F5, "btn_LR_Link_Click");
            Assert.AreEqual(Field<ToolStripMenuItem>(F5, "btn_LR_Link").Text, Field<Control>(F5, "btn_Link").Text);
            Assert.AreEqual(new[] { "Out0,Out1", "Out2,Out3", "Out4,Out5", "Out6,Out7" }, AppCommon.AmLink);
            Assert.IsTrue(Fader("Out0").Linked && Fader("Out1").Linked && !Fader("Out2").Linked);
            Assert.AreEqual(250u, Device(Mess.HpfList["Out3"]).Hlpf.Fc);
            Assert.AreEqual(-4f, Device(Mess.PeqList["Out5"][3]).Peq.Gain);

            // Second run: the second frame goes out with a bad checksum, so the device answers an error that
            // ends the batch; OK then runs it again.
            int left = -1, ticks = 0;
            Form dialog = null;
            _dialog = f =>
            {
                Queue<DataFrame> frames = Field<Queue<DataFrame>>(f, "_frameQueue");
                if (dialog == null)
                {
                    dialog = f;
                    Click(f, "btn_OK_Click");
                    frames.Peek().Data[frames.Peek().Data.Length - 1] ^= 0xFF;
                }
                else if (left < 0) { if (_acks.Contains(1u)) { left = frames.Count; Click(f, "btn_OK_Click"); } }
                else if (++ticks == 300) Click(f, "btn_Close_Click");
            };
            _acks.Clear();
            Click(F5, "btn_LR_Link_Click");
            // 4 pairs of 2 filters and 31 bands; the first frame and the failed second went out, then all again.
            Assert.AreEqual(4 * 33 - 2, left);
            Assert.AreEqual(new uint[] { 0, 1 }.Concat(Enumerable.Repeat(0u, 4 * 33)), _acks);
            Assert.AreEqual(DialogResult.OK, dialog.DialogResult);

            // With the right channels off no left channel has a partner, so OK has nothing to send and closes.
            foreach (string chn in new[] { "Out1", "Out3", "Out5", "Out7" })
            {
                Click(F1, "tb_OutMdClick", Fader(chn));
                Field<ToolStripMenuItem>(F1, "ts_0").PerformClick();
            }
            Exception error = null;
            _dialog = f => { _dialog = null; dialog = f; try { Click(f, "btn_OK_Click"); } catch (Exception e) { error = e; f.Close(); } };
            Click(F5, "btn_LR_Link_Click");
            Assert.IsNull(error);
            Assert.AreEqual(DialogResult.OK, dialog.DialogResult);
            CollectionAssert.IsEmpty(AppCommon.AmLink);
        }

        [Test]
        public void SpeakerPositionSetsOutModeAndCrossoverAndOffResetsIt()
        {
            Open();
            MyNiceTextBar tb = Fader("Out2");
            Click(F1, "tb_OutMdClick", tb);
            Click(F1, "item_MouseEnter", Field<ToolStripMenuItem>(F1, "ts_0_1"));
            ToolStripMenuItem taken = Field<ToolStripMenuItem>(F1, "ts_0_1_4");
            Assert.IsTrue(taken.Checked && !taken.Enabled, "Out0 holds front left speaker 4");
            Click(F1, "item_MouseEnter", Field<ToolStripMenuItem>(F1, "ts_2_3"));
            ToolStripMenuItem item = Field<ToolStripMenuItem>(F1, "ts_2_3_4");
            Assert.IsTrue(item.Enabled);
            item.PerformClick();
            OutMode om = Device(Mess.OutModeList["Out2"]).OutMode;
            Assert.AreEqual(new[] { 2, 3, 4 }, new[] { om.Site, om.Side, om.Speaker });
            Hlpf h = Device(Mess.HpfList["Out2"]).Hlpf;
            Assert.AreEqual(new object[] { 5000u, (byte)0 }, new object[] { h.Fc, h.Bypass });
            Assert.AreEqual(AppCommon.SetOutName(2, 3, 4), tb.OutText);

            Field<ToolStripMenuItem>(F1, "ts_0").PerformClick();
            om = Device(Mess.OutModeList["Out2"]).OutMode;
            Assert.AreEqual(new[] { 0, 0, 0 }, new[] { om.Site, om.Side, om.Speaker });
            h = Device(Mess.HpfList["Out2"]).Hlpf;
            Assert.AreEqual(new object[] { 20u, (byte)1 }, new object[] { h.Fc, h.Bypass });
            Assert.AreEqual(AppCommon.GetText("ts_0"), tb.OutText);
        }

        [Test]
        public void QuickSetBatchesGoOutOneFramePerAcknowledgement()
        {
            Open();
            Click(F1, "btn_SetFull_Click");
            FrmBar bar = (FrmBar)_main.Controls["FrmBar"];
            Assert.AreEqual(24, bar.Maximum);
            Ui.Pump(() => !Field<bool>(F1, "_isRead"));
            Assert.AreEqual(24, _acks.Count);
            Assert.IsNull(_main.Controls["FrmBar"]);
            Assert.AreEqual(new[] { AppCommon.GetText("M0020") }, _asked);
            Assert.AreEqual(20000u, Device(Mess.LpfList["Out7"]).Hlpf.Fc);
            Assert.AreEqual(AppCommon.GetText("C0051"), Fader("Out0").OutText);

            Click(F1, "ts_Clear_Click");
            Ui.Pump(() => !Field<bool>(F1, "_isRead"));
            Assert.AreEqual(0, Device(Mess.OutModeList["Out6"]).OutMode.Speaker);
            Assert.AreEqual(AppCommon.GetText("ts_0"), Fader("Out0").OutText);

            Click(F1, "ts_Default_Click");
            Ui.Pump(() => !Field<bool>(F1, "_isRead"));
            Assert.AreEqual(0, _queued, "a frame waited in the queue while another was out");
            Assert.AreEqual(8, Device(Mess.OutModeList["Out6"]).OutMode.Speaker);
            Assert.AreEqual(5000u, Device(Mess.HpfList["Out1"]).Hlpf.Fc);
        }

        [Test]
        public void EqBandsEditedOnSliderAndCurveReachTheDeviceAndRedrawTheCurve()
        {
            Open();
            EqualizerList eq = Field<EqualizerList>(F2, "Eq");
            int[] before = Pixels(eq);
            EqControl slider = (EqControl)Field<Panel>(F2, "pnl_Eqc").Controls["eqc_5"];
            Rectangle track = Field<Rectangle>(slider, "rTrack");
            Drag(slider, new Point(track.X, track.Top + 10), new Point(track.X, track.Top + 12));
            Assert.Greater(slider.Gain, 5f);
            Assert.AreEqual(slider.Gain, Device(Mess.PeqList["Out0"][5]).Peq.Gain);
            CollectionAssert.AreNotEqual(before, Pixels(eq));

            Call(eq, "PlaceItems");
            Point band = Point.Round(eq.EqItems[20].Rectangle.Location + new SizeF(7, 7));
            Drag(eq, band, band + new Size(0, -40));
            Assert.Greater(eq.MainPeqList[20].Gain, 3f);
            Assert.AreEqual(eq.MainPeqList[20].Gain, Device(Mess.PeqList["Out0"][20]).Peq.Gain);

            Field<CheckBox>(F2, "Out3").Checked = true;
            Assert.IsTrue(eq.PeqList.ContainsKey(3) && eq.HLpList.ContainsKey(3));

            // A ticked channel linked to all and made current has no overlay; its band still goes to every linked channel.
            Click(F5, "btn_All_Link_Click");
            Ui.Pump(() => !Field<bool>(F1, "_isRead"));
            Call(F1, "tb_MouseDown", Fader("Out3"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            slider = (EqControl)Field<Panel>(F2, "pnl_Eqc").Controls["eqc_3"];
            Drag(slider, new Point(track.X, track.Bottom - 10), new Point(track.X, track.Bottom - 12));
            Settle();
            Assert.Less(slider.Gain, -5f);
            for (int i = 0; i < 8; i++) Assert.AreEqual(slider.Gain, Device(Mess.PeqList["Out" + i][3]).Peq.Gain);
        }

        [Test]
        public void EqResetBypassAndGeqFromTheFilterPanelReachTheDevice()
        {
            Open();
            PeqItem band = Mess.PeqList["Out0"][5];
            band.Peq.Gain = 6f;
            FrameBuild.BuildFrame(CSysMess.CurDevRow, band, 0x06, false);
            Click(F5, "btn_Bypass_Click");
            Assert.AreEqual(1, Device(band).Peq.Bypass);
            Assert.AreEqual(Color.Red, Field<Control>(F5, "btn_Bypass").ForeColor);
            Click(F5, "btn_Reset_Click");
            Assert.AreEqual(0f, Device(band).Peq.Gain);
            Assert.AreEqual(0f, band.Peq.Gain);
            Click(F5, "btn_Peq_Click");
            Assert.AreEqual(EqualizerList.OprateType.GEQ, Field<EqualizerList>(F2, "Eq").EqType);
            Assert.AreEqual(new[] { AppCommon.GetText("M0004"), AppCommon.GetText("M0011") }, _asked);
        }

        [Test]
        public void FilterCutoffTypeSlopeGateAndBoostersReachTheDevice()
        {
            Open();
            Call(Field<UpDownText>(F5, "upTxt_H"), "SetUserValue", 150f);
            Settle();
            Control typeH = Field<Control>(F5, "type_H"), slopeH = Field<Control>(F5, "solpe_H");
            Click(F5, "btn_type_Click", typeH);
            Field<ContextMenuStrip>(F5, "pMenu_Type").Items["Bessel"].PerformClick();
            Assert.AreEqual(new object[] { 150u, (byte)6, (byte)0 }, Hpf(Device(Mess.HpfList["Out0"]).Hlpf));
            Click(F5, "btn_slope_Click", slopeH);
            Field<ContextMenuStrip>(F5, "pMenu_Solpe").Items["12dB/Oct"].PerformClick();
            Assert.AreEqual(new object[] { 150u, (byte)4, (byte)0 }, Hpf(Device(Mess.HpfList["Out0"]).Hlpf));
            Call(Field<UpDownText>(F5, "upTxt_H"), "SetUserValue", 20f);
            Settle();
            Assert.AreEqual(new object[] { 20u, (byte)4, (byte)1 }, Hpf(Device(Mess.HpfList["Out0"]).Hlpf));
            Assert.AreEqual("OFF", slopeH.Text);

            Call(Field<UpDownText>(F5, "upTxt_Ng"), "SetUserValue", -100f);
            Call(Field<UpDownText>(F5, "upTxt_Bass"), "SetUserValue", 5f);
            Settle();
            Assert.AreEqual(-100f, Device(Mess.NoiseGateList["In"]).RmsDrc.Thrd);
            Assert.AreEqual(5f, Device(Mess.BoosterList["Bass"]).Booster.Value);
        }

        private static object[] Hpf(Hlpf h) => new object[] { h.Fc, h.Type, h.Bypass };

        [Test]
        public void PresetSavedUnderANameComesBackWhenLoaded()
        {
            Open();
            MyNiceTextBar tb = Fader("Out3");
            tb.Value = -20f;
            Call(F1, "tb_BarMouseUp", tb, null);
            _dialog = f => { Field<Control>(f, "txt_Name").Text = "Hall"; Click(f, "btn_OK_Click"); };
            Click(F5, "btn_Save_Click", Field<Control>(F5, "p_3"));
            Assert.AreEqual("Hall", Field<Control>(F5, "l_3").Text);
            tb.Value = -5f;
            Call(F1, "tb_BarMouseUp", tb, null);

            Click(F5, "btn_Load_Click", Field<Control>(F5, "l_3"));
            FrmBar bar = (FrmBar)_main.Controls["FrmBar"];
            // a read of each of the 286 parameters from slot 3, then the load command
            Assert.AreEqual(287, bar.Maximum);
            Ui.Pump(() => !Field<bool>(F5, "_isRead"));
            Assert.IsNull(_main.Controls["FrmBar"]);
            Assert.AreEqual(new[] { AppCommon.GetText("M0005") }, _asked);
            Assert.AreEqual(-20f, tb.Value);
            Assert.AreEqual(-20f, Device(Mess.GainList["Out3"]).Gain.Value);
        }

        [Test]
        public void PresetNameMustBeGivenAndShortAndOverwriteIsAsked()
        {
            Open();
            Queue<string> names = new Queue<string>(new[] { "", new string('x', 21), "Stage", "Club" });
            List<string> notes = new List<string>();
            _dialog = f =>
            {
                Field<Control>(f, "txt_Name").Text = names.Dequeue();
                Click(f, "btn_OK_Click");
                notes.Add(Field<Label>(f, "lbl_Mess").Text);
            };
            Control p4 = Field<Control>(F5, "p_4");
            Click(F5, "btn_Save_Click", p4);
            Assert.AreEqual(new[] { AppCommon.GetText("C0054"), AppCommon.GetText("C0055") }, notes.Take(2));
            Assert.AreEqual("Stage", p4.Text);
            CollectionAssert.IsEmpty(_asked);

            Click(F5, "btn_Save_Click", p4);
            Assert.AreEqual("Club", p4.Text);
            _answer = DialogResult.No;
            Click(F5, "btn_Save_Click", p4);
            Assert.AreEqual("Club", p4.Text);
            Assert.AreEqual(new[] { AppCommon.GetText("M0010"), AppCommon.GetText("M0010") }, _asked);
            Assert.AreEqual("Club", Mess.ArchiveNames[4]);
        }
    }
}

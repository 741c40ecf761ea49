/*
 * Tests of AppClient's device layer (DevOpt) against the processor stand-in stubs/processor.py,
 * started at the HidDevice path of tests/App.config.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DevOpt;
using NUnit.Framework;

namespace Tests
{
    [TestFixture, NonParallelizable]
    public class DevOptTests
    {
        private Process _stub;
        private DataRow _row;
        private DevMess _mess;
        private readonly List<uint> _acks = new List<uint>();

        private static DataTable Defaults()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "proid", "module", "chntype", "parmname", "defvalue", "fixedval" })
                dt.Columns.Add(c);
            dt.Rows.Add("24", "HPF", "Out", "Fc", "20,30,40,50,60,70,80,90", "");
            dt.Rows.Add("24", "PEQ", "Out", "Fc", "100,1000,10000", "");
            dt.Rows.Add("24", "PEQ", "Out", "Q", "0.7", "");
            return dt;
        }

        [OneTimeSetUp]
        public void StartStandIn()
        {
            _stub = StandIn.Start();
            DataTable t = new DataTable();
            t.Columns.Add("mess", typeof(object));
            t.Columns.Add("defdt", typeof(object));
            t.Columns.Add("proid");
            t.Columns.Add("guid");
            DataTable defdt = Defaults();
            _mess = new DevFactory().CreateMess(defdt);
            _row = t.Rows.Add(_mess, defdt, "24", "dev-1");
            Assert.IsTrue(DataSend.Start("dev-1"));
            DataReceive.RecAckEvents += OnAck;
        }

        [OneTimeTearDown]
        public void StopStandIn()
        {
            DataReceive.RecAckEvents -= OnAck;
            DataSend.Stop();
            _stub.Kill();
        }

        private void OnAck(string key, uint err)
        {
            lock (_acks) { _acks.Add(err); Monitor.PulseAll(_acks); }
        }

        /// <summary>Sends each item with cmd and waits until all their acknowledgements are in.</summary>
        private List<uint> SendAll(byte cmd, params object[] items)
        {
            lock (_acks)
            {
                _acks.Clear();
                foreach (object it in items) FrameBuild.BuildFrame(_row, it, cmd, false);
                while (_acks.Count < items.Length)
                    Assert.IsTrue(Monitor.Wait(_acks, 3000), "acknowledgement missing");
                return new List<uint>(_acks);
            }
        }

        [Test]
        public void FrameLayoutOfGainAndPeq()
        {
            GainItem g = _mess.GainList["Out2"];
            g.Gain.Value = 1.5f; g.Gain.Mute = 1; g.Gain.Phase = 0;
            byte[] d = FrameBuild.BuildFrame(_row, g, 0x06).Data;
            byte[] f = BitConverter.GetBytes(1.5f);
            CollectionAssert.AreEqual(new byte[] { 0xA5, 24, 0x06, 9, 0, 1, 2, 0, f[0], f[1], f[2], f[3], 1, 0 },
                new ArraySegment<byte>(d, 0, 14));
            Assert.AreEqual(FrameBuild.Checksum(d, 14), d[14]);

            PeqItem p = _mess.PeqList["Out1"][2];
            Assert.AreEqual(3, _mess.PeqList["Out1"].Length);
            Assert.AreEqual(10000u, p.Peq.Fc);
            Assert.AreEqual(0.7f, p.Peq.Q);
            p.Peq.Type = 4; p.Peq.Bypass = 1; p.Peq.Gain = -3f;
            d = FrameBuild.BuildFrame(_row, p, 0x06).Data;
            Assert.AreEqual(new byte[] { 0xA5, 24, 0x06, 17, 0, 5, 1, 2, 4, 1 }, new ArraySegment<byte>(d, 0, 10));
            Assert.AreEqual(10000u, BitConverter.ToUInt32(d, 10));
            Assert.AreEqual(-3f, BitConverter.ToSingle(d, 14));
            Assert.AreEqual(0.7f, BitConverter.ToSingle(d, 18));

            _mess.PresetIndex = 3;
            d = FrameBuild.BuildFrame(_row, p, 0x05).Data;
            _mess.PresetIndex = 0;
            CollectionAssert.AreEqual(new byte[] { 0xA5, 24, 0x05, 4, 0, 3, 5, 1, 2 }, new ArraySegment<byte>(d, 0, 9));
        }

        [Test]
        public void SentValueIsReadBackIntoModel()
        {
            HlpfItem h = _mess.HpfList["Out3"];
            h.Hlpf.Fc = 123; h.Hlpf.Type = 2;
            Assert.AreEqual(new uint[] { 0 }, SendAll(0x13, h));
            h.Hlpf = new Hlpf();
            Assert.AreEqual(new uint[] { 0 }, SendAll(0x05, h));
            Assert.AreEqual(123u, h.Hlpf.Fc);
            Assert.AreEqual(2, h.Hlpf.Type);
        }

        [Test]
        public void BatchIsReleasedOnePerAcknowledgement()
        {
            Queue<DataFrame> batch = new Queue<DataFrame>();
            foreach (BoosterItem b in _mess.BoosterList.Values)
            {
                b.Booster.Value = b.Channel + 4;
                batch.Enqueue(FrameBuild.BuildFrame(_row, b, 0x13));
            }
            int acked = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            DataReceive.AckEvents next = (key, err) =>
            {
                acked++;
                if (batch.Count == 0) done.Set();
                else DataSend.DevFrameList[key].Enqueue(batch.Dequeue());
            };
            DataReceive.RecAckEvents += next;
            DataSend.DevFrameList["dev-1"].Enqueue(batch.Dequeue());
            Assert.IsTrue(done.WaitOne(5000));
            DataReceive.RecAckEvents -= next;
            Assert.AreEqual(3, acked);
            foreach (BoosterItem b in _mess.BoosterList.Values) b.Booster.Value = 0;
            SendAll(0x05, new List<BoosterItem>(_mess.BoosterList.Values).ToArray());
            Assert.AreEqual(6f, _mess.BoosterList["Bass"].Booster.Value);
        }

        [Test]
        public void SavedPresetComesBackOnLoad()
        {
            GainItem g = _mess.GainList["Out5"];
            g.Gain.Value = -12f;
            SendAll(0x06, g);
            int before;
            lock (_acks) before = _acks.Count;
            FrameBuild.BuildFrame(_row, new ProPresetSave { PresetNo = 4, PresetName = "Hall".PadRight(20).ToCharArray() }, 0x0a, true);
            lock (_acks)
                while (_acks.Count < before + 1) Assert.IsTrue(Monitor.Wait(_acks, 3000), "save not acknowledged");
            g.Gain.Value = 3f;
            SendAll(0x06, g);
            Assert.AreEqual(new uint[] { 0 }, SendAll(0x0b, new ProPresetLoad { LoadNo = 4 }));
            SendAll(0x05, g);
            Assert.AreEqual(-12f, g.Gain.Value);
        }

        [Test]
        public void BadChecksumIsReportedAsError1()
        {
            DataFrame f = FrameBuild.BuildFrame(_row, _mess.AuxMode, 0x13);
            f.Data[f.Data.Length - 1]++;
            lock (_acks)
            {
                _acks.Clear();
                DataSend.DevFrameList["dev-1"].Enqueue(f);
                Assert.IsTrue(Monitor.Wait(_acks, 3000));
                Assert.AreEqual(new uint[] { 1 }, _acks);
            }
        }
    }
}

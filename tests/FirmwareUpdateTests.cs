/*
 * Tests of the firmware update window (UpdateFrm) against the processor stand-in stubs/processor.py:
 * the form is shown as Program.Main shows it, its handlers are called by reflection as the buttons
 * and drops would, and tips are read from the message boxes a WinForms timer closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FirmwareUpdate;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// NonParallelizable because the tests share the static UsbDataSend state, the one process
    /// started by StandIn, the dump file and the XML files beside the application; STA because
    /// WinForms forms and dialogs must run on a single-threaded apartment thread.
    /// </summary>
    [TestFixture, NonParallelizable, Apartment(ApartmentState.STA)]
    public class FirmwareUpdateTests
    {
        /// <summary>
        /// These flags reach private and static members, both on UpdateFrm (handlers, controls,
        /// _binData) and on the message box's msgbox_text field.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly string Dir = Path.Combine(Path.GetTempPath(), "fwupdate-test");
        /// <summary>
        /// Passed to the process with --dump; the upload test deletes it first and then expects it
        /// to hold exactly the payload the form sent.
        /// </summary>
        private static readonly string Dump = Path.Combine(Dir, "dump.bin");
        private Process _stub;
        private UpdateFrm _form;
        private System.Windows.Forms.Timer _timer;
        private readonly List<string> _tips = new List<string>();
        /// <summary>File the next open-file dialog chooses.</summary>
        private string _pick;
        /// <summary>
        /// Counts replies seen through DevRecData with Interlocked, so the count stays right if
        /// replies are raised on another thread.
        /// </summary>
        private int _replies;

        private static string AtStartup(string name) => Path.Combine(Application.StartupPath, name);

        [OneTimeSetUp]
        public void StartStandIn()
        {
            Directory.CreateDirectory(Dir);
            // StandIn.Start returns only after the process prints its first line, so the link
            // exists before any test opens the form.
            _stub = StandIn.Start("--dump " + Dump);
        }

        [OneTimeTearDown]
        public void StopStandIn()
        {
            _stub.Kill();
            // Deleting recursively removes the images, notes.txt and the dump together.
            Directory.Delete(Dir, true);
        }

        [SetUp]
        public void Start()
        {
            // Each test starts from a fresh Update.XML, which the culture test rewrites, and with
            // no config.xml, so no saved path carries into the next Open; LangType is cleared so
            // the culture test sees a newly chosen value.
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "Update.XML"), AtStartup("Update.XML"), true);
            File.Delete(AtStartup("config.xml"));
            CCommon.LangType = null;
            _tips.Clear();
            _replies = 0;
            // A WinForms timer ticks on the UI thread even while a modal dialog runs its own
            // message loop, so CloseDialogs can dismiss a box that a handler, called through
            // reflection, shows and waits on.
            _timer = new System.Windows.Forms.Timer { Interval = 100 };
            _timer.Tick += CloseDialogs;
            _timer.Start();
        }

        [TearDown]
        public void Stop()
        {
            _timer.Dispose();
            // Drops the handlers the tests added to DevRecData.
            typeof(UsbDataSend).GetField("DevRecData", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A form that a test already closed or disposed is skipped.
            if (_form != null && !_form.IsDisposed) { _form.ExitApp = true; _form.Close(); }
            File.Delete(AtStartup("config.xml"));
            File.Delete(AtStartup("Update.XML"));
        }

        /// <summary>Notes and closes each message box; answers an open-file dialog with _pick.</summary>
        private void CloseDialogs(object sender, EventArgs e)
        {
            // OpenForms is copied first because closing a form removes it from that collection
            // while it is being enumerated.
            foreach (Form f in new ArrayList(Application.OpenForms))
            {
                if (f == _form) continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                // Texts are kept in the order the boxes appear, which the tests compare with
                // Tip(key) lists.
                if (text != null) { _tips.Add((string)text.GetValue(f)); f.Close(); }
                else if (_pick != null)
                {
                    // The exact-type check skips ComboBox subclasses; _pick is cleared before
                    // clicking Open so a later tick cannot answer a second dialog with the same
                    // path.
                    f.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = _pick;
                    _pick = null;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            }
        }

        /// <summary>
        /// Only the count matters; the reply bytes are ignored.
        /// </summary>
        private void CountReply(byte[] reply) => Interlocked.Increment(ref _replies);

        private UpdateFrm Open()
        {
            // ExitApp starts true; the upload test sets it to false after Open returns.
            _form = new UpdateFrm { ExitApp = true };
            _form.Show();
            return _form;
        }

        /// <summary>
        /// Invokes the named private handler as a click or drop would; an exception it throws
        /// reaches the test wrapped in TargetInvocationException.
        /// </summary>
        private object Call(string handler, params object[] args) => typeof(UpdateFrm).GetMethod(handler, Any).Invoke(_form, args);

        private T Field<T>(string name) => (T)typeof(UpdateFrm).GetField(name, Any).GetValue(_form);

        private void Click(string handler) => Call(handler, _form, EventArgs.Empty);

        /// <summary>
        /// The drop carries one path under FileDrop, with Link as both allowed and requested
        /// effect.
        /// </summary>
        private void Drop(string path) => Call("c_DragDrop", _form,
            new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));

        /// <summary>Writes an image of a 16-byte header (product id 0x24) and size payload bytes; returns the file.</summary>
        private static byte[] Image(string name, int size)
        {
            // Seeding Random with size makes the bytes repeatable, so Image("fw.bin", 1300) writes
            // the same file in every test; only data[0] of the header is fixed afterwards.
            byte[] data = new byte[16 + size];
            new Random(size).NextBytes(data);
            data[0] = 0x24;
            File.WriteAllBytes(Path.Combine(Dir, name), data);
            return data.Skip(16).ToArray();
        }

        private static string Tip(string key) => CCommon.GetText(key);

        [Test]
        public void FileButtonShowsPathSavesItAndNextStartReadsIt()
        {
            Image("fw.bin", 1000);
            string path = Path.Combine(Dir, "fw.bin");
            Open();
            _pick = path;
            Click("btn_BinPath_Click");
            Assert.AreEqual(path, Field<TextBox>("txt_BinPath").Text);
            StringAssert.Contains(path, File.ReadAllText(AtStartup("config.xml")));
            // The first form is closed before Open replaces _form, so TearDown only has the second
            // one to close.
            _form.Close();
            Open();
            Assert.AreEqual(path, Field<TextBox>("txt_BinPath").Text);
            // 1000 is the file's 1016 bytes minus the 16-byte header, read again from the path
            // saved in config.xml.
            Assert.AreEqual(1000, Field<byte[]>("_binData").Length);
            CollectionAssert.IsEmpty(_tips);
        }

        [Test]
        public void DropTakesABinShowsC0015ForAnyOtherFileAndDropsTheImageForAShortOne()
        {
            Image("fw.bin", 1000);
            File.WriteAllText(Path.Combine(Dir, "notes.txt"), "text");
            string path = Path.Combine(Dir, "fw.bin");
            Open();
            Drop(path);
            Assert.AreEqual(path, Field<TextBox>("txt_BinPath").Text);
            Assert.AreEqual(1000, Field<byte[]>("_binData").Length);
            string config = File.ReadAllText(AtStartup("config.xml"));
            StringAssert.Contains("<filepath>" + path + "</filepath>", config);
            StringAssert.Contains("<filename>fw.bin</filename>", config);
            CollectionAssert.IsEmpty(_tips);
            Drop(Path.Combine(Dir, "notes.txt"));
            CollectionAssert.AreEqual(new[] { Tip("C0015") }, _tips);
            // The rejected file leaves the earlier path in place.
            Assert.AreEqual(path, Field<TextBox>("txt_BinPath").Text);
            // A file shorter than the header leaves no image, so start asks for one instead of sending fw.bin.
            File.WriteAllBytes(Path.Combine(Dir, "short.bin"), new byte[8]);
            Drop(Path.Combine(Dir, "short.bin"));
            Click("btn_Ok_Click");
            CollectionAssert.AreEqual(new[] { Tip("C0015"), Tip("C0008") }, _tips);
        }

        [Test]
        public void StartWithoutImageShowsC0008()
        {
            Open();
            Click("btn_Ok_Click");
            CollectionAssert.AreEqual(new[] { Tip("C0008") }, _tips);
        }

        [Test]
        public void StartSendsEraseEveryBlockAndClosingFrameOnePerReply()
        {
            byte[] payload = Image("fw.bin", 1300);
            // Deleting the dump first keeps a file from an earlier run from passing the final
            // comparison.
            File.Delete(Dump);
            Open().ExitApp = false;
            Drop(Path.Combine(Dir, "fw.bin"));
            UsbDataSend.DevRecData += CountReply;
            Click("btn_Ok_Click");
            // erase, opening frame, 3 blocks of 512 (1300 bytes), closing frame
            Ui.Pump(() => _tips.Count > 0 && _replies == 6);
            CollectionAssert.AreEqual(new[] { Tip("C0014") }, _tips);
            Assert.AreEqual(6, _replies);
            WinCtls.MyProgressBar bar = Field<WinCtls.MyProgressBar>("pBar");
            Assert.AreEqual(bar.Maximum, bar.Value);
            CollectionAssert.AreEqual(payload, File.ReadAllBytes(Dump));
        }

        [Test]
        public void NonZeroResultStopsTheTransferWithC0016AndStartRunsItAgain()
        {
            Image("fw.bin", 1300);
            Open();
            Drop(Path.Combine(Dir, "fw.bin"));
            // After the erase reply the opening frame waits in the queue; a broken checksum makes the
            // stand-in answer result 1.
            UsbDataSend.DevRecData += r =>
            {
                // Only the first reply tampers; TryPeek returns the queued array itself, so
                // flipping its last byte changes the frame that is then sent. Later replies,
                // including those of the rerun, only count.
                if (Interlocked.Increment(ref _replies) == 1 && UsbDataSend.DevFrameList.TryPeek(out byte[] f)) f[f.Length - 1] ^= 0xFF;
            };
            Click("btn_Ok_Click");
            Ui.Pump(() => _tips.Count > 0 && _replies == 2);
            // Pumping 500 ms more with a condition that never holds shows that no further frame or
            // reply follows the failure.
            Ui.Pump(() => false, 500);
            CollectionAssert.AreEqual(new[] { Tip("C0016") }, _tips);
            Assert.AreEqual(2, _replies);
            Assert.AreEqual(0, Field<WinCtls.MyProgressBar>("pBar").Value);
            Assert.IsTrue(UsbDataSend.DevFrameList.IsEmpty);
            // A new start runs the whole update, which closes the form with OK.
            Click("btn_Ok_Click");
            Ui.Pump(() => _form.IsDisposed);
            Assert.AreEqual(DialogResult.OK, _form.DialogResult);
        }

        [Test]
        public void NoReconnectAfterTheEraseShowsC0016AndSendsNothingMore()
        {
            Image("fw.bin", 1300);
            // Subscribed before the form's handler, so the link is gone when the form reconnects after the erase reply.
            UsbDataSend.DevRecData += r => File.Move(StandIn.Link, StandIn.Link + ".away");
            Open();
            Drop(Path.Combine(Dir, "fw.bin"));
            try
            {
                Click("btn_Ok_Click");
                Ui.Pump(() => _tips.Count > 0);
            }
            finally { File.Move(StandIn.Link + ".away", StandIn.Link); }
            CollectionAssert.AreEqual(new[] { Tip("C0016") }, _tips);
            Assert.IsTrue(UsbDataSend.DevFrameList.IsEmpty);
        }

        [Test]
        public void CloseEndsSendThreadAndLink()
        {
            Open();
            Assert.IsTrue(UsbDataSend.USBConect());
            // The thread is captured before closing so it can still be joined after the form is
            // gone.
            Thread send = UsbDataSend.UpdateSendThd;
            Click("btn_Close_Click");
            // Join returns false if the thread still runs after 2 s.
            Assert.IsTrue(send.Join(2000));
            Assert.IsNull(typeof(UsbDataSend).GetField("_wr", Any).GetValue(null));
            Assert.IsTrue(_form.IsDisposed);
        }

        [TestCase("zh-CN", "L001", "固件升级")]
        [TestCase("en-US", "L003", "Firmware Update")]
        public void TextsFollowUiCulture(string culture, string lang, string title)
        {
            // The static field that CultureInfo reads as the current culture is replaced only
            // while the form is constructed and restored in finally, so other tests keep their
            // culture.
            FieldInfo installed = typeof(CultureInfo).GetField("default_current_culture", Any);
            object old = installed.GetValue(null);
            installed.SetValue(null, new CultureInfo(culture));
            try { Open(); }
            finally { installed.SetValue(null, old); }
            Assert.AreEqual(lang, CCommon.LangType);
            Assert.AreEqual(title, _form.Text);
            // Update.XML is read as gb2312 and must carry the language code chosen from the
            // culture, L001 for zh-CN and L003 for en-US.
            StringAssert.Contains("<langtype>" + lang + "</langtype>", File.ReadAllText(AtStartup("Update.XML"), System.Text.Encoding.GetEncoding("gb2312")));
        }
    }
}

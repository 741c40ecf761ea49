/*
 * Runs the firmware update window: it loads a settings table and language texts from XML files
 * beside the executable, reads the chosen image into memory and saves that choice to config.xml.
 * The start button connects over USB and queues an erase request. Every device reply raised by
 * UsbDataSend is handled in DevRecData on the UI thread. The first good reply builds the whole
 * frame queue once, and each later reply sends exactly one more frame, so only one frame ever
 * waits for an answer. ReadBinMess must have filled proId and _binData before the start button
 * sends anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WinCtls;
namespace FirmwareUpdate
{
    public partial class UpdateFrm : Form
    {
        /// <summary>
        /// Product byte taken from byte 0 of the image header; every request and block frame is
        /// built with it.
        /// </summary>
        byte proId=0x00;
        /// <summary>
        /// Settings table of which only row 0 is used (ports, brate, filename, filepath); the
        /// constructor fills it from Update.XML and Load then replaces it from config.xml or a
        /// default row.
        /// </summary>
        DataTable dt = null;
        DataTable landt = null;
        bool _del = false;
        byte[] _binData = null;//写入数据
        string[] _portList = null;
        ManualResetEvent manualReset = new ManualResetEvent(false);
        int _num = 0;
        bool _stop = true;
        /// <summary>
        /// Frames waiting to go out, one per device reply; filled once after the erase reply and
        /// drained by DevRecData.
        /// </summary>
        Queue<byte[]> _tempList = new Queue<byte[]>();
        /// <summary>
        /// True until the frame queue is built; after that, an empty queue means the closing frame
        /// was answered.
        /// </summary>
        bool _addData = true;
        bool _online = false;
        private bool _exitApp;
        /// <summary>
        /// Set on the first good reply and cleared when the last one arrives or the update fails, so
        /// start clicks in between are ignored.
        /// </summary>
        private bool _isUpdating = false;
        /// <summary>
        /// When false, closing or finishing ends the whole process with Environment.Exit; when
        /// true, only the form closes and a finished update returns DialogResult.OK.
        /// </summary>
        public bool ExitApp
        {
            set { this._exitApp = value; }
            get { return this._exitApp; }
        }
        /// <summary>
        /// Stores the language code and writes it into Update.XML's first row; if that file is
        /// missing, only a default config.xml is written, and any error is swallowed.
        /// </summary>
        public string Lang
        {
            set
            {
                CCommon.LangType = value;
                try
                {
                    string path;
                    path = Application.StartupPath + "\\Update.XML";
                    if (!File.Exists(path))
                    {
                        InitiTable();
                    }
                    else
                    {
                        WriteLangType(path);
                    }
                }
                catch
                {
                }
            }
        }
        public UpdateFrm()
        {
            InitializeComponent();
            BindingDrop(this);
            try
            {
                string path;
                path = Application.StartupPath + "\\Update.XML";
                if (!File.Exists(path))
                {
                    InitiTable();
                }
                else
                {
                    // An unset language is chosen from the installed UI culture: zh-CN gives L001,
                    // every other culture gives L003.
                    if (CCommon.LangType == null || CCommon.LangType == "")
                    {
                        var loc = System.Globalization.CultureInfo.InstalledUICulture.Name;
                        switch (loc)
                        {
                            case "zh-CN":
                                CCommon.LangType = "L001";
                                break;
                            case "en-GB":
                                CCommon.LangType = "L003";
                                break;
                            default:
                                CCommon.LangType = "L003";
                                break;
                        }
                    }
                    // The language is written first, so the reload below sees it; table 0 becomes
                    // the settings and table 1 the texts CCommon looks up.
                    WriteLangType(path);
                    DataSet ds = new DataSet();
                    ds.ReadXml(path);
                    dt = ds.Tables[0];
                    CCommon.LangDt = ds.Tables[1];
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 窗体加载初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Settings come from config.xml, replacing the table the constructor read.
                string path = Application.StartupPath + "\\config.xml";
                if (!File.Exists(path))
                {
                    InitiTable();
                }
                else
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(path);
                    dt = ds.Tables[0];
                }
                // Reloads the last image named in the settings, so a restart needs no new choice.
                ReadBinMess();
            }
            catch
            { }
            // Outside the try, so the texts are applied even if the settings fail to load.
            SetLang();
            UsbDataSend.SendThreadStart();
            // Background, so the send thread can't keep the process alive.
            UsbDataSend.UpdateSendThd.IsBackground = true;
            // Device replies arrive through this event and drive the whole transfer.
            UsbDataSend.DevRecData += new UsbDataSend.RecEvents(DevRecData);
        }
        /// <summary>
        /// 绑定所有控件支持拖放
        /// </summary>
        /// <param name="p"></param>
        private void BindingDrop(Control p)
        {
            //绑定
            p.AllowDrop = true;
            p.DragDrop += new DragEventHandler(c_DragDrop);
            p.DragEnter += new DragEventHandler(c_DragEnter);
            foreach (Control c in p.Controls)
            {

                // Containers recurse and get their handlers at the top of that call, so every
                // control is bound once and a drop anywhere reaches c_DragDrop.
                if (c.Controls.Count > 0)
                {
                    BindingDrop(c);
                }
                else
                {
                    c.AllowDrop = true;
                    c.DragDrop += new DragEventHandler(c_DragDrop);
                    c.DragEnter += new DragEventHandler(c_DragEnter);
                }
            }
        }
        /// <summary>
        /// 读取bin文件信息
        /// </summary>
        private void ReadBinMess()
        {
            FileStream fs = null;
            try
            {
                // An empty name or path, or a missing file, leaves the previous image in place.
                string path = dt.Rows[0]["filepath"].ToString();
                string name = dt.Rows[0]["filename"].ToString();
                if (path == "" || name == "") return;
                if (!File.Exists(path)) return;
                txt_BinPath.Text = path;
                fs = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                byte[] data = new byte[16];
                fs.Read(data, 0, 16);
                // The first 16 bytes are a header; byte 0 is the product id and the rest is sent.
                // Example: a 16400-byte file gives a 16384-byte payload.
                proId = data[0];
                // A file shorter than 16 bytes makes this size negative and throws; the catch
                // then closes the file and drops the image, so start asks for another.
                byte[] binData = new byte[fs.Length - 16];
                fs.Position = 16;
                fs.Read(binData, 0, binData.Length);
                _binData = binData;
                fs.Close();
            }
            catch (Exception)
            {
                if (fs != null) fs.Close();
                _binData = null;
            }
        }
        /// <summary>
        /// 初始化表
        /// </summary>
        private void InitiTable()
        {
            // Builds the one-row default settings and writes them to config.xml, overwriting any
            // file there.
            dt = new DataTable();
            dt.Columns.Add("ports");
            dt.Columns.Add("brate");
            dt.Columns.Add("filename");
            dt.Columns.Add("filepath");
            DataRow dr = dt.NewRow();
            dr["ports"] = "COM1";
            dr["brate"] = 115200;
            dr["filename"] = "";
            dr["filepath"] = "";
            dt.Rows.Add(dr);
            string path = Application.StartupPath + "\\config.xml";
            DataSet ds = new DataSet();
            // A copy is added because a DataTable can belong to only one DataSet, and dt may
            // already belong to the set it was read from.
            ds.Tables.Add(dt.Copy());
            FileStream fs = new FileStream(path, FileMode.Create);
            // The writer is closed before the stream so its buffered output is flushed.
            XmlTextWriter writer = new XmlTextWriter(fs, Encoding.GetEncoding("gb2312"));
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 6;//XML档案的分层次属性设置为“6”
            writer.WriteStartDocument();
            ds.WriteXml(writer);
            writer.Close();
            fs.Close();
        }

        /// <summary>
        /// 选择文件按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_BinPath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.DefaultExt = "bin";
                op.Filter = "Files(*.bin)|*.bin";
                op.Multiselect = false;
                if (op.ShowDialog() == DialogResult.Cancel) return;
                string path = op.FileName;
                dt.Rows[0]["filepath"] = path;
                dt.Rows[0]["filename"] = op.SafeFileName;
                // ReadBinMess swallows its errors, so the new path is saved even if the image
                // could not be read; then no image is held and start asks for one.
                ReadBinMess();
                string configPath = Application.StartupPath + "\\config.xml";
                DataSet ds = new DataSet();
                ds.Tables.Add(dt.Copy());
                FileStream fs = new FileStream(configPath, FileMode.Create);
                XmlTextWriter writer = new XmlTextWriter(fs, Encoding.GetEncoding("gb2312"));
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 6;//XML档案的分层次属性设置为“6”
                writer.WriteStartDocument();
                ds.WriteXml(writer);
                writer.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 开启升级线程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            if(_isUpdating)return;              
            if (_binData == null)
            {
                CCommon.ShowTips("C0008");
                return;
            }
            else if (_del)
            {
                if (CCommon.ShowYesNoQuestion("C0009") != DialogResult.Yes) return;
            }
            _tempList.Clear();
            // Progress grows by 512 for each answered frame after the first, and n blocks make n +
            // 1 such frames, so the extra 1536 keeps Value within Maximum. Example: 1000 bytes
            // gives 2 blocks and 3 × 512 = 1536 of progress against a maximum of 2536.
            pBar.Maximum = _binData.Length + 1536;
            pBar.Value = 0;
            _online = false;//初始在线为false
            _stop = false;
            _num = 0;
            _addData = true;
            bool blConnect=false;
            try
            {
                // A connect that throws counts as not connected; then nothing is sent and no
                // message is shown.
                blConnect = UsbDataSend.USBConect();
            }
            catch
            {
            }            
            if (blConnect)
            {
                // This erase request carries the byte count as its size; its reply makes
                // DevRecData build the frames.
                W_Ask fr = new W_Ask();               
                fr.AskEnd = 0xAA;
                fr.PresetErase = 1;
                fr.Size = (ushort)_binData.Length;
                byte[] frame = BuildFrame.BuildAsk(fr,proId);
                UsbDataSend.DevFrameList.Enqueue(frame);
            }
        }

        /// <summary>
        /// 退出处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            
            UsbDataSend.SendThreadClose();//结束线程
            UsbDataSend.CloseUSB();
            if (!ExitApp) 
            {
                Environment.Exit(0);   
            }
            else
            { Close(); }
        }

        /// <summary>
        /// 数据返回处理
        /// </summary>
        /// <param name="returndata"></param>
        private void DevRecData(byte[] returndata)
        {
            // Invoke needs a window handle, so replies that arrive before it exists are dropped.
            if (!IsHandleCreated) return;
            // Invoke runs the handling on the UI thread and waits for it, so the queue and
            // controls are only touched from that thread.
            this.Invoke(new MethodInvoker(()=>{              
                W_Ack ack = (W_Ack)BuildFrame.GetFrameMess(returndata);
                _online = true;
                _stop = true;
                _num = 0;
                // Any nonzero result stops the transfer; nothing more is sent until a new start
                // clears the queue.
                if (ack.Result > 0)
                {
                    _isUpdating = false;
                    CCommon.ShowTips("C0016");
                    return;
                }
                _isUpdating = true;
                // An empty queue before building means the erase was answered; an empty queue
                // after building means the closing frame was answered; otherwise the next frame
                // goes out.
                if (_tempList.Count == 0)
                {
                    if (_addData)
                    {
                        Thread.Sleep(1000);//擦除后休1000
                        DateTime dtnow = System.DateTime.Now;
                        bool connect = false;
                        // Closes and reopens the link 2 ms apart until it connects or 7 seconds
                        // pass; if it never does, the update stops as on an error result.
                        while (dtnow.AddMilliseconds(7000) > System.DateTime.Now)
                        {
                            UsbDataSend.CloseUSB();
                            connect = UsbDataSend.USBConect();
                            if (connect)
                                break;
                            else
                                Thread.Sleep(2);
                        }
                        if (!connect)
                        {
                            _isUpdating = false;
                            CCommon.ShowTips("C0016");
                            return;
                        }
                        _addData = false;//只加一次数据
                        // Block count rounds up. Example: 1300 bytes gives 1300 / 512 = 2 with 276
                        // bytes left, so 3 blocks.
                        int blockCount = _binData.Length / 512;
                        if (_binData.Length % 512 != 0) blockCount++;
                        W_Ask fr = new W_Ask();
                        fr.AskEnd = 0xAA;
                        fr.PresetErase = 1;
                        // Unlike the start button's request, this opening frame carries the block
                        // count as its size.
                        fr.Size = (ushort)blockCount;
                        byte[] frame = BuildFrame.BuildAsk(fr,proId);
                        _tempList.Enqueue(frame);
                        W_Block bl = new W_Block();
                        for (int i = 0; i < blockCount; i++)
                        {
                            // A fresh zero-filled buffer each pass pads the last block: in the
                            // 1300-byte example, block 3 copies 276 bytes and keeps 236 zeros.
                            byte[] block = new byte[512];
                            Array.Copy(_binData, 512 * i, block, 0, Math.Min(block.Length, _binData.Length - 512 * i));
                            // bl is reused, but each frame is built before the next pass changes
                            // it; blocks are numbered from 1 and carry the total count.
                            bl.BlockDatas = block;
                            bl.CurrentNum = (ushort)(i + 1);
                            bl.Size = (ushort)blockCount;
                            frame = BuildFrame.BuildBlock(bl,proId);
                            _tempList.Enqueue(frame);
                        }
                        // The closing frame reuses fr with end marker 0x55 and the byte count as
                        // its size.
                        fr.AskEnd = 0x55;
                        fr.Size = (ushort)_binData.Length;
                        frame = BuildFrame.BuildAsk(fr,proId);
                        _tempList.Enqueue(frame);
                        // Only the opening frame is sent now; the blocks and the closing frame
                        // each wait for the next reply.
                        UsbDataSend.DevFrameList.Enqueue(_tempList.Dequeue());
                    }
                    else
                    {
                        _isUpdating = false;
                        pBar.Value = pBar.Maximum;
                        Thread.Sleep(1000);
                        // With ExitApp set, the thread and link are released and the form closes
                        // with OK; otherwise a tip is shown and the window stays open.
                        if (ExitApp)
                        {
                            UsbDataSend.SendThreadClose();
                            UsbDataSend.CloseUSB();
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                        else
                        {
                            CCommon.ShowTips("C0014");
                        }
                    }
                }
                else
                {
                    // Every answered frame adds 512, the closing frame included.
                    pBar.Value += 512;
                    UsbDataSend.DevFrameList.Enqueue(_tempList.Dequeue());
                }

            }));
        }

        private void c_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is taken; it is split at the last directory separator
            // (the backslash on Windows) into folder p and name n.
            string path = ((System.Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            string p = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar));
            string n = path.Replace(p + Path.DirectorySeparatorChar, "");
            // The name only has to contain ".bin"; any other file shows a tip and changes nothing.
            if (!n.Contains(".bin")) { CCommon.ShowTips("C0015"); }
            else
            {
                txt_BinPath.Text = path;
                dt.Rows[0]["filepath"] = path;
                dt.Rows[0]["filename"] = n;
                ReadBinMess();
                string configPath = Application.StartupPath + "\\config.xml";
                DataSet ds = new DataSet();
                ds.Tables.Add(dt.Copy());
                FileStream fs = new FileStream(configPath, FileMode.Create);
                XmlTextWriter writer = new XmlTextWriter(fs, Encoding.GetEncoding("gb2312"));
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 6;//XML档案的分层次属性设置为“6”
                writer.WriteStartDocument();
                ds.WriteXml(writer);
                writer.Close();
                fs.Close();
            }
        }

        private void c_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get Link; other data gets None, so DragDrop never fires for it.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        private void UpdateFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            UsbDataSend.SendThreadClose();//结束线程
            UsbDataSend.CloseUSB();
            UsbDataSend.DevRecData -= new UsbDataSend.RecEvents(DevRecData);
            if (!ExitApp) Environment.Exit(0);   
        }

        /// <summary>
        /// Rewrites the whole file with table 0, row 0's langtype set to the current language; a
        /// file without that column throws, and the callers swallow that.
        /// </summary>
        private static void WriteLangType(string path)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(path);
            ds.Tables[0].Rows[0]["langtype"] = CCommon.LangType;
            FileStream fs = new FileStream(path, FileMode.Create);
            XmlTextWriter writer = new XmlTextWriter(fs, Encoding.GetEncoding("gb2312"));
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 6;//XML档案的分层次属性设置为“6”
            writer.WriteStartDocument();
            ds.WriteXml(writer);
            writer.Close();
            fs.Close();
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        private void SetLang()
        {
            // Texts are looked up by key through CCommon, so this must run after the language is
            // chosen.
            this.Text = CCommon.GetText("C0001");
            lbl_FileText.Text = CCommon.GetText("C0002");
            lbl_Proess.Text = CCommon.GetText("C0003");
            btn_Ok.Text = CCommon.GetText("C0004");
            btn_Close.Text = CCommon.GetText("C0005");
        }
    }
}

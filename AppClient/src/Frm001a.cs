/*
 * Copies the filter and equaliser settings of each channel on the chosen side onto its paired
 * channel, building one device frame per copied setting. btn_OK_Click fills the frame queue; if
 * the unit is offline or no channel has a partner it only refreshes the main form and closes.
 * Otherwise it sends the first frame, and ReadForAck sends each later frame as the previous one is
 * acknowledged, advancing the progress bar; an error acknowledgement ends the transfer, so OK can
 * start it again. Both handlers run on the UI thread and share _isRead and the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using WinCtls;
using DevOpt;

namespace AppClient
{
    public partial class Frm001a : BaseForm
    {
        /// <summary>
        /// True from sending the first frame until the last or an error acknowledgement. It blocks a
        /// second OK click and makes acknowledgements outside a transfer be ignored.
        /// </summary>
        private bool _isRead = false;

        private Queue<DataFrame> _frameQueue = new Queue<DataFrame>();

        public Frm001a()
        {
            InitializeComponent();
            DataReceive.RecAckEvents += new DataReceive.AckEvents(ReadForAck);
        }

        private void Frm001a_Load(object sender, EventArgs e)
        {
            rd_Left.Text = AppCommon.GetText("C0036");
            rd_Right.Text = AppCommon.GetText("C0037");
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (_isRead) return;
            _frameQueue.Clear();
            int side = 1;
            // Side 1 is read for left-to-right and side 2 for right-to-left; the selected rows are
            // the source channels.
            if (rd_Right.Checked) side = 2;
            DataRow[] sourceRows = AppCommon.OutSetDt.Select("side=" + side);
            DevMess mess = CSysMess.CurDevRow["mess"] as DevMess;
            AppCommon.AmLink.Clear();
            foreach (DataRow dr in sourceRows)
            {
                string chOne = dr["chn"].ToString();
                string chOther = AppCommon.FindOtherChannel(chOne);
                // Channels with no partner are skipped, so they add no pair and no frames.
                if (chOther == "") continue;
                //生成数据
                AppCommon.AmLink.Add(chOne + "," + chOther);
                //HPF
                mess.HpfList[chOther].Hlpf = (Hlpf)mess.HpfList[chOne].Hlpf.Clone();
                DataFrame frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.HpfList[chOther], 0x13);
                _frameQueue.Enqueue(frame);
                //LPF
                mess.LpfList[chOther].Hlpf = (Hlpf)mess.LpfList[chOne].Hlpf.Clone();
                frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.LpfList[chOther], 0x13);
                _frameQueue.Enqueue(frame);
                // Loops over the target's bands. A target band with no source counterpart keeps
                // its value, e.g. bands 8 and 9 of a ten-band target when the source has eight.
                for (int i = 0; i < mess.PeqList[chOther].Length; i++)
                {
                    if (mess.PeqList[chOne].Length <= i) continue;
                    mess.PeqList[chOther][i].Peq = (Peq)mess.PeqList[chOne][i].Peq.Clone();
                    frame = FrameBuild.BuildFrame(CSysMess.CurDevRow, mess.PeqList[chOther][i], 0x06);
                    _frameQueue.Enqueue(frame);
                }
            }
            if (!mess.Online || _frameQueue.Count == 0)
            {
                RefreshMainForm();
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            pBar.Maximum = _frameQueue.Count;
            pBar.Value = 0;
            pBar.Visible = true;
            _isRead = true;
            // Only the first frame is sent here; each remaining frame goes out when the previous
            // one is acknowledged.
            DataSend.DevFrameList[CSysMess.CurDevRow["guid"].ToString()].Enqueue(_frameQueue.Dequeue());
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        #region 下载处理
        private void ReadForAck(string key, uint err)
        {
            if (!this.IsHandleCreated) return;
            // Invoke runs the handler on the form's UI thread, so the queue and progress bar are
            // only touched there. Invoke needs a window handle, hence the check above.
            this.Invoke((MethodInvoker)delegate
             {
                 if (err != 0) { _isRead = false; pBar.Visible = false; return; }
                 if (!_isRead) return;
                 // An empty queue means this acknowledgement was for the last frame, so the main
                 // form is refreshed and the dialog closes with OK.
                 if (_frameQueue.Count == 0)
                 {
                     RefreshMainForm();
                     _isRead = false;
                     this.DialogResult = DialogResult.OK;
                     this.Close();
                 }
                 else
                 {
                     pBar.Value += 1;
                     DataSend.DevFrameList[key].Enqueue(_frameQueue.Dequeue());
                 }
             });
        }
        private static void RefreshMainForm()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name != "FrmMain") continue;
                FrmMain frm = form as FrmMain;
                frm.RefreshForm();
            }
        }

        #endregion


    }
}

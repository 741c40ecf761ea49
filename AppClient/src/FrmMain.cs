/*
 * Main window of the tuning client. At start it opens the processor link, makes CSysMess.CurDevRow
 * with the product's defaults, reads the device's parameters into the model (offline when no
 * device answers) and hosts Frm002 on top, Frm001 and Frm005 below it and Frm003 beside them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    public class FrmMain : BaseForm
    {
        /// <summary>Product id of the processor, the proid of its database rows.</summary>
        private const int ProId = 0x0b;

        public FrmMain()
        {
            Name = "FrmMain";
            Text = "AppClient";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = new System.Drawing.Size(1020, 672);

            string guid = Guid.NewGuid().ToString();
            bool open = DataSend.Start(guid);
            DataTable defdt = CSysMess.DB.ExecSql("select * from defparam where proid=$p0", ProId);
            DataTable devs = new DataTable("device");
            devs.Columns.Add("mess", typeof(DevMess));
            devs.Columns.Add("defdt", typeof(DataTable));
            devs.Columns.Add("proid", typeof(int));
            devs.Columns.Add("guid", typeof(string));
            DevMess mess = new DevFactory().CreateMess(defdt);
            CSysMess.CurDevRow = devs.Rows.Add(mess, defdt, ProId, guid);
            if (open)
                mess.Online = AppCommon.GetDevParam(CSysMess.CurDevRow, 0x05, 0, true).Any(f => f.Acked.WaitOne(0));
            AppCommon.RefreshOutMode(CSysMess.CurDevRow);

            AddForm(new Frm002(), 0, 0);
            AddForm(new Frm001(), 0, 342);
            AddForm(new Frm005(), 0, 536);
            AddForm(new Frm003(), 748, 342).Size = new System.Drawing.Size(272, 330);
            FormClosed += (s, e) => DataSend.Stop();
        }

        private Form AddForm(Form frm, int left, int top)
        {
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Location = new System.Drawing.Point(left, top);
            AppCommon.OpenForm[frm.GetType().Name] = frm;
            Controls.Add(frm);
            IForm f = frm as IForm;
            f.InitilFrom();
            if (frm is ILangForm) ((ILangForm)frm).SetLanguage();
            f.RefreshForm();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// Copies the model into every child form.
        /// </summary>
        public void RefreshForm()
        {
            foreach (Form frm in AppCommon.OpenForm.Values)
                ((IForm)frm).RefreshForm();
        }
    }
}

/*
 * Asks for a preset name, pre-filled from pName. The name is returned through pName with
 * DialogResult.OK only when it is non-empty and at most 20 characters; otherwise a message appears
 * in lbl_Mess and the dialog stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    public partial class Frm005a : BaseForm
    {
        public string pName { get; set; }

        public Frm005a()
        {
            InitializeComponent();
            lbl_Mess.Text = "";
        }

        private void Frm005a_Load(object sender, EventArgs e)
        {
            if (pName != null) txt_Name.Text = pName;
            txt_Name.SelectAll();
            txt_Name.Focus();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_Name.Text == "")
            {
                lbl_Mess.Text = AppCommon.GetText("C0054");
                return;
            }
            // Length counts UTF-16 characters, so each Chinese character counts as one.
            if (txt_Name.Text.Length > 20)
            {
                lbl_Mess.Text = AppCommon.GetText("C0055");
                return;
            }
            this.pName = txt_Name.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}

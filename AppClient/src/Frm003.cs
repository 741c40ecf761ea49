/*
 * Frm003: the panel that follows the selected channel alongside Frm002 and Frm005. It holds only
 * what its callers use: the channel and a refresh.
 */
namespace AppClient
{
    public class Frm003 : BaseForm, IForm
    {
        public Frm003()
        {
            Name = "Frm003";
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        }

        private string _chn = "Out0";

        public string Chn
        {
            get { return _chn; }
            set
            {
                _chn = value;
                RefreshForm();
            }
        }

        public void InitilFrom()
        {
            _chn = "Out0";
        }

        public void RefreshForm()
        {
            Invalidate();
        }
    }
}

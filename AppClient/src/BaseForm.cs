/*
 * Base of every AppClient form, and the interfaces the main window drives its child forms through.
 */
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// Form with double buffering, so the hosted panels redraw without flicker.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>
    /// A panel of the main window that shows one channel of the device in CSysMess.CurDevRow.
    /// </summary>
    public interface IForm
    {
        /// <summary>Selected channel key ("Out0".."Out7").</summary>
        string Chn { get; set; }

        /// <summary>Prepares the form for the device; called once before RefreshForm.</summary>
        void InitilFrom();

        /// <summary>Copies the model into the controls.</summary>
        void RefreshForm();
    }

    /// <summary>
    /// A form whose texts follow the chosen language.
    /// </summary>
    public interface ILangForm
    {
        void SetLanguage();
    }
}

/*
 * Language state of the update window: the chosen language column and the text table read from
 * Update.XML, with lookups by key and message boxes built from them.
 */
using System.Data;
using System.Windows.Forms;

namespace FirmwareUpdate
{
    public static class CCommon
    {
        /// <summary>Language column of LangDt: L001 Chinese, L003 English.</summary>
        public static string LangType { get; set; }

        /// <summary>Texts: a key column and one column per language.</summary>
        public static DataTable LangDt { get; set; }

        /// <summary>Text of key in the current language, or the key itself when no table or row holds it.</summary>
        public static string GetText(string key)
        {
            if (LangDt == null) return key;
            DataRow[] rows = LangDt.Select("key='" + key + "'");
            return rows.Length == 0 ? key : rows[0][LangType].ToString();
        }

        public static void ShowTips(string key)
        {
            MessageBox.Show(GetText(key), GetText("C0001"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNoQuestion(string key)
        {
            return MessageBox.Show(GetText(key), GetText("C0001"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

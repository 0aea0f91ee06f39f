/*
 * Turns a WinForms key event into a CHKKeysBase combination and finds the hot-key line bound to
 * it. GetComKeysValue decides which presses count as a combination and builds both the key list
 * and the display text. GetKeyDisValue supplies each key's display name, and GetFunction looks the
 * result up in CPubData.cFormStyle.cHotKeys.
 */
using Language_Interface;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Inspect_Model
{
    public class HotKey
    {
        public static string sCurrencyHotkey = "sCurrencyHotkey";

        public static string sOK = "OK";
        public static string sCancel = "Cancel";
        /// <summary>
        /// 转换为CHK_Keys组合键信息
        /// </summary>
        /// <param name="e"></param>
        /// <param name="cHKKeys"></param>
        /// <param name="disValue"></param>
        /// <returns></returns>
        public static bool GetComKeysValue(KeyEventArgs e, ref CHKKeysBase cHKKeys, ref StringBuilder disValue)
        {
            // With a null e the ref arguments are left untouched. Otherwise both are replaced with
            // new objects, so when a press is rejected, cHKKeys still holds whatever modifiers
            // were added.
            if (e == null)
            {
                return false;
            }

            cHKKeys = new CHKKeysBase();
            disValue = new StringBuilder();
            disValue.Length = 0;
            disValue.Append("");

            //针对某些特殊的Key，直接判定为有效
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                cHKKeys.Add(e.KeyCode);
                disValue.Append(e.KeyCode);
                return true;
            }

            //是否使用了组合键
            bool IsAltCtrl = false;
            bool IsCombKeys = false;
            // Modifiers are added in the order Control, Alt, Shift. Shift alone sets neither flag,
            // so it doesn't qualify a combination for the arrow, letter or digit tests below.
            if (e.Modifiers != Keys.None)
            {
                if (e.Control)
                {
                    IsAltCtrl = true;
                    IsCombKeys = true;
                    cHKKeys.Add(Keys.Control);
                    disValue.Append(GetKeyDisValue(Keys.Control) + "+");
                }
                if (e.Alt)
                {
                    IsAltCtrl = true;
                    IsCombKeys = true;
                    cHKKeys.Add(Keys.Alt);
                    disValue.Append(GetKeyDisValue(Keys.Alt) + "+");
                }

                if (e.Shift)
                {
                    cHKKeys.Add(Keys.Shift);
                    disValue.Append(GetKeyDisValue(Keys.Shift) + "+");
                }
            }

            // Accepted presses are: Ctrl or Alt with PageUp through Down, Ctrl or Alt with key
            // codes 64 through Z, and F1 through F24 with or without modifiers. For example,
            // Ctrl+Shift+F2 gives [Control, Shift, F2] and "Ctrl+Shift+F2", while Shift+A is
            // rejected.
            if ((IsAltCtrl && (e.KeyCode >= Keys.PageUp && e.KeyCode <= Keys.Down)) ||
                (IsAltCtrl && ((int)e.KeyCode >= 64 && e.KeyCode <= Keys.Z)) ||
                (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24))
            {
                cHKKeys.Add(e.KeyCode);
                disValue.Append(e.KeyCode);
            }
            //组合键状态下，是否输入了数字
            else if (IsCombKeys && (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9))
            {
                cHKKeys.Add(e.KeyCode);
                // Keys.D5.ToString() is "D5", so Substring(1) shows just "5".
                disValue.Append(e.KeyCode.ToString().Substring(1));

            }
            else
            {
                return false;
            }
            return true;
        }

        public static string GetKeyDisValue(Keys key)
        {
            string val = "";
            if (key == Keys.Control)
            {
                val = "Ctrl";
            }
            else if (key == Keys.Shift)
            {
                val = "Shift";
            }
            else if(key == Keys.Alt)
            {
                val = "Alt";
            }
            else
            {
                val = key.ToString();
            }

            return val;
        }

        /// <summary>
        /// 由输入的组合功能键进程功能识别
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static CLineKeysBase GetFunction(KeyEventArgs e)
        {
            // Without cFormStyle there is no table to search, so the method returns null before
            // the event is read.
            if (CPubData.cFormStyle == null)
            {
                return null;
            }
            CHKKeysBase cHKKeys = new CHKKeysBase();

            StringBuilder disValue = new StringBuilder();
      
            if (!HotKey.GetComKeysValue(e, ref cHKKeys, ref disValue))
            {
                return null;
            }

            // The lookup ignores key order, so the Control-before-Alt order built here still
            // matches lines stored Alt first.
            return CPubData.cFormStyle.cHotKeys.GetSingleFun(cHKKeys);
        }
    }
}

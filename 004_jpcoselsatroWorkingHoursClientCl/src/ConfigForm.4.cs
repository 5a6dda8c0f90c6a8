/*
 * Normalizes a typed time of day into "H:MM" form, wrapping out-of-range hours and minutes.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Web.Services.Protocols;

using log4net;
using jp.co.selsatro.WorkingHours.CommonLib.logic.workinghours;
using jp.co.selsatro.WorkingHours.CommonLib.util.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib;
using jp.co.selsatro.WorkingHours.CommonLib.view.workinghours;
using jp.co.selsatro.WorkingHours.Client.ClientLib.Validator;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 時刻を正しく修正
        /// </summary>
        private String date_optimize(String date)
        {
            // Colons are dropped first so "7:05" and "705" are read the same way; any other
            // non-digit text makes the parse below fail.
            String tmp = date.Replace(":", "");
            int tmpHour, tmpMinute;
            if (!int.TryParse(tmp, out tmpHour))
            {
                // Text that is not a whole number, or is too large for an int, falls back to
                // midnight.
                return "0:00";
            }
            // The last two digits are the minutes and the rest is the hour. For example, "7:5"
            // becomes "75", then "0075", which gives 0 hours and 15 minutes (75 % 60), so the
            // result is "0:15".
            tmp = tmp.PadLeft(4, '0');
            int.TryParse(tmp.Substring(tmp.Length - 2, 2), out tmpMinute);
            tmpMinute = tmpMinute % 60;

            int.TryParse(tmp.Substring(0, tmp.Length - 2), out tmpHour);
            // The hour wraps modulo 24, so "25:70" becomes "1:10".
            tmpHour = tmpHour % 24;
            return tmpHour+":"+tmpMinute.ToString().PadLeft(2, '0');
        }
    }
}

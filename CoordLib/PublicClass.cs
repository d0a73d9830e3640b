/*
 * Appends timestamped lines to a log file beside the executable and shows modal information boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QUADATIA.CoordLib
{
    /// <summary>
    /// 公共的日志与提示
    /// </summary>
    public class PublicClass
    {
        /// <summary>
        /// 日志文件，位于程序目录
        /// </summary>
        public static string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QUADATIA.log");

        public static void Log2Txt(string text)
        {
            try
            {
                // Opens, appends and closes the file on every call; the 's' format writes local
                // time as yyyy-MM-ddTHH:mm:ss. Any failure is swallowed, so a line can be lost
                // without notice.
                File.AppendAllText(LogFile, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        public static void ShowInfo(string text, string caption)
        {
            // Blocks the calling thread until the user presses OK.
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public class TempMessageBox
    {
        public static string mCreateFile = "创建文件失败！";
    }
}

/*
 * Shows a small non-modal wait window with one progress bar, kept in static fields so only one
 * exists at a time. CreateObj must run first, then ShowProgress reports each step, then
 * CloseProgress removes the window. Closing the window by hand clears ShowRun through the
 * FormClosing handler, and ShowProgress returns that flag so the caller can stop its loop.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CommonBase
{
    public class myProgress
    {
        static Form ObjForm = new System.Windows.Forms.Form();
        static ProgressBar ObjProgressBar = new ProgressBar();

        /// <summary>
        ///  顯示 等待ㄉ form
        /// </summary>
        public static void CreateObj(int Max, string ShowTxt)
        {
            // Disposes the window from any earlier call, including the one the field initializers
            // create, before it builds a new one.
            if (ObjForm != null) { ObjForm.Dispose(); }
            if (ObjProgressBar != null) { ObjProgressBar.Dispose(); }
            ObjForm = new System.Windows.Forms.Form();
            ObjProgressBar = new System.Windows.Forms.ProgressBar(); ;
            ObjForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ObjForm.Size = new System.Drawing.Size(286, 60);
            ObjForm.StartPosition = FormStartPosition.CenterScreen;
            
            ShowTitle = ShowTxt;
            ObjForm.Text = ShowTitle + "0 %";
            ObjProgressBar.Location = new System.Drawing.Point(5, 5);
            ObjProgressBar.Size = new System.Drawing.Size(270, 25);
            ObjProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            ObjProgressBar.Maximum = Max;
            ObjForm.Controls.Add(ObjProgressBar);
            ObjForm.FormClosing += new FormClosingEventHandler(ObjForm_FormClosing);
            ShowRun = true;
            ObjForm.Show();
        }

        private static void ObjForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ShowRun = false;
        }

        private static string ShowTitle;
        private static bool ShowRun;
        /// <summary>
        ///  移動 等待ㄉ ProgressBar
        /// </summary>
        /// <returns>如果中斷,回傳 false</returns>
        public static bool ShowProgress(int DataS)
        {
            // Pumps pending window messages so the bar repaints and a click on the close box runs
            // the FormClosing handler during a busy loop.
            System.Windows.Forms.Application.DoEvents();
            ObjProgressBar.Value = DataS;
            ObjProgressBar.Show();
            // Integer percent of Maximum: Max 200 and DataS 50 give 50 * 100 / 200 = 25, shown as
            // "title ... 25 %"; Max must be above zero for this division.
            int kk = DataS * 100 / (int)ObjProgressBar.Maximum;
            ObjForm.Text = ShowTitle + " ... " + kk.ToString() + " %";
            return ShowRun;
        }

        /// <summary>
        ///  關閉 Form
        /// </summary>
        public static void CloseProgress()
        {
            // Unhooks the handler first so this close by code leaves ShowRun as it is.
            ObjForm.FormClosing -= new FormClosingEventHandler(ObjForm_FormClosing);
            ObjForm.Close();
            ObjForm.Dispose();
        }  // CloseProgress
    }
}

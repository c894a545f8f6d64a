/*
 * Shows search progress as three counts, a bar and the current file name, all set through SetValue
 * on the UI thread, and a 中止 button that raises StopReq, which the search worker checks between
 * folders and files.
 */
using System;
using System.Windows.Forms;
using DllShare;

namespace Auto32To24Bmp
{
    public partial class CBmpFileProgressDlg : Form
    {
        internal bool StopReq;

        public CBmpFileProgressDlg(int UMin, int UMax)
        {
            InitializeComponent();
            PB_Bar.Minimum = UMin;
            PB_Bar.Maximum = UMax;
        }

        private void B_中止_Click(object sender, EventArgs e)
        {
            StopReq = true;
        }

        /// <summary>
        /// A value outside the bar's range makes ProgressBar.Value throw; the catch logs it,
        /// leaving the three counts updated and the file name as it was.
        /// </summary>
        internal void SetValue(int No,CFileRenameProgressData PD)
        {
            try
            {
                TB_CheckFolderNo.Text = PD.CheckFolderNo.ToString();
                TB_BmpFileNo.Text = PD.BmpFileNo.ToString();
                TB_Bmp32FileNo.Text = PD.Bmp32FileNo.ToString();
                PB_Bar.Value = No;
                TB_FileName.Text = PD.FileName;
            }
            catch { CSystemLog.WriteMessage("CBmpFileProgressDlg.SetValue() : " + No.ToString()); }
        }

        public void DeleteReq()
        {
            this.Close();
            this.Dispose();
        }
    }
}

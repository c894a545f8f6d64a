using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading.Tasks;
using DllShare;
using DllPicture;
using System.Diagnostics;
using System.Drawing.Imaging;

namespace Auto32To24Bmp
{
    public partial class C32BmpList : Form
    {
        CFileProgressDlg FileProgressDlg;
        List<string> FileList = new List<string>();
        List<string> SelectFileList = new List<string>();
        int ChangeFileCount;

        public C32BmpList(List<string> _FileList)
        {
            InitializeComponent();
            FileList = _FileList;
        }

        private void C32BmpList_Load(object sender, EventArgs e)
        {
            // The layout runs once here, after autoscaling has moved the controls.
            C32BmpList_Resize(this, EventArgs.Empty);
            DGV_ファイル.Rows.Clear();

            foreach (var St in FileList)
            {
                try
                {
                    FileInfo FI = new FileInfo(St);
                    // Integer division by 1000 truncates, so a 1500-byte file shows "1KB" and a
                    // 999-byte file "0KB". Paths that throw are left out of the grid.
                    DGV_ファイル.Rows.Add(new object[] { St,CFunction.ObjectToString(FI.Length/1000) + "KB"});
                }
                catch { }
            }
        }

        private void B_全選択_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow Row in DGV_ファイル.Rows)
            {
                Row.Selected = true;
            }
        }

        private async void B_変換_Click(object sender, EventArgs e)
        {
            FileProgressDlg = new CFileProgressDlg("検索中",0,100);
            FileProgressDlg.Show(this);
            B_変換.Enabled = false;

            foreach (DataGridViewRow Row in DGV_ファイル.SelectedRows)
            {
                // The grid is read-only, so each cell holds the full path that was added in Load.
                string St = Row.Cells["C_ファイル名"].Value.ToString();
                SelectFileList.Add(St);
            }


            // Progress captures the UI context here, so ShowProgress runs on the UI thread, while
            // DoWork converts the files in Task.Run and the UI stays free for 中止.
            var p = new Progress<(int, string)>(ShowProgress);
            await Task.Run(() => DoWork(p));

            FileProgressDlg.DeleteReq();
            // The dialog closes with OK after every run, including one stopped by the user.
            DialogResult = DialogResult.OK;
            MessageBox.Show(ChangeFileCount.ToString() + " ファイル 変更しました。");
        }

        /// <summary>
        /// The background loop reports and converts each selected path. A stop request ends the
        /// loop at the next file.
        /// </summary>
        void DoWork(IProgress<(int,string)> progress)
        {
            Cursor.Current = Cursors.WaitCursor;

            int Number = 0;
            ChangeFileCount = 0;

            try
            {
                foreach (string St in SelectFileList)
                {
                    if (FileProgressDlg.StopReq)
                        break;
                    Number++;
                    // The bar shows the share of the selected files reached, from 0 to 100.
                    progress.Report((Number * 100 / SelectFileList.Count, St));

                    // The extension check ignores case, so ".bmp" and ".BMP" both count. Other files
                    // are reported but left unchanged, as are files that cannot be read or converted.
                    if (Path.GetExtension(St).ToUpper() == ".BMP")
                    {
                        try
                        {
                            Change32to24(St);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }

        void ShowProgress((int,string) e)
        {
            FileProgressDlg.SetValue(e.Item1, e.Item2);
        }

        /// <summary>
        /// Rewrites the file in place as a BMP built from the DIB data. ChangeFileCount goes up
        /// only when the save returns without throwing.
        /// </summary>
        void Change32to24(string FileName)
        {
            CDIBData DIBData = new CDIBData();

            using (Stream ImageStream = CImage.GetImageStream(FileName))
            {
                DIBData.SetDIBData(ImageStream);
            }

            using (Image Img = Image.FromStream(DIBData.GetBitMapDataAll()))
            {
                Img.Save(FileName, ImageFormat.Bmp);
            }
            ChangeFileCount++;
        }

        private void DGV_ファイル_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens a file only when exactly one row is selected. Process.Start hands the path to
            // whichever program is registered for it.
            if (DGV_ファイル.SelectedRows.Count == 1)
            {
                string St = DGV_ファイル.SelectedRows[0].Cells["C_ファイル名"].Value.ToString();
                try
                {
                    Process.Start(St);
                }
                catch
                {
                    MessageBox.Show("このファイルを開くアプリケーションが見つかりません。");
                }
            }
        }

        private void C32BmpList_Resize(object sender, EventArgs e)
        {
            // The offsets keep a fixed right-hand column of 84 px for the buttons and an 18 px gap
            // beside the grid and label.
            DGV_ファイル.Size = new Size(ClientSize.Width - 102, ClientSize.Height - 48);
            label1.Size = new Size(ClientSize.Width - 102, 22);
            B_変換.Location = new Point(ClientSize.Width - 84, 104);
            B_全選択.Location = new Point(ClientSize.Width - 84, 62);
            B_Cancel.Location = new Point(ClientSize.Width - 84, 12);
        }
    }
}

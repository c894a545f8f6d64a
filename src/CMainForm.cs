/*
 * Lets the user pick a drive or folder in a tree filled as it is expanded, searches it on a worker
 * thread for BMP files whose header gives 32 bits per pixel, and passes the matches to C32BmpList.
 * B_検索_Click builds the start list with GetDirList, shows the progress dialog and awaits DoWork,
 * which shares FileList, DirList, ProgressData and the dialog's stop flag with the UI thread.
 * Progress reaches the dialog through ViewChange, called by the worker after each BMP file and by
 * the timer while the search runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DllShare;

namespace Auto32To24Bmp
{
    public partial class CMainForm : Form
    {        
        CBmpFileProgressDlg FileProgressDlg;
        List<string> FileList = new List<string>();

        /// <summary>
        /// One object is reported every time, so the dialog shows its counts as they stand when a
        /// report is handled, not as they were when it was sent.
        /// </summary>
        CFileRenameProgressData ProgressData;
        IProgress<(int, CFileRenameProgressData)> Progress;

        /// <summary>
        /// Bar position; it cycles through 0 to 100 on each report and does not measure how much of
        /// the search is done.
        /// </summary>
        int number = 0;
        CTreeNodeEx SelectNode;
        List<string> DirList;
        /// <summary>
        /// Client size at the last layout, the base for the change applied in CMainForm_Resize; it
        /// stays empty until Load sets it.
        /// </summary>
        System.Drawing.Size OldClientSize;

        public CMainForm()
        {
            InitializeComponent();
        }

        private void CMainForm_Load(object sender, EventArgs e)
        {
            RefreshTreeView();
            OldClientSize = this.ClientSize;
        }

        /// <summary>
        /// The root is marked as filled because its drive nodes are added here; expanding it fires
        /// BeforeExpand, which lists each drive's folders so the drives show expand marks.
        /// </summary>
        void RefreshTreeView()
        {
            TV_フォルダ.Nodes.Clear();
            string[] DriveNames = Environment.GetLogicalDrives();

            CTreeNodeEx ComputerRoot = new CTreeNodeEx("マイコンピュータ");
            foreach (string DriveName in DriveNames)
            {
                ComputerRoot.Nodes.Add(new CTreeNodeEx(DriveName));
            }

            ComputerRoot.SubFoldersAdded = true;
            TV_フォルダ.Nodes.Add(ComputerRoot);
            TV_フォルダ.TopNode.Expand();
        }

        private void TV_フォルダ_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Fills one level ahead: expanding a node lists each child's subfolders, so a child
            // with subfolders shows an expand mark before it is opened. A failed listing leaves
            // SubFoldersAdded false, so it is tried again on a later expansion.
            CTreeNodeEx node = (CTreeNodeEx)e.Node;
            foreach (CTreeNodeEx childNode in node.Nodes)
            {
                if (!childNode.SubFoldersAdded)
                {
                    try
                    {
                        string SubFolder = childNode.GetFullPath();
                        IEnumerable<string> SubFolders = System.IO.Directory.EnumerateDirectories(SubFolder);
                        foreach (var FolderPath in SubFolders)
                        {
                            // If the child's path is C:\Users, a listed C:\Users\Public leaves
                            // \Public, and trimming gives the node text Public.
                            string St = FolderPath.Substring(SubFolder.Length);
                            St = St.TrimStart(new char[] { '\\', Path.DirectorySeparatorChar });
                            childNode.Nodes.Add(new CTreeNodeEx(St));
                        }
                        childNode.SubFoldersAdded = true;
                    }
                    catch { }
                }
            }
        }

        private void TV_フォルダ_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SelectNode = (CTreeNodeEx)e.Node;
            }
            catch { }
        }

        private async void B_検索_Click(object sender, EventArgs e)
        {
            // A null list means no place was selected or the whole-computer search was declined,
            // and nothing further happens.
            DirList = GetDirList();

            if (DirList != null)
            {
                ProgressData = new CFileRenameProgressData();
                FileProgressDlg = new CBmpFileProgressDlg(0, 100);
                FileProgressDlg.Show(this);
                // A second click while the walk runs would start another walk over the same lists.
                B_検索.Enabled = false;

                Progress = new Progress<(int, CFileRenameProgressData)>(ShowProgress);
                // Ticks also call ViewChange, so the bar keeps moving while the worker passes
                // through folders without BMP files.
                CFunction.TimerReStart(T_Timer, 250);
                await Task.Run(() => DoWork());
                T_Timer.Stop();
                B_検索.Enabled = true;

                FileProgressDlg.DeleteReq();
                DialogResult = DialogResult.OK;
                // The dialog gets the same FileList object DoWork filled, holding only files that
                // passed Check32.
                C32BmpList FileListDlg = new C32BmpList(FileList);

                if (FileListDlg.ShowDialog() == DialogResult.OK)
                {
                }
                FileListDlg.Dispose();
            }

        }

        /// <summary>
        /// Walks the folders breadth first: each pass takes the first folder from DirList and
        /// appends its subfolders to the end, so shallower folders are searched before deeper ones.
        /// The file loop's stop check ends the current folder, and the folder check then returns.
        /// </summary>
        void DoWork()
        {
            Cursor.Current = Cursors.WaitCursor;

            FileList.Clear();

            number = 0;

            while (DirList.Count > 0)
            {
                if (FileProgressDlg.StopReq)
                    return;

                string TargetFolder = DirList[0];
                DirList.RemoveAt(0);

                // A folder for which CFile.CheckRecycle returns true is skipped with everything
                // under it, since its subfolders are never queued.
                if (!CFile.CheckRecycle(TargetFolder))
                {
                    try
                    {
                        // Subfolders are queued before the files are listed, so a failure in the
                        // file listing does not stop the walk from going deeper.
                        DirList.AddRange(Directory.EnumerateDirectories(TargetFolder));
                    }
                    catch { }

                    try
                    {
                        // The extension is matched without regard to case, as on Windows.
                        IEnumerable<string> FileNames = Directory.EnumerateFiles(TargetFolder, "*", SearchOption.TopDirectoryOnly).Where(F => Path.GetExtension(F).ToUpper() == ".BMP");

                        ProgressData.CheckFolderNo++;

                        foreach (string BmpFileName in FileNames)
                        {
                            if (FileProgressDlg.StopReq)
                                break;

                            ProgressData.BmpFileNo++;

                            // A file that cannot be read is skipped, and the rest of the folder is
                            // still searched.
                            try
                            {
                                if (Check32(BmpFileName))
                                {
                                    ProgressData.Bmp32FileNo++;
                                    FileList.Add(BmpFileName);
                                }
                            }
                            catch { }

                            // The name is set after the check, so the dialog shows the last file
                            // examined whether or not it matched.
                            ProgressData.FileName = BmpFileName;
                            ViewChange();
                        }
                    }
                    catch { }
                }
            }
        }

        private void T_Timer_Tick(object sender, EventArgs e)
        {
            ViewChange();
        }

        void ViewChange()
        {
            if (Progress != null)
            {
                // Reports come from both the worker and the timer, so the counter is changed under
                // a lock. It wraps from 101 to 0, so it stays inside the bar's 0 to 100 range.
                lock (Progress)
                {
                    number++;

                    if (number > 100)
                        number = 0;

                    Progress.Report((number, ProgressData));
                }
            }
        }

        void ShowProgress((int,CFileRenameProgressData) e)
        {
            FileProgressDlg.SetValue(e.Item1, e.Item2);
        }

        /// <summary>
        /// Returns the selected folder alone, or after confirmation every drive under the root;
        /// returns null after a message when nothing is selected or the user declines.
        /// </summary>
        List<string> GetDirList()
        {
            List<string> DirList = new List<string>();

            if (SelectNode == null)
            {
                MessageBox.Show("検索場所が指定されていません");
                return null;
            }

            // The root has no parent, so its FullPath is just its text.
            if (SelectNode.FullPath == "マイコンピュータ")
            {
                if (MessageBox.Show("マイコンピュータ全体を検索すると時間がかかります。よろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    foreach (CTreeNodeEx TreeNode in SelectNode.Nodes)
                        DirList.Add(TreeNode.GetFullPath());
                }
                else
                {
                    return null;
                }
            }
            else
            {
                DirList.Add(SelectNode.GetFullPath());
            }

            return DirList;
        }

        /// <summary>
        /// Reads the first 30 bytes and needs the file type field at offset 0 to be 0x4D42, the BMP
        /// marker, and the bit count at offset 28, after the 14-byte file header and 14 bytes of
        /// the info header, to be 32. Files of 30 bytes or fewer return false.
        /// </summary>
        bool Check32(string FileName)
        {
            using (FileStream ImageFile = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                ImageFile.Position = 0;

                if (ImageFile.Length > 30)
                {
                    CBuffer Buff = new CBuffer(30);

                    ImageFile.Read(Buff.GetBuffer(), 0, 30);
                    UInt16 Signature = Buff.GetDataUShort();
                    Buff.SetReadPointer(28);
                    UInt16 BitCount = Buff.GetDataUShort();

                    if (Signature == 0x4D42 && BitCount == 32)
                        return true;
                }
                return false;
            }
        }

        private void B_WEB_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(CShareData.SupportWebAddress);
        }

        private void CMainForm_Resize(object sender, EventArgs e)
        {
            // Resizing works from the change since the last size: the tree grows both ways, while
            // the label and buttons grow or move only horizontally. Autoscaling resizes the form
            // before Load has taken the first size, and that resize leaves the layout alone, as
            // does minimizing, which shrinks the client area to nothing.
            if (OldClientSize.IsEmpty || WindowState == FormWindowState.Minimized)
                return;
            // Widening the client area by 40 and making it 20 taller gives Change (40, 20): the
            // tree grows by both, label1 widens by 40, and both buttons move 40 to the right.
            Size Change = this.ClientSize - OldClientSize;
            TV_フォルダ.Size += Change;
            label1.Size = new Size(label1.Size.Width + Change.Width, label1.Size.Height);
            B_WEB.Location = new Point(B_WEB.Location.X + Change.Width, B_WEB.Location.Y);
            B_検索.Location = new Point(B_検索.Location.X + Change.Width, B_検索.Location.Y);
            OldClientSize = this.ClientSize;
        }
    }
}

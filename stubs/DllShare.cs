// Stand-in for the maker's DllShare library, which no package registry serves. It holds only the
// members that src/ calls, each doing the work that its callers need.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DllShare
{
    /// <summary>
    /// A folder tree node. Each node holds one path segment; a drive node holds the drive's name.
    /// </summary>
    public class CTreeNodeEx : TreeNode
    {
        public bool SubFoldersAdded;

        public CTreeNodeEx(string text) : base(text)
        {
        }

        /// <summary>
        /// A drive node (a child of the root) gives its own text, a deeper node its parent's path
        /// joined with its own text.
        /// </summary>
        public string GetFullPath()
        {
            if (Parent == null || Parent.Parent == null)
                return Text;
            return Path.Combine(((CTreeNodeEx)Parent).GetFullPath(), Text);
        }
    }

    public static class CFunction
    {
        public static void TimerReStart(Timer timer, int interval)
        {
            timer.Stop();
            timer.Interval = interval;
            timer.Start();
        }

        public static string ObjectToString(object value)
        {
            return value == null ? "" : value.ToString();
        }
    }

    public static class CFile
    {
        /// <summary>
        /// True when the folder is a recycle bin, whatever the letter case of its name.
        /// </summary>
        public static bool CheckRecycle(string folder)
        {
            string Name = Path.GetFileName(folder.TrimEnd('\\', '/')).ToUpper();
            return Name == "$RECYCLE.BIN" || Name == "RECYCLER" || Name == "RECYCLED";
        }
    }

    /// <summary>
    /// A byte buffer read from a read pointer.
    /// </summary>
    public class CBuffer
    {
        byte[] Buffer;
        int ReadPointer;

        public CBuffer(int size)
        {
            Buffer = new byte[size];
        }

        public byte[] GetBuffer()
        {
            return Buffer;
        }

        public void SetReadPointer(int pointer)
        {
            ReadPointer = pointer;
        }

        /// <summary>
        /// Reads a little-endian UInt16 at the read pointer and moves the pointer on by 2.
        /// </summary>
        public UInt16 GetDataUShort()
        {
            UInt16 Data = BitConverter.ToUInt16(Buffer, ReadPointer);
            ReadPointer += 2;
            return Data;
        }
    }

    public static class CShareData
    {
        // The maker's support address is not known: this placeholder lies under the reserved
        // example.com domain.
        public const string SupportWebAddress = "https://www.example.com/auto32to24bmp/";
    }

    public static class CSystemLog
    {
        public static void WriteMessage(string message)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + message);
        }
    }

    /// <summary>
    /// A progress dialog with a bar, the current file's name and a 中止 button.
    /// </summary>
    public class CFileProgressDlg : Form
    {
        /// <summary>
        /// Set by the 中止 button and polled by the worker loop.
        /// </summary>
        public bool StopReq;

        ProgressBar PB_Bar = new ProgressBar();
        TextBox TB_FileName = new TextBox();
        Button B_中止 = new Button();

        public CFileProgressDlg(string title, int min, int max)
        {
            Text = title;
            ClientSize = new Size(568, 64);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;

            PB_Bar.SetBounds(12, 12, 490, 16);
            PB_Bar.Minimum = min;
            PB_Bar.Maximum = max;
            TB_FileName.SetBounds(12, 36, 544, 19);
            TB_FileName.ReadOnly = true;
            B_中止.SetBounds(516, 6, 40, 26);
            B_中止.Text = "中止";
            B_中止.Click += (sender, e) => StopReq = true;
            Controls.AddRange(new Control[] { PB_Bar, TB_FileName, B_中止 });
        }

        public void SetValue(int value, string fileName)
        {
            PB_Bar.Value = value;
            TB_FileName.Text = fileName;
        }

        public void DeleteReq()
        {
            Close();
            Dispose();
        }
    }
}

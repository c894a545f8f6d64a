/*
 * Drives the C32BmpList window through reflection, then reads the rewritten files back from disk.
 * The first test selects every row, fills the fields that 変換 would set, and runs DoWork on the
 * test thread, so all results are in place when it returns. The second test clicks 変換 for real and
 * lets a timer on the same message loop press 中止 and close the message box that follows. Tests run
 * one at a time because they look through Application.OpenForms, which every window in the process
 * shares.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DllShare;
using Xunit;
using static Auto32To24Bmp.Tests.TestFiles;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Auto32To24Bmp.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Progress&lt;T&gt; would post each report to the captured synchronization context to run
        /// later; this one calls Handler inline, so ShowProgress runs before Report returns.
        /// </summary>
        class SyncProgress : IProgress<(int, string)>
        {
            internal Action<(int, string)> Handler;

            public void Report((int, string) value)
            {
                Handler(value);
            }
        }

        [Fact]
        public void 変換_rewrites_the_selected_BMP_files_as_24bit_with_the_same_pixels()
        {
            string Folder = NewFolder();
            string BottomUp = WriteBmp(Path.Combine(Folder, "a.bmp"), 3, 2, 32);
            string TopDown = WriteBmp(Path.Combine(Folder, "b.BMP"), 5, -3, 32);
            string NotBmp = WriteBmp(Path.Combine(Folder, "c.dat"), 2, 2, 32);
            byte[] NotBmpBytes = File.ReadAllBytes(NotBmp);
            // A file cut short after the search can't be converted; the files after it still are.
            string Truncated = Path.Combine(Folder, "d.bmp");
            // 60 bytes keep the 54-byte header and 6 pixel bytes, where 3 by 2 at 32 bits needs 2
            // rows of 12; listed first, so a failure on it must not end the run.
            File.WriteAllBytes(Truncated, File.ReadAllBytes(BottomUp).Take(60).ToArray());
            string[] Files = { Truncated, BottomUp, TopDown, NotBmp };

            using (C32BmpList Form = new C32BmpList(Files.ToList()))
            {
                Form.Show();
                Call(Form, "B_全選択_Click", Form, EventArgs.Empty);
                Assert.Equal(4, ((DataGridView)Get(Form, "DGV_ファイル")).SelectedRows.Count);

                // B_変換_Click's own steps, with a progress that reports on this thread.
                Set(Form, "FileProgressDlg", new CFileProgressDlg("検索中", 0, 100));
                ((List<string>)Get(Form, "SelectFileList")).AddRange(Files);
                SyncProgress Progress = new SyncProgress { Handler = e => Call(Form, "ShowProgress", e) };
                Call(Form, "DoWork", Progress);

                // Only a.bmp and b.BMP count: c.dat is passed over and the truncated file stays at
                // 60 bytes.
                Assert.Equal(2, Get(Form, "ChangeFileCount"));
            }

            // The top-down file is checked with height 3, the positive height Bitmap reports; Bgra
            // counts y from the top, so both storage orders expect the same colours.
            foreach (var (FileName, Width, Height) in new[] { (BottomUp, 3, 2), (TopDown, 5, 3) })
            {
                Assert.Equal(24, BitConverter.ToUInt16(File.ReadAllBytes(FileName), 28));
                using (Bitmap Image = new Bitmap(FileName))
                {
                    for (int y = 0; y < Height; y++)
                        for (int x = 0; x < Width; x++)
                        {
                            byte[] Expected = Bgra(x, y);
                            // Three-argument FromArgb is opaque, so the expected colour drops the
                            // source's 0x80 alpha, which a 24-bit pixel can't hold.
                            Assert.Equal(Color.FromArgb(Expected[2], Expected[1], Expected[0]).ToArgb(), Image.GetPixel(x, y).ToArgb());
                        }
                }
            }
            Assert.Equal(NotBmpBytes, File.ReadAllBytes(NotBmp));
            Assert.Equal(60, new FileInfo(Truncated).Length);
        }

        [Fact]
        public void 中止_stops_変換_before_the_remaining_files()
        {
            string Folder = NewFolder();
            string[] Files = Enumerable.Range(0, 40).Select(i => WriteBmp(Path.Combine(Folder, i + ".bmp"), 200, 200, 32)).ToArray();
            Func<int> Converted = () => Files.Count(F => BitConverter.ToUInt16(File.ReadAllBytes(F), 28) == 24);
            int Boxes = 0;

            using (C32BmpList Form = new C32BmpList(Files.ToList()))
            using (Timer User = new Timer { Interval = 10 })
            {
                // The user presses 中止 once a file has been rewritten, then closes the message box.
                User.Tick += (sender, e) =>
                {
                    CFileProgressDlg Dialog = (CFileProgressDlg)Get(Form, "FileProgressDlg");
                    // FileProgressDlg stays null until the conversion sets it up; the StopReq
                    // check keeps later ticks from asking again.
                    if (Dialog != null && !Dialog.StopReq && (int)Get(Form, "ChangeFileCount") > 0)
                        Dialog.StopReq = true;
                    // Each box found is counted as it is closed, which ends the wait loop below.
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Boxes++;
                        Box.Close();
                    }
                };
                Form.Show();
                User.Start();
                Call(Form, "B_全選択_Click", Form, EventArgs.Empty);
                ((Button)Get(Form, "B_変換")).PerformClick();
                for (DateTime End = DateTime.Now.AddSeconds(30); DateTime.Now < End && Boxes == 0; )
                    Application.DoEvents();

                Assert.Equal(1, Boxes);
                // At least one file was rewritten before the stop, and at least one of the 40 was
                // left at 32 bits.
                Assert.InRange(Converted(), 1, Files.Length - 1);
                Assert.Equal(Converted(), Get(Form, "ChangeFileCount"));
            }
        }
    }
}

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

            using (C32BmpList Form = new C32BmpList(new List<string> { BottomUp, TopDown, NotBmp }))
            {
                Form.Show();
                Call(Form, "B_全選択_Click", Form, EventArgs.Empty);
                Assert.Equal(3, ((DataGridView)Get(Form, "DGV_ファイル")).SelectedRows.Count);

                // B_変換_Click's own steps, with a progress that reports on this thread.
                Set(Form, "FileProgressDlg", new CFileProgressDlg("検索中", 0, 100));
                ((List<string>)Get(Form, "SelectFileList")).AddRange(new[] { BottomUp, TopDown, NotBmp });
                SyncProgress Progress = new SyncProgress { Handler = e => Call(Form, "ShowProgress", e) };
                Call(Form, "DoWork", Progress);

                Assert.Equal(2, Get(Form, "ChangeFileCount"));
            }

            foreach (var (FileName, Width, Height) in new[] { (BottomUp, 3, 2), (TopDown, 5, 3) })
            {
                Assert.Equal(24, BitConverter.ToUInt16(File.ReadAllBytes(FileName), 28));
                using (Bitmap Image = new Bitmap(FileName))
                {
                    for (int y = 0; y < Height; y++)
                        for (int x = 0; x < Width; x++)
                        {
                            byte[] Expected = Bgra(x, y);
                            Assert.Equal(Color.FromArgb(Expected[2], Expected[1], Expected[0]).ToArgb(), Image.GetPixel(x, y).ToArgb());
                        }
                }
            }
            Assert.Equal(NotBmpBytes, File.ReadAllBytes(NotBmp));
        }

        [Fact]
        public void 変換_goes_past_a_file_it_cannot_read_and_stops_at_中止()
        {
            string Folder = NewFolder();
            string Good = WriteBmp(Path.Combine(Folder, "a.bmp"), 3, 2, 32);
            string Truncated = Path.Combine(Folder, "b.bmp");
            File.WriteAllBytes(Truncated, File.ReadAllBytes(Good).Take(60).ToArray());
            string Later = WriteBmp(Path.Combine(Folder, "c.bmp"), 3, 2, 32);

            using (C32BmpList Form = new C32BmpList(new List<string>()))
            {
                CFileProgressDlg Dialog = new CFileProgressDlg("検索中", 0, 100);
                Set(Form, "FileProgressDlg", Dialog);
                ((List<string>)Get(Form, "SelectFileList")).AddRange(new[] { Truncated, Good, Later });
                // As through Progress, every report is queued before the UI thread handles the first.
                List<(int, string)> Reports = new List<(int, string)>();
                Call(Form, "DoWork", new SyncProgress { Handler = Reports.Add });
                Call(Form, "ShowProgress", Reports[0]);
                Call(Form, "ShowProgress", Reports[1]);
                Dialog.StopReq = true;
                Call(Form, "ShowProgress", Reports[2]);

                Assert.Equal(1, Get(Form, "ChangeFileCount"));
            }

            Assert.Equal(60, new FileInfo(Truncated).Length);
            Assert.Equal(24, BitConverter.ToUInt16(File.ReadAllBytes(Good), 28));
            Assert.Equal(32, BitConverter.ToUInt16(File.ReadAllBytes(Later), 28));
        }
    }
}

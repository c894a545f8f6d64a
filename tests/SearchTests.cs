/*
 * Puts the test's temporary folder under the CMainForm folder tree as a drive node, then runs the
 * search either by filling the fields that 検索 would set and calling DoWork on the test thread, or
 * by clicking 検索 and pumping messages. The tests check the found list and the progress counters,
 * that a second click starts no second search, an early stop, how expanding nodes fills the tree,
 * and the button layout of both windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DllShare;
using Xunit;
using static Auto32To24Bmp.Tests.TestFiles;

namespace Auto32To24Bmp.Tests
{
    public class SearchTests
    {
        /// <summary>
        /// Shows the form, with the test's folder standing as a drive under the tree's root.
        /// </summary>
        static CTreeNodeEx ShowWithDrive(CMainForm Form, string folder)
        {
            Form.Show();
            // With the drive a child of a parentless root, CTreeNodeEx.GetFullPath returns the
            // drive's own text, so the whole folder path stands as the drive's name.
            CTreeNodeEx Root = new CTreeNodeEx("マイコンピュータ");
            CTreeNodeEx Drive = new CTreeNodeEx(folder);
            Root.Nodes.Add(Drive);
            ((TreeView)Get(Form, "TV_フォルダ")).Nodes.Add(Root);
            return Drive;
        }

        /// <summary>
        /// B_検索_Click's own steps up to the walk, for the folder that the test chose.
        /// </summary>
        static CMainForm PrepareSearch(string folder)
        {
            CMainForm Form = new CMainForm();
            CTreeNodeEx Drive = ShowWithDrive(Form, folder);
            Drive.TreeView.SelectedNode = Drive;
            Set(Form, "DirList", Call(Form, "GetDirList"));
            // The progress data type is looked up by name in the form's assembly; true lets
            // Activator use a non-public parameterless constructor.
            Set(Form, "ProgressData", Activator.CreateInstance(typeof(CMainForm).Assembly.GetType("Auto32To24Bmp.CFileRenameProgressData"), true));
            Set(Form, "FileProgressDlg", new CBmpFileProgressDlg(0, 100));
            return Form;
        }

        [Fact]
        public void 検索_finds_the_32bit_BMP_files_at_any_depth_whatever_the_letter_case()
        {
            string Folder = NewFolder();
            string Sub = Directory.CreateDirectory(Path.Combine(Folder, "sub")).FullName;
            string Recycle = Directory.CreateDirectory(Path.Combine(Folder, "$RECYCLE.BIN")).FullName;
            // Three 32-bit files in two folders, ending in .BMP, .bmp and .Bmp; each file after
            // them is left out for one reason: 24 bits, a .txt ending, a place in the recycle bin,
            // a first byte changed to X, or only 30 bytes.
            string[] Found = {
                WriteBmp(Path.Combine(Folder, "UPPER.BMP"), 2, 2, 32),
                WriteBmp(Path.Combine(Sub, "lower.bmp"), 2, 2, 32),
                WriteBmp(Path.Combine(Sub, "Mixed.Bmp"), 2, 2, 32) };
            WriteBmp(Path.Combine(Folder, "bits24.bmp"), 2, 2, 24);
            WriteBmp(Path.Combine(Sub, "bits32.txt"), 2, 2, 32);
            WriteBmp(Path.Combine(Recycle, "deleted.bmp"), 2, 2, 32);
            byte[] NotBm = File.ReadAllBytes(Found[0]);
            NotBm[0] = (byte)'X';
            File.WriteAllBytes(Path.Combine(Sub, "notbm.bmp"), NotBm);
            File.WriteAllBytes(Path.Combine(Sub, "short.bmp"), File.ReadAllBytes(Found[0]).Take(30).ToArray());
            // The first BMP file listed in sub is held locked, so the walk meets it before the others.
            string Locked = Directory.EnumerateFiles(Sub).First(F => F.ToUpper().EndsWith(".BMP"));

            // FileShare.None keeps the file open without sharing, so the search can't read it; it
            // counts among the BMP files but is not found.
            using (new FileStream(Locked, FileMode.Open, FileAccess.Read, FileShare.None))
            using (CMainForm Form = PrepareSearch(Folder))
            {
                Call(Form, "DoWork");

                Assert.Equal(Found.Except(new[] { Locked }).OrderBy(F => F), ((List<string>)Get(Form, "FileList")).OrderBy(F => F));
                object ProgressData = Get(Form, "ProgressData");
                // Two folders are checked, the test folder and sub; the recycle bin is not
                // counted.
                Assert.Equal(2, Get(ProgressData, "CheckFolderNo"));
                // Six .bmp names lie outside the recycle bin: UPPER.BMP, bits24.bmp, lower.bmp,
                // Mixed.Bmp, notbm.bmp and short.bmp, the locked one among them.
                Assert.Equal(6, Get(ProgressData, "BmpFileNo"));
                Assert.Equal(Found.Except(new[] { Locked }).Count(), Get(ProgressData, "Bmp32FileNo"));
            }
        }

        [Fact]
        public void 検索_clicked_again_while_searching_starts_no_second_search()
        {
            string Folder = NewFolder();
            // Enough folders that the walk is still running at the second click.
            string[] Bmps = Enumerable.Range(0, 100).Select(i => WriteBmp(Path.Combine(Directory.CreateDirectory(Path.Combine(Folder, i.ToString())).FullName, "a.bmp"), 2, 2, 32)).ToArray();

            using (CMainForm Form = new CMainForm())
            using (Timer CloseLists = new Timer { Interval = 50 })
            {
                CTreeNodeEx Drive = ShowWithDrive(Form, Folder);
                Drive.TreeView.SelectedNode = Drive;
                List<C32BmpList> Lists = new List<C32BmpList>();
                // Closes each list window that opens and keeps it, so Distinct below can tell one
                // window from two.
                CloseLists.Tick += (sender, e) =>
                {
                    foreach (C32BmpList List in Application.OpenForms.OfType<C32BmpList>().ToList())
                    {
                        Lists.Add(List);
                        List.Close();
                    }
                };
                CloseLists.Start();

                Button Search = (Button)Get(Form, "B_検索");
                Search.PerformClick();
                Search.PerformClick();
                // Counted straight after both clicks, before any messages are pumped: one progress
                // dialog means the second click started nothing.
                int Dialogs = Application.OpenForms.OfType<CBmpFileProgressDlg>().Count();
                // Waits up to 10 seconds until a list window has been seen and the main form is
                // the only one left open.
                for (DateTime End = DateTime.Now.AddSeconds(10); DateTime.Now < End && (Lists.Count == 0 || Application.OpenForms.Count > 1); )
                    Application.DoEvents();

                Assert.Equal(1, Dialogs);
                Assert.Single(Lists.Distinct());
                Assert.Equal(Bmps.OrderBy(F => F), ((List<string>)Get(Form, "FileList")).OrderBy(F => F));
            }
        }

        [Fact]
        public void 中止_ends_the_search()
        {
            string Folder = NewFolder();
            WriteBmp(Path.Combine(Folder, "a.bmp"), 2, 2, 32);

            using (CMainForm Form = PrepareSearch(Folder))
            {
                CBmpFileProgressDlg Dialog = (CBmpFileProgressDlg)Get(Form, "FileProgressDlg");
                // The stop is requested before DoWork starts, so the walk must end before it
                // counts even the test folder.
                Call(Dialog, "B_中止_Click", Dialog, EventArgs.Empty);
                Call(Form, "DoWork");

                Assert.Empty((List<string>)Get(Form, "FileList"));
                Assert.Equal(0, Get(Get(Form, "ProgressData"), "CheckFolderNo"));
            }
        }

        [Fact]
        public void Expanding_a_node_fills_its_subfolders_one_level_ahead_with_their_own_names()
        {
            string Folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(Folder, "a", "b", "c"));

            using (CMainForm Form = new CMainForm())
            {
                CTreeNodeEx Drive = ShowWithDrive(Form, Folder);

                // Expanding the root fills the drive node with a, but a gets no child yet.
                Drive.Parent.Expand();
                TreeNode A = Drive.Nodes.Cast<TreeNode>().Single();
                Assert.Empty(A.Nodes);
                // Expanding a node fills each of its children with that child's subfolders, so
                // after these two, a holds b and b holds c.
                Drive.Expand();
                A.Expand();

                Assert.Equal("a", A.Text);
                Assert.Equal("b", A.Nodes[0].Text);
                Assert.Equal("c", A.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
            }
        }

        [Fact]
        public void Both_windows_open_with_their_buttons_inside()
        {
            using (CMainForm Main = new CMainForm())
            using (C32BmpList List = new C32BmpList(new List<string>()))
            {
                Main.Show();
                List.Show();

                foreach (var (Form, Name) in new[] { ((Form)Main, "B_検索"), (Main, "B_WEB"), (List, "B_Cancel"), (List, "B_全選択"), (List, "B_変換") })
                    Assert.True(Form.ClientRectangle.Contains(((Control)Get(Form, Name)).Location), Name);
            }
        }
    }
}

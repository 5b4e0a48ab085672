/*
 * Tests Form1's conf.xml check and CopyClass's copying against a throwaway folder tree. Each test
 * gets a fresh root holding src with a.txt and sub/b.txt, plus an empty dst. Copy tests set
 * CopyClass fields the way the form does, call DoWork on the test thread, and read the result
 * code, progress total and copied text back. Dispose restores the working folder before deleting
 * the tree.
 */
using System;
using System.IO;
using ESBackup;
using Xunit;

// Form1 reads conf.xml from the process's working folder, which the tests change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ESBackup.Tests
{
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// The GUID name gives every test instance its own tree, since xUnit builds a new instance
        /// per test.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "esbackup-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before any test changes it, so Dispose can put it back.
        /// </summary>
        private readonly string cwd = Environment.CurrentDirectory;

        public BackupTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "src", "sub"));
            Directory.CreateDirectory(Path.Combine(root, "dst"));
            File.WriteAllText(Path.Combine(root, "src", "a.txt"), "first file");
            File.WriteAllText(Path.Combine(root, "src", "sub", "b.txt"), "nested file");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            // The recursive delete also removes any conf.xml written into root.
            Directory.Delete(root, true);
        }

        // Every case rewrites conf.xml in the same working folder, so each form must have closed it.
        private bool BackupEnabled(string conf)
        {
            Environment.CurrentDirectory = root;
            // Null writes no file, so the form finds no conf.xml in the fresh root.
            if (conf != null)
                File.WriteAllText("conf.xml", conf);
            // Disposing the form before the next case releases conf.xml for rewriting.
            using (Form1 form = new Form1())
                return form.backup_btn.Enabled;
        }

        private string Conf(string source, string dest)
        {
            return "<conf><source>" + source + "</source><dest>" + dest + "</dest><mode>full</mode></conf>";
        }

        [Fact]
        public void ConfXmlEnablesBackupOnlyWhenValid()
        {
            string src = Path.Combine(root, "src"), dst = Path.Combine(root, "dst");
            Assert.False(BackupEnabled(null));
            Assert.True(BackupEnabled(Conf(src, dst)));
            // A blank source, an empty dest, missing folders and truncated XML must each leave the
            // button disabled.
            Assert.False(BackupEnabled(Conf(" ", dst)));
            Assert.False(BackupEnabled(Conf(src, "")));
            Assert.False(BackupEnabled(Conf(src + "-missing", dst)));
            Assert.False(BackupEnabled(Conf(src, dst + "-missing")));
            Assert.False(BackupEnabled("<conf><source>" + src + "</source><dest>" + dst));
        }

        // Sets CopyClass up as Form1.backup_btn_Click does, and runs DoWork to its end.
        private Form1 RunBackup(int mode, bool execute)
        {
            Form1 form = new Form1();
            CopyClass copyobj = new CopyClass();
            copyobj.sd = new DirectoryInfo(Path.Combine(root, "src"));
            copyobj.dd = new DirectoryInfo(Path.Combine(root, "dst"));
            copyobj.execute = execute;
            copyobj.backup_mode = mode;
            copyobj.mForm = form;
            copyobj.DoWork();
            return form;
        }

        private string Dst(string name)
        {
            return File.ReadAllText(Path.Combine(root, "dst", name));
        }

        [Fact]
        public void FullBackupCopiesTheWholeTree()
        {
            Form1 form = RunBackup(Form1.MODE_FULL, true);
            Assert.Equal(0, form.ret);
            Assert.Equal("first file", Dst("a.txt"));
            Assert.Equal("nested file", Dst(Path.Combine("sub", "b.txt")));
            // CopyDir adds each file's length whether or not it copies it, so the total equals the
            // size of src.
            Assert.Equal(Form1.DirSize(new DirectoryInfo(Path.Combine(root, "src"))), form.current_progress_size);
        }

        [Fact]
        public void IncrementalBackupCopiesOnlyChangedFiles()
        {
            RunBackup(Form1.MODE_INCREMENTAL, true);
            string a = Path.Combine(root, "src", "a.txt"), b = Path.Combine(root, "src", "sub", "b.txt");
            File.WriteAllText(a, "changed");
            // Moving a's time a minute ahead makes its existing copy older, so it is copied again.
            File.SetLastWriteTimeUtc(a, DateTime.UtcNow.AddMinutes(1));
            // same time as its copy, other contents: an incremental backup must leave the copy alone
            File.WriteAllText(b, "not copied");
            // Equal times fail the strict older-than test in CopyDir, so b is skipped.
            File.SetLastWriteTimeUtc(b, File.GetLastWriteTimeUtc(Path.Combine(root, "dst", "sub", "b.txt")));
            Assert.Equal(0, RunBackup(Form1.MODE_INCREMENTAL, true).ret);
            Assert.Equal("changed", Dst("a.txt"));
            Assert.Equal("nested file", Dst(Path.Combine("sub", "b.txt")));
        }

        [Fact]
        public void ClearedExecuteAbortsBeforeCopying()
        {
            // With execute false, CopyDir returns at the first file, before copying or creating
            // subfolders, so ret is 1 and dst stays empty.
            Form1 form = RunBackup(Form1.MODE_FULL, false);
            Assert.Equal(1, form.ret);
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(root, "dst")));
        }
    }
}

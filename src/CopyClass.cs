using System;
using System.IO;
using System.Windows.Forms;

namespace ESBackup
{
    public class CopyClass
    {
        public DirectoryInfo sd;
        public DirectoryInfo dd;
        public bool execute;
        public int backup_mode;
        public Form1 mForm;

        /// <summary>
        /// Thread body: copies the tree of sd into dd and leaves the result in mForm.ret
        /// (0 completed, 1 aborted by user, 2 error).
        /// </summary>
        public void DoWork()
        {
            try
            {
                mForm.ret = CopyDir(sd, dd) ? 0 : 1;
            }
            catch
            {
                MessageBox.Show("Error while writing data.", Application.ProductName + " " + mForm.product_version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                mForm.ret = 2; // error
            }
        }

        /// <summary>
        /// Copies the files of s into d, then each subfolder into a subfolder of d of the same
        /// name. Returns false once execute has been cleared.
        /// </summary>
        private bool CopyDir(DirectoryInfo s, DirectoryInfo d)
        {
            foreach (FileInfo fi in s.GetFiles())
            {
                if (!execute)
                    return false;
                FileInfo target = new FileInfo(Path.Combine(d.FullName, fi.Name));
                // incremental mode skips the files whose copy is already up to date
                if (backup_mode != Form1.MODE_INCREMENTAL || !target.Exists || target.LastWriteTimeUtc < fi.LastWriteTimeUtc)
                    fi.CopyTo(target.FullName, true);
                mForm.current_progress_size += fi.Length;
            }
            foreach (DirectoryInfo di in s.GetDirectories())
            {
                if (!CopyDir(di, d.CreateSubdirectory(di.Name)))
                    return false;
            }
            return true;
        }
    }
}

/*
 * Loads backup settings from an XML file at startup and shows them. On the button click it sizes
 * the source tree, starts a CopyClass worker thread and polls that thread until it stops. The form
 * and the worker share public fields: the form passes itself as mForm, and it reads
 * current_progress_size against source_dir_size to fill the progress bar. The Cancel button clears
 * the worker's execute flag, and finish restores the idle layout and reports the result held in
 * ret. The backup button is enabled only when ReadConf succeeds in the constructor.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

namespace ESBackup
{
    public partial class Form1 : Form
    {
        public const int MODE_FULL = 1;
        public const int MODE_INCREMENTAL = 2;
        /// <summary>
        /// The path is relative, so it is resolved against the process's current directory.
        /// </summary>
        private string CONF_FILE = "conf.xml";

        private bool conf_ok;
        private string backup_mode_str;
        public long source_dir_size;
        public long current_progress_size;
        private bool execute;
        public int ret;
        private CopyClass copyobj;

        private string source_dir = "";
        private string dest_dir = "";
        private int backup_mode = MODE_FULL;
        private bool backup_subdir = true;
        public string product_version = "";
        private string status = "ready";

        public Form1()
        {
            InitializeComponent();
            Version version = new Version(Application.ProductVersion);
            product_version = version.Major + "." + version.Minor;
            // Empty text means the configuration is usable; any other text is the error to show,
            // and the backup button then stays disabled as the designer left it.
            string ret = ReadConf();
            if (ret != "")
            {
                info_main_lbl.Text = ret;
            }
            else
            {
                // backup_mode_str starts with its own newline; if the file had no mode element it
                // is null and adds nothing, while backup_mode keeps MODE_FULL.
                info_main_lbl.Text = "Status: " + status + backup_mode_str + ".\n\n  Source directory:\n   " + source_dir + "\n  Destination directory:\n   " + dest_dir;
                backup_btn.Enabled = true;
            }
        }

        /// <summary>
        /// Returns empty text on success, or the first error found. Each text node is stored under
        /// the most recent element name seen, so for a repeated tag the last value wins and unknown
        /// tags are ignored.
        /// </summary>
        private string ReadConf()
        {
            if (!File.Exists(CONF_FILE))
                return "Error: configuration file not found.";
          
            XmlTextReader cFile = new XmlTextReader(CONF_FILE);
            // No external DTD or entity is resolved while the file is read.
            cFile.XmlResolver = null;
            string tagName = "";
            try
            {
                while (cFile.Read())
                {
                    if (cFile.NodeType == XmlNodeType.Element)
                        tagName = cFile.Name;
                    if (cFile.NodeType == XmlNodeType.Text)
                    {
                        switch (tagName)
                        {
                            case "source":
                                source_dir = cFile.Value.Trim();
                                break;
                            case "dest":
                                dest_dir = cFile.Value.Trim();
                                break;
                            case "mode":
                                // The match ignores case after trimming; any value other than FULL
                                // or INCREMENTAL falls back to full mode.
                                switch (cFile.Value.Trim().ToUpper())
                                {
                                    case "FULL":
                                        backup_mode = MODE_FULL;
                                        backup_mode_str = "\nMode: FULL BACKUP";
                                        break;
                                    case "INCREMENTAL":
                                        backup_mode = MODE_INCREMENTAL;
                                        backup_mode_str = "\nMode: INCREMENTAL BACKUP";
                                        break;
                                    default:
                                        backup_mode = MODE_FULL;
                                        backup_mode_str = "\nMode: FULL BACKUP";
                                        break;
                                }
                                break;
                        }

                    }

                }
            }
            catch (XmlException)
            {
                return "Error: configuration file is not valid.";
            }
            finally
            {
                // Closes the reader on every path, including the early return from the catch.
                cFile.Close();
            }

            // Both paths are checked for emptiness before either one is checked on disk.
            if (source_dir == "")
                return "Error: no source directory has been set.";

            if (dest_dir == "")
                return "Error: no destination directory has been set.";

            if (!Directory.Exists(source_dir))
                return "Error: source directory does not exist.";

            if (!Directory.Exists(dest_dir))
                return "Error: destination directory does not exist.";

            return "";
        }

        private void info_bottom_lbl_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.samplestudio.example");
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + " " + product_version + " - project developed by Sample Studio (IT)";
            info_bottom_lbl.Text = Application.ProductName + " " + product_version + " - project developed by Sample Studio    - www.samplestudio.example -";
        }

        private void backup_btn_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            backup_btn.Enabled = false;

            status = "backup in progress ...";
            info_main_lbl.Text = "Status: " + status + backup_mode_str + ".\n\n  Source directory:\n   " + source_dir + "\n  Destination directory:\n   " + dest_dir;

            // The worker's inputs are assigned here, before the thread is started further down.
            copyobj = new CopyClass();
            Thread newThread = new Thread(new ThreadStart(copyobj.DoWork));

            copyobj.sd = new DirectoryInfo(source_dir);
            copyobj.dd = new DirectoryInfo(dest_dir);
            copyobj.execute = true;
            copyobj.backup_mode = backup_mode;
            copyobj.mForm = this;

            // calculating source directory size to be written
            try
            {
                // Recursive sizing can throw on an unreadable directory; the error path sets ret
                // to 2 and calls finish before any thread has started.
                source_dir_size = DirSize(new DirectoryInfo(source_dir));
            }
            catch
            {
                MessageBox.Show("Error while reading data.", Application.ProductName + " " + product_version, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = 2; // error
                finish();
                return;
            }

            current_progress_size = 0;

            cancel_btn.Text = "Cancel";
            progressBar1.Visible = true;
            cancel_btn.Visible = true;
            Application.DoEvents();

            newThread.Start();

            // loop to wait for thread finishes and update progress bar
            while (newThread.ThreadState != System.Threading.ThreadState.Stopped)
            {
                // This is skipped for an empty source to avoid dividing by zero. For example, 250
                // of 1000 bytes gives 250*100/1000 = 25, and Math.Min caps the value at the bar's
                // Maximum.
                if (source_dir_size > 0)
                    progressBar1.Value = (int)Math.Min(progressBar1.Maximum, (current_progress_size * 100) / source_dir_size);
                Application.DoEvents();
                Thread.Sleep(300);
            }
            finish();
        }

        public void finish()
        {
            // final value for progress bar
            progressBar1.Value = progressBar1.Maximum;

            status = "ready";
            info_main_lbl.Text = "Status: " + status + backup_mode_str + ".\n\n  Source directory:\n   " + source_dir + "\n  Destination directory:\n   " + dest_dir;
            backup_btn.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // A ret of 0 or 1 picks the message; any other value, such as the 2 set when sizing
            // fails, shows nothing here because that error was already reported.
            if (ret == 0)
            {
                MessageBox.Show("Backup completed!", Application.ProductName + " " + product_version);
            }
            else if (ret == 1)
            {
                MessageBox.Show("Backup aborted by user!", Application.ProductName + " " + product_version);
            }
            progressBar1.Value = 0;
            progressBar1.Visible = false;
            cancel_btn.Visible = false;
        }

        /// <summary>
        /// Sums the file lengths of d and of all nested folders by recursion; exceptions from
        /// GetFiles or GetDirectories propagate to the caller.
        /// </summary>
        public static long DirSize(DirectoryInfo d)
        {
            long Size = 0;
            // Add file sizes.
            foreach (FileInfo fi in d.GetFiles())
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.
            foreach (DirectoryInfo di in d.GetDirectories())
            {
                Size += DirSize(di);
            }
            return (Size);
        }

        private void cancel_btn_Click(object sender, EventArgs e)
        {
            // Answering No leaves the backup untouched.
            if (MessageBox.Show("Are you sure you want to interrup current backup operation?", Application.ProductName + " " + product_version, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // This only clears the flag on the copy object; the form stays in the aborting state
            // until the worker thread stops, which ends the wait loop and calls finish.
            copyobj.execute = false;
            cancel_btn.Text = "Aborting...";
            status = "aborting backup (wait) ...";
            info_main_lbl.Text = "Status: " + status + backup_mode_str + ".\n\n  Source directory:\n   " + source_dir + "\n  Destination directory:\n   " + dest_dir;
            Application.DoEvents();
        }


    }
}

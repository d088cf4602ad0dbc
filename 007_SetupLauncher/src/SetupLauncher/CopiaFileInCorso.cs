/*
 * Shows a fixed, top-most dialog that copies the files of a source directory into a destination
 * directory on a worker thread and reports progress. On Load it sets the progress bar maximum to
 * the count passed to the constructor and starts the worker running CopyFileIUpgrade. After each
 * copy the worker stores the file name and count in fields and hands the redraw to the UI thread
 * through Invoke. When the loop ends, or an exception stops it, the worker closes the form through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SetupLauncher;
using System.Threading;
using System.Management;

namespace SetupLauncher
{
    public class CopiaFileInCorso : System.Windows.Forms.Form
    {
        private Label label1;
        private ProgressBar progressBar1;
        private Label lbl_filename;
        /// <summary>
        /// Supplied by the caller rather than counted from the source directory; it sets the bar
        /// maximum and is the divisor of the percentage.
        /// </summary>
        private int nfiletocopy;
        private string source;
        private string dest;

        private string current_lbl1_text = "Coping file:";
        private string current_lbl_filename = "...";
        private int current_progress = 0;
        private int current_nOcxToReg = 0;

        private System.ComponentModel.Container components = null;
        
        public CopiaFileInCorso(int nfiletocopy, string source, string dest, string title)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Text = title;
            this.nfiletocopy = nfiletocopy;
            this.source = source;
            this.dest = dest;
        }
        

        public void SetProgressbarMaxValue(int max)
        {
            this.progressBar1.Maximum = max;
        }

        private Label lbl_progress;

        /// <summary>
        /// updateGraphics: aggiorna il nome del file in copia e la progressbar
        /// </summary>
        /// <param name="lbl_filename">nome file</param>
        /// <param name="progress">nfile nbr</param>
        public void updateGraphics(string lbl_filename, int progress)
        {
            // Invoke blocks until the UI thread has run SafeUpdateGraphics, so these fields are
            // read before the worker's next call overwrites them.
            this.current_lbl_filename = lbl_filename;
            this.current_progress = progress;
            this.Invoke(new EventHandler(SafeUpdateGraphics));
        }

        private void SafeUpdateGraphics(object sender, EventArgs e)
        {
            try
            {
                this.lbl_filename.Text = this.current_lbl_filename;
                // Example: progress 1 of 3 files gives 33.333..., which is rounded to three
                // decimals and shown as "33.333%".
                double temp = (double)this.current_progress / (double)nfiletocopy * 100.0;
                this.lbl_progress.Text = Convert.ToString(Math.Round(temp,3)) + "%";

                // Each positive call advances the bar by its Step of 1, so the bar follows the
                // file count until it reaches Maximum, after which the name label is reset.
                if (this.current_progress > 0)
                {
                    if (progressBar1.Value == progressBar1.Maximum)
                    {
                        this.lbl_filename.Text = "...";
                    }
                    else
                    {
                        this.progressBar1.PerformStep();
                    }
                }
            }
            catch (Exception ex)
            {
                // An error while redrawing is shown in a box owned by this form instead of being
                // thrown back through Invoke to the worker.
                MessageBox.Show(this, ex.ToString(), "Setuplauncher - Internet Upgrade");
            }
        }

        private void setProgressBarMaxValue(int max)
        {
            this.progressBar1.Maximum = max;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_filename = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_progress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(385, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Coping file:";
            // 
            // lbl_filename
            // 
            this.lbl_filename.Location = new System.Drawing.Point(20, 32);
            this.lbl_filename.Name = "lbl_filename";
            this.lbl_filename.Size = new System.Drawing.Size(372, 16);
            this.lbl_filename.TabIndex = 1;
            this.lbl_filename.Text = "...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(84, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(308, 12);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 2;
            // 
            // lbl_progress
            // 
            this.lbl_progress.Location = new System.Drawing.Point(20, 56);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new System.Drawing.Size(61, 16);
            this.lbl_progress.TabIndex = 3;
            this.lbl_progress.Text = "0%";
            // 
            // CopiaFileInCorso
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(402, 80);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_progress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbl_filename);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CopiaFileInCorso";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Internet Upgrade";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CopiaFileInCorso_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void CopiaFileInCorso_Load(object sender, EventArgs e)
        {
            SetProgressbarMaxValue(nfiletocopy);
            // Copying runs off the UI thread so the dialog can repaint while files are copied.
            Thread tCopy = new Thread(new ThreadStart(CopyFileIUpgrade));
            tCopy.Start();
        }

        public void CopyFileIUpgrade()
        {
            // The destination is created first, so the check below fails only when the source
            // directory is missing.
            if (!Directory.Exists(dest))
            {
                Directory.CreateDirectory(dest);
            }

            if (Directory.Exists(source) && Directory.Exists(dest))
            {
                DirectoryInfo source_di = new DirectoryInfo(source);
                try
                {
                    int fileno = 0;
                    // GetFiles lists only the top-level files, so subdirectories are not copied.
                    foreach (FileInfo fi in source_di.GetFiles())
                    {
                        // The true argument overwrites any file of the same name already in the
                        // destination.
                        fi.CopyTo(dest + "/" + fi.Name, true);
                        fileno++;
                        updateGraphics(fi.Name, fileno);
                        System.Threading.Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                // Close must run on the UI thread; it is reached after a normal finish and also
                // after an error has been shown.
                this.Invoke(new MethodInvoker(Close));
            }
        }
    }
}

namespace ESBackup
{
    partial class Form1
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.info_bottom_lbl = new System.Windows.Forms.Label();
            this.info_main_lbl = new System.Windows.Forms.Label();
            this.backup_btn = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // info_bottom_lbl
            // 
            this.info_bottom_lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.info_bottom_lbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.info_bottom_lbl.Location = new System.Drawing.Point(12, 253);
            this.info_bottom_lbl.Name = "info_bottom_lbl";
            this.info_bottom_lbl.Padding = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.info_bottom_lbl.Size = new System.Drawing.Size(488, 18);
            this.info_bottom_lbl.TabIndex = 0;
            this.info_bottom_lbl.Text = "label1";
            this.info_bottom_lbl.Click += new System.EventHandler(this.info_bottom_lbl_Click);
            // 
            // info_main_lbl
            // 
            this.info_main_lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.info_main_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.info_main_lbl.Location = new System.Drawing.Point(28, 11);
            this.info_main_lbl.Name = "info_main_lbl";
            this.info_main_lbl.Size = new System.Drawing.Size(452, 122);
            this.info_main_lbl.TabIndex = 1;
            this.info_main_lbl.Text = "label1";
            // 
            // backup_btn
            // 
            this.backup_btn.Enabled = false;
            this.backup_btn.Font = new System.Drawing.Font("Arial Black", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backup_btn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.backup_btn.Location = new System.Drawing.Point(85, 143);
            this.backup_btn.Name = "backup_btn";
            this.backup_btn.Size = new System.Drawing.Size(345, 75);
            this.backup_btn.TabIndex = 2;
            this.backup_btn.Text = "BACKUP !";
            this.backup_btn.UseVisualStyleBackColor = true;
            this.backup_btn.Click += new System.EventHandler(this.backup_btn_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(13, 227);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(415, 22);
            this.progressBar1.TabIndex = 3;
            this.progressBar1.Visible = false;
            // 
            // cancel_btn
            // 
            this.cancel_btn.Location = new System.Drawing.Point(433, 228);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(65, 22);
            this.cancel_btn.TabIndex = 4;
            this.cancel_btn.Text = "Cancel";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Visible = false;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 280);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.backup_btn);
            this.Controls.Add(this.info_main_lbl);
            this.Controls.Add(this.info_bottom_lbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label info_bottom_lbl;
        private System.Windows.Forms.Label info_main_lbl;
        public System.Windows.Forms.Button backup_btn;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Button cancel_btn;
    }
}

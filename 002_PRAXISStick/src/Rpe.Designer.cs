using System;
using System.Drawing;
using System.Windows.Forms;

namespace PRAXIS_Stick
{
    partial class Rpe
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.bOK = new System.Windows.Forms.Button();
            this.dgvRezepte = new System.Windows.Forms.DataGridView();
            this.gbAuswahl = new System.Windows.Forms.GroupBox();
            this.rbApotheke = new System.Windows.Forms.RadioButton();
            this.rbDatum = new System.Windows.Forms.RadioButton();
            this.rbArzt = new System.Windows.Forms.RadioButton();
            this.rbAlle = new System.Windows.Forms.RadioButton();
            this.rbMedikament = new System.Windows.Forms.RadioButton();
            this.bRp = new System.Windows.Forms.Button();
            this.bHilfe = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRezepte)).BeginInit();
            this.gbAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(571, 282);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(115, 44);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // dgvRezepte
            // 
            this.dgvRezepte.AllowUserToAddRows = false;
            this.dgvRezepte.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Maroon;
            this.dgvRezepte.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRezepte.BackgroundColor = System.Drawing.Color.MistyRose;
            this.dgvRezepte.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRezepte.CausesValidation = false;
            this.dgvRezepte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRezepte.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRezepte.GridColor = System.Drawing.SystemColors.ControlText;
            this.dgvRezepte.Location = new System.Drawing.Point(12, 10);
            this.dgvRezepte.MultiSelect = false;
            this.dgvRezepte.Name = "dgvRezepte";
            this.dgvRezepte.ReadOnly = true;
            this.dgvRezepte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRezepte.Size = new System.Drawing.Size(674, 267);
            this.dgvRezepte.TabIndex = 0;
            this.dgvRezepte.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRezepte_CellDoubleClick);
            // 
            // gbAuswahl
            // 
            this.gbAuswahl.Controls.Add(this.rbApotheke);
            this.gbAuswahl.Controls.Add(this.rbDatum);
            this.gbAuswahl.Controls.Add(this.rbArzt);
            this.gbAuswahl.Controls.Add(this.rbAlle);
            this.gbAuswahl.Controls.Add(this.rbMedikament);
            this.gbAuswahl.Location = new System.Drawing.Point(12, 280);
            this.gbAuswahl.Name = "gbAuswahl";
            this.gbAuswahl.Size = new System.Drawing.Size(342, 44);
            this.gbAuswahl.TabIndex = 4;
            this.gbAuswahl.TabStop = false;
            this.gbAuswahl.Text = "Auswahl";
            // 
            // rbApotheke
            // 
            this.rbApotheke.AutoSize = true;
            this.rbApotheke.Location = new System.Drawing.Point(260, 19);
            this.rbApotheke.Name = "rbApotheke";
            this.rbApotheke.Size = new System.Drawing.Size(71, 17);
            this.rbApotheke.TabIndex = 4;
            this.rbApotheke.TabStop = true;
            this.rbApotheke.Text = "Apotheke";
            this.rbApotheke.UseVisualStyleBackColor = true;
            this.rbApotheke.CheckedChanged += new System.EventHandler(this.rbApotheke_CheckedChanged);
            // 
            // rbDatum
            // 
            this.rbDatum.AutoSize = true;
            this.rbDatum.Location = new System.Drawing.Point(60, 19);
            this.rbDatum.Name = "rbDatum";
            this.rbDatum.Size = new System.Drawing.Size(56, 17);
            this.rbDatum.TabIndex = 1;
            this.rbDatum.TabStop = true;
            this.rbDatum.Text = "Datum";
            this.rbDatum.UseVisualStyleBackColor = true;
            this.rbDatum.CheckedChanged += new System.EventHandler(this.rbDatum_CheckedChanged);
            // 
            // rbArzt
            // 
            this.rbArzt.AutoSize = true;
            this.rbArzt.Location = new System.Drawing.Point(211, 19);
            this.rbArzt.Name = "rbArzt";
            this.rbArzt.Size = new System.Drawing.Size(43, 17);
            this.rbArzt.TabIndex = 3;
            this.rbArzt.TabStop = true;
            this.rbArzt.Text = "Arzt";
            this.rbArzt.UseVisualStyleBackColor = true;
            this.rbArzt.CheckedChanged += new System.EventHandler(this.rbArzt_CheckedChanged);
            // 
            // rbAlle
            // 
            this.rbAlle.AutoSize = true;
            this.rbAlle.Checked = true;
            this.rbAlle.Location = new System.Drawing.Point(12, 19);
            this.rbAlle.Name = "rbAlle";
            this.rbAlle.Size = new System.Drawing.Size(42, 17);
            this.rbAlle.TabIndex = 0;
            this.rbAlle.TabStop = true;
            this.rbAlle.Text = "Alle";
            this.rbAlle.UseVisualStyleBackColor = true;
            this.rbAlle.CheckedChanged += new System.EventHandler(this.rbAlle_CheckedChanged);
            // 
            // rbMedikament
            // 
            this.rbMedikament.AutoSize = true;
            this.rbMedikament.Location = new System.Drawing.Point(122, 19);
            this.rbMedikament.Name = "rbMedikament";
            this.rbMedikament.Size = new System.Drawing.Size(83, 17);
            this.rbMedikament.TabIndex = 2;
            this.rbMedikament.TabStop = true;
            this.rbMedikament.Text = "Medikament";
            this.rbMedikament.UseVisualStyleBackColor = true;
            this.rbMedikament.CheckedChanged += new System.EventHandler(this.rbMedikament_CheckedChanged);
            // 
            // bRp
            // 
            this.bRp.AutoSize = true;
            this.bRp.Location = new System.Drawing.Point(357, 282);
            this.bRp.Name = "bRp";
            this.bRp.Size = new System.Drawing.Size(115, 44);
            this.bRp.TabIndex = 3;
            this.bRp.Text = "Rezept zeigen";
            this.bRp.UseVisualStyleBackColor = true;
            this.bRp.Click += new System.EventHandler(this.bRp_Click);
            // 
            // bHilfe
            // 
            this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
            this.bHilfe.Location = new System.Drawing.Point(478, 282);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new System.Drawing.Size(87, 44);
            this.bHilfe.TabIndex = 2;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
            // 
            // Rpe
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(698, 336);
            this.ControlBox = false;
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.bRp);
            this.Controls.Add(this.gbAuswahl);
            this.Controls.Add(this.dgvRezepte);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rpe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Rezeptverschreibungen";
            this.Load += new System.EventHandler(this.Rpe_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Rpe_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRezepte)).EndInit();
            this.gbAuswahl.ResumeLayout(false);
            this.gbAuswahl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.DataGridView dgvRezepte;
        private System.Windows.Forms.GroupBox gbAuswahl;
        private System.Windows.Forms.RadioButton rbAlle;
        private System.Windows.Forms.RadioButton rbMedikament;
        private System.Windows.Forms.RadioButton rbArzt;
        private System.Windows.Forms.RadioButton rbApotheke;
        private System.Windows.Forms.RadioButton rbDatum;
        private System.Windows.Forms.Button bRp;
        private System.Windows.Forms.Button bHilfe;
    }
}

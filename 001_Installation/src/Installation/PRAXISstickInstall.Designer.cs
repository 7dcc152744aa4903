namespace Installation
{
    partial class PRAXISstickInstall
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lHeader = new System.Windows.Forms.Label();
            this.bInstall = new System.Windows.Forms.Button();
            this.lCopyright = new System.Windows.Forms.Label();
            this.lUSB = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.pbIM = new System.Windows.Forms.PictureBox();
            this.lbUSBLW = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIM)).BeginInit();
            this.SuspendLayout();
            // 
            // lHeader
            // 
            this.lHeader.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lHeader.ForeColor = System.Drawing.Color.Gold;
            this.lHeader.Location = new System.Drawing.Point(304, 50);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(415, 42);
            this.lHeader.TabIndex = 0;
            this.lHeader.Text = "PRAXISstick Installation";
            this.lHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bInstall
            // 
            this.bInstall.ForeColor = System.Drawing.Color.DarkBlue;
            this.bInstall.Location = new System.Drawing.Point(442, 318);
            this.bInstall.Name = "bInstall";
            this.bInstall.Size = new System.Drawing.Size(139, 36);
            this.bInstall.TabIndex = 2;
            this.bInstall.Text = "Installieren";
            this.bInstall.UseVisualStyleBackColor = true;
            this.bInstall.Click += new System.EventHandler(this.bInstall_Click);
            // 
            // lCopyright
            // 
            this.lCopyright.AutoSize = true;
            this.lCopyright.ForeColor = System.Drawing.Color.Yellow;
            this.lCopyright.Location = new System.Drawing.Point(117, 712);
            this.lCopyright.Name = "lCopyright";
            this.lCopyright.Size = new System.Drawing.Size(273, 13);
            this.lCopyright.TabIndex = 3;
            this.lCopyright.Text = "Copyright © 2011 - 2023         Dipl.-Ing. Mag.  Erik Sommer";
            // 
            // lUSB
            // 
            this.lUSB.AutoSize = true;
            this.lUSB.ForeColor = System.Drawing.Color.Yellow;
            this.lUSB.Location = new System.Drawing.Point(443, 179);
            this.lUSB.Name = "lUSB";
            this.lUSB.Size = new System.Drawing.Size(143, 13);
            this.lUSB.TabIndex = 5;
            this.lUSB.Text = "USB-Stick Laufwerk wählen:";
            this.lUSB.Visible = false;
            // 
            // bOK
            // 
            this.bOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.bOK.Image = global::Installation.Properties.Resources.EXIT;
            this.bOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bOK.Location = new System.Drawing.Point(442, 490);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(139, 34);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "Beenden";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // pbIM
            // 
            this.pbIM.Image = global::Installation.Properties.Resources.imlogo;
            this.pbIM.Location = new System.Drawing.Point(12, 658);
            this.pbIM.Name = "pbIM";
            this.pbIM.Size = new System.Drawing.Size(99, 67);
            this.pbIM.TabIndex = 6;
            this.pbIM.TabStop = false;
            // 
            // lbUSBLW
            // 
            this.lbUSBLW.FormattingEnabled = true;
            this.lbUSBLW.Location = new System.Drawing.Point(443, 196);
            this.lbUSBLW.Name = "lbUSBLW";
            this.lbUSBLW.Size = new System.Drawing.Size(137, 17);
            this.lbUSBLW.TabIndex = 7;
            this.lbUSBLW.Visible = false;
            this.lbUSBLW.SelectedIndexChanged += new System.EventHandler(this.lbUSBLW_SelectedIndexChanged);
            // 
            // PRAXISstickInstall
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(1016, 734);
            this.ControlBox = false;
            this.Controls.Add(this.lbUSBLW);
            this.Controls.Add(this.pbIM);
            this.Controls.Add(this.lUSB);
            this.Controls.Add(this.lCopyright);
            this.Controls.Add(this.bInstall);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.lHeader);
            this.ForeColor = System.Drawing.Color.Red;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PRAXISstickInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Installation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PRAXISstickInstall_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIM)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lHeader;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.Button bInstall;
        private System.Windows.Forms.Label lCopyright;
        private System.Windows.Forms.Label lUSB;
        private System.Windows.Forms.PictureBox pbIM;
        private System.Windows.Forms.ListBox lbUSBLW;
    }
}

/*
 * A read-only dialog that pages through the referral entries in UW.xml under the user path. For
 * each entry it shows the date, the recipient, the order text and a doctor's stamp built from the
 * matching entry in Aerzte.xml. UW_Load loads the referral document once, clamps the start index
 * and calls ReadUW. The four navigation handlers move the shared index within 0..anzahl, set
 * ueberweisung and call ReadUW again, which rereads Aerzte.xml on every call. F1 or the help
 * button opens the help file at a keyword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    public class UW : Form
    {
        /// <summary>
        /// Number of stamp lines; ReadUW fills positions 0 to 6 of linien and leaves the rest
        /// empty.
        /// </summary>
        private const Int32 Stempel_Linien = 10;
        private String[] linien = new String[Stempel_Linien];

        /// <summary>
        /// After loading, this holds the highest valid index (count minus one), or 0 when there are
        /// no entries; navigation uses it as the upper bound.
        /// </summary>
        private Int32       anzahl;
        /// <summary>
        /// Zero-based position of the shown entry, shared by UW_Load, ReadUW and all navigation
        /// handlers.
        /// </summary>
        private Int32       index;
        private XmlDocument ueberweisungen;
        private XmlNode     erster;
        protected XmlNode   ueberweisung;

        private IContainer components;
        private Button     bHilfe;
        private Label      label2;
        private Label      lbUWan;
        private Label      label3;
        private Label      label6;
        private Label      lbSeiten;
        private Label      label8;
        private Label      lbSeite;
        private Label      lbDatum;
        private Label      label5;
        private Label      label4;
        private TextBox    tbArzt;
        private Button     bLetztes;
        private Button     bNaechstes;
        private Button     bVorheriges;
        private Button     bErstes;
        private Button     bOK;
        private TextBox    tbAuftrag;

        public UW()
        {
            InitializeComponent();
            Tools.Resize(this);
        }

        /// <summary>
        /// Preselects an entry; out-of-range values are clamped in UW_Load, e.g. 7 with 5 entries
        /// becomes 4 and -2 becomes 0.
        /// </summary>
        public UW(Int32 uw_auswahl)
            : this()
        {
            index = uw_auswahl;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees F1 before the focused control
        /// does.
        /// </summary>
        private void UW_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                bHilfe_Click(sender, e);
                e.Handled = true;
            }
        }

        private void UW_Load(object sender, EventArgs e)
        {
            try
            {
                ueberweisungen = new XmlDocument();
                // A missing file or invalid XML throws here and is reported through the message
                // box below.
                ueberweisungen.Load(CheckData.GetUserPath() + "UW.xml");

                erster = ueberweisungen.DocumentElement;
                anzahl = erster.SelectNodes("Ueberweisung").Count;
                lbSeiten.Text = anzahl.ToString();
                // Example: 3 entries show "3" as the total and leave anzahl at 2, so valid indexes
                // are 0..2.
                if (anzahl > 0) anzahl--;     // index-based

                // korrigierte Grenzen
                if (index < 0) index = 0;
                if (index > anzahl) index = anzahl;

                // With zero entries Item(0) returns null, and each lookup in ReadUW then falls
                // into its own catch, leaving the fields empty.
                ueberweisung = erster.SelectNodes("Ueberweisung").Item(index);
                ReadUW();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }
        /// <summary>
        /// Each absent child element throws inside its own try, so a missing field blanks only its
        /// own control.
        /// </summary>
        protected virtual void ReadUW()
        {
            try { lbDatum.Text = ueberweisung.SelectSingleNode("Datum").InnerText; }
            catch { lbDatum.Text = ""; }

            try { tbAuftrag.Text = ueberweisung.SelectSingleNode("Auftrag").InnerText; }
            catch { tbAuftrag.Text = ""; }

            try { lbUWan.Text = ueberweisung.SelectSingleNode("UWan").InnerText; }
            catch { lbUWan.Text = ""; }

            tbArzt.Text = "";
            // Scans the Arzt entries in Aerzte.xml in order; the first one whose ArztCode matches
            // fills the stamp and ends the loop.
            try  // Arzt laut ArztCode aus Aerzte.xml
            {
                String arztcode = ueberweisung.SelectSingleNode("ArztCode").InnerText;

                XmlDocument arztliste = new XmlDocument();
                arztliste.Load(CheckData.GetUserPath() + "Aerzte.xml");
                XmlNode root = arztliste.DocumentElement;
                Int32 anzahl = root.SelectNodes("Arzt").Count;

                for (Int32 i = 0; i < anzahl; i++)
                {
                    XmlNode node = root.SelectNodes("Arzt").Item(i);
                    try
                    {
                        if (node.SelectSingleNode("ArztCode").InnerText == arztcode)
                        {
                            // Clears all lines so values from an earlier doctor cannot remain,
                            // since the Telefon and ArztNummer lines are set only when non-empty.
                            Int32 z = 0;
                            while (z < Stempel_Linien) linien[z++] = "";

                            try { linien[0] = node.SelectSingleNode("Titel").InnerText; }   // 1. Zeile
                            catch { linien[0] = ""; }

                            try { linien[1] = node.SelectSingleNode("Name").InnerText + " " + node.SelectSingleNode("Vorname").InnerText; } // 2. Zeile
                            catch { linien[1] = ""; }

                            try { linien[2] = node.SelectSingleNode("Fach").InnerText; }    // 3. Zeile
                            catch { linien[2] = ""; }

                            try { linien[3] = node.SelectSingleNode("Strasse").InnerText; } // 4. Zeile
                            catch { linien[3] = ""; }

                            try
                            {
                                linien[4] = node.SelectSingleNode("Land").InnerText;    // 5. Zeile
                                // Example: Land "D", PLZ "12345", Ort "Ort" gives "D-12345 Ort";
                                // an empty Land uses Program.Land as the prefix instead.
                                linien[4] = (linien[4] == "" ? Program.Land + "-" : linien[4] + "-")
                                          + node.SelectSingleNode("PLZ").InnerText + " " + node.SelectSingleNode("Ort").InnerText;
                            }
                            catch
                            {
                                linien[4] = "";
                            }

                            try // optionale Telefonnummer
                            {
                                // A present but empty Telefon keeps the empty string left by the
                                // clearing loop.
                                if (node.SelectSingleNode("Telefon").InnerText.Length > 0)
                                    linien[5] = "Tel.: " + node.SelectSingleNode("Telefon").InnerText;
                            }
                            catch
                            {
                                linien[5] = "";
                            }

                            try
                            {
                                if (node.SelectSingleNode("ArztNummer").InnerText.Length > 0)
                                    linien[6] = "Arztnr.: " + node.SelectSingleNode("ArztNummer").InnerText;
                            }
                            catch
                            {
                                linien[6] = "";
                            }

                            tbArzt.Lines = linien;
                            break;
                        }   // ArztCode
                    }   // Arztliste Eintrag
                    catch  // falsches Arztliste-Format
                    {
                        // A malformed Arzt entry does not stop the scan; the loop continues with
                        // the next entry.
                        tbArzt.Lines.Initialize();
                    }
                }
            }
            catch  // selektierter Arzt nix da: AT-Stempel leermachen
            {
                tbArzt.Lines.Initialize();
            }
            // Shown 1-based, next to the total in lbSeiten.
            lbSeite.Text = (index + 1).ToString();
        }

        private void bErstes_Click(object sender, EventArgs e)
        {
            ueberweisung = erster.SelectNodes("Ueberweisung").Item(index = 0);
            ReadUW();
        }
        private void bLetztes_Click(object sender, EventArgs e)
        {
            // The assignment inside Item sets index to the last position; ReadUW runs even when
            // there is nothing to move to.
            if (anzahl > 0) ueberweisung = erster.SelectNodes("Ueberweisung").Item(index = anzahl);
            ReadUW();
        }
        private void bNaechstes_Click(object sender, EventArgs e)
        {
            // The bounds keep index within 0..anzahl; at an edge ReadUW just shows the current
            // entry again.
            if (index < anzahl)
                ueberweisung = erster.SelectNodes("Ueberweisung").Item(++index);
            ReadUW();
        }
        private void bVorheriges_Click(object sender, EventArgs e)
        {
            if (index > 0)
                ueberweisung = erster.SelectNodes("Ueberweisung").Item(--index);
            ReadUW();
        }

        private void bHilfe_Click(object sender, EventArgs e)
        {
            HelpNavigator hn = HelpNavigator.KeywordIndex;
            // Opens the help file from the program path at the keyword index entry for this
            // dialog.
            Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, hn, "Überweisung");
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ControlBox is off, so the dialog closes only through OK, which is also the AcceptButton
        /// for Enter; tbArzt is disabled and read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.bHilfe      = new Button();
            this.label2      = new Label();
            this.lbUWan      = new Label();
            this.label3      = new Label();
            this.label6      = new Label();
            this.lbSeiten    = new Label();
            this.label8      = new Label();
            this.lbSeite     = new Label();
            this.lbDatum     = new Label();
            this.label5      = new Label();
            this.label4      = new Label();
            this.tbArzt      = new TextBox();
            this.bLetztes    = new Button();
            this.bNaechstes  = new Button();
            this.bVorheriges = new Button();
            this.bErstes     = new Button();
            this.bOK         = new Button();
            this.tbAuftrag   = new TextBox();
            this.SuspendLayout();
            //
            // bHilfe
            //
            this.bHilfe.ForeColor = Color.DeepPink;
            this.bHilfe.Location = new Point(450, 206);
            this.bHilfe.Name = "bHilfe";
            this.bHilfe.Size = new Size(115, 32);
            this.bHilfe.TabIndex = 1;
            this.bHilfe.Text = "Hilfe";
            this.bHilfe.UseVisualStyleBackColor = true;
            this.bHilfe.Click += new EventHandler(this.bHilfe_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(151, 13);
            this.label2.TabIndex = 122;
            this.label2.Text = "Auftrag / Diagnose / Verdacht";
            //
            // lbUWan
            //
            this.lbUWan.BorderStyle = BorderStyle.Fixed3D;
            this.lbUWan.ForeColor = Color.MediumBlue;
            this.lbUWan.Location = new Point(103, 22);
            this.lbUWan.Name = "lbUWan";
            this.lbUWan.Size = new Size(283, 18);
            this.lbUWan.TabIndex = 7;
            this.lbUWan.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 25);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "Überweisung an";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.ForeColor = SystemColors.ControlDarkDark;
            this.label6.Location = new Point(139, 216);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 13);
            this.label6.TabIndex = 103;
            this.label6.Text = "ÜW";
            //
            // lbSeiten
            //
            this.lbSeiten.AutoSize = true;
            this.lbSeiten.ForeColor = SystemColors.InactiveCaption;
            this.lbSeiten.Location = new Point(202, 216);
            this.lbSeiten.Name = "lbSeiten";
            this.lbSeiten.Size = new Size(0, 13);
            this.lbSeiten.TabIndex = 102;
            this.lbSeiten.TextAlign = ContentAlignment.MiddleRight;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(185, 216);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.TabIndex = 101;
            this.label8.Text = "/";
            //
            // lbSeite
            //
            this.lbSeite.AutoSize = true;
            this.lbSeite.ForeColor = SystemColors.InactiveCaption;
            this.lbSeite.Location = new Point(170, 216);
            this.lbSeite.Name = "lbSeite";
            this.lbSeite.Size = new Size(0, 13);
            this.lbSeite.TabIndex = 100;
            this.lbSeite.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lbDatum
            //
            this.lbDatum.BorderStyle = BorderStyle.Fixed3D;
            this.lbDatum.ForeColor = Color.MediumBlue;
            this.lbDatum.Location = new Point(481, 22);
            this.lbDatum.Name = "lbDatum";
            this.lbDatum.Size = new Size(84, 16);
            this.lbDatum.TabIndex = 8;
            this.lbDatum.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(400, 24);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 13);
            this.label5.TabIndex = 98;
            this.label5.Text = "Ausgestellt am";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DimGray;
            this.label4.Location = new Point(606, 58);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 13);
            this.label4.TabIndex = 97;
            this.label4.Text = "Stempel";
            //
            // tbArzt
            //
            this.tbArzt.BackColor = Color.LavenderBlush;
            this.tbArzt.Enabled = false;
            this.tbArzt.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbArzt.ForeColor = Color.DarkMagenta;
            this.tbArzt.Location = new Point(571, 74);
            this.tbArzt.Multiline = true;
            this.tbArzt.Name = "tbArzt";
            this.tbArzt.ReadOnly = true;
            this.tbArzt.Size = new Size(115, 126);
            this.tbArzt.TabIndex = 96;
            //
            // bLetztes
            //
            this.bLetztes.AutoSize = true;
            this.bLetztes.Location = new Point(77, 211);
            this.bLetztes.Name = "bLetztes";
            this.bLetztes.Size = new Size(25, 23);
            this.bLetztes.TabIndex = 5;
            this.bLetztes.Text = ">|";
            this.bLetztes.UseVisualStyleBackColor = true;
            this.bLetztes.Click += new EventHandler(this.bLetztes_Click);
            //
            // bNaechstes
            //
            this.bNaechstes.AutoSize = true;
            this.bNaechstes.Location = new Point(55, 211);
            this.bNaechstes.Name = "bNaechstes";
            this.bNaechstes.Size = new Size(23, 23);
            this.bNaechstes.TabIndex = 4;
            this.bNaechstes.Text = ">";
            this.bNaechstes.UseVisualStyleBackColor = true;
            this.bNaechstes.Click += new EventHandler(this.bNaechstes_Click);
            //
            // bVorheriges
            //
            this.bVorheriges.AutoSize = true;
            this.bVorheriges.Location = new Point(33, 211);
            this.bVorheriges.Name = "bVorheriges";
            this.bVorheriges.Size = new Size(23, 23);
            this.bVorheriges.TabIndex = 3;
            this.bVorheriges.Text = "<";
            this.bVorheriges.UseVisualStyleBackColor = true;
            this.bVorheriges.Click += new EventHandler(this.bVorheriges_Click);
            //
            // bErstes
            //
            this.bErstes.AutoSize = true;
            this.bErstes.Location = new Point(9, 211);
            this.bErstes.Name = "bErstes";
            this.bErstes.Size = new Size(25, 23);
            this.bErstes.TabIndex = 2;
            this.bErstes.Text = "|<";
            this.bErstes.UseVisualStyleBackColor = true;
            this.bErstes.Click += new EventHandler(this.bErstes_Click);
            //
            // bOK
            //
            this.bOK.Location = new Point(571, 206);
            this.bOK.Name = "bOK";
            this.bOK.Size = new Size(115, 32);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new EventHandler(this.bOK_Click);
            //
            // tbAuftrag
            //
            this.tbAuftrag.BackColor = Color.WhiteSmoke;
            this.tbAuftrag.ForeColor = Color.MediumBlue;
            this.tbAuftrag.Location = new Point(11, 73);
            this.tbAuftrag.Multiline = true;
            this.tbAuftrag.Name = "tbAuftrag";
            this.tbAuftrag.ReadOnly = true;
            this.tbAuftrag.ScrollBars = ScrollBars.Vertical;
            this.tbAuftrag.Size = new Size(554, 126);
            this.tbAuftrag.TabIndex = 6;
            //
            // UW
            //
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(698, 246);
            this.ControlBox = false;
            this.Controls.Add(this.tbAuftrag);
            this.Controls.Add(this.bHilfe);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbUWan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbSeiten);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbSeite);
            this.Controls.Add(this.lbDatum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbArzt);
            this.Controls.Add(this.bLetztes);
            this.Controls.Add(this.bNaechstes);
            this.Controls.Add(this.bVorheriges);
            this.Controls.Add(this.bErstes);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "UW";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PRAXISstick: Überweisung";
            this.Load += new EventHandler(this.UW_Load);
            this.KeyUp += new KeyEventHandler(this.UW_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Adds a panel to the referral form showing the quarter of the referral date and the billing
 * doctor. The constructor scales and places the panel. The ReadUW override fills it after the base
 * has filled its own fields from ueberweisung.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
    /// <summary>
    /// Die deutsche Ueberweisung: die Ueberweisung wie UW, dazu Quartal und Jahr aus dem Datum
    /// und der abrechnende Arzt (AbrechnenderArzt, ein ArztCode aus Aerzte.xml).
    /// </summary>
    public class UW_DE : UW
    {
        private Panel pQuartal;
        private Label lbQuartal;
        private Label lbAbrechnenderArzt;

        public UW_DE(Int32 uw_auswahl)
            : base(uw_auswahl)
        {
            InitializeComponent();
            // The temporary panel only gives Tools.ResizeChild a collection to scale. Adding
            // pQuartal to this form below takes it out of huelle again.
            Panel huelle = new Panel();
            huelle.Controls.Add(pQuartal);
            Tools.ResizeChild(huelle.Controls, true);
            // unter den Auftrag und vor Hilfe, die die Basis schon mit ihrer Schrift skaliert hat;
            // ihr Fenster waechst unter Mono nicht ganz mit
            Control auftrag = Controls["tbAuftrag"], hilfe = Controls["bHilfe"];
            // The panel's right edge meets bHilfe's left edge, and its top sits 2 pixels below
            // tbAuftrag. The base form must contain controls with both names, because the indexer
            // gives null for an unknown name.
            pQuartal.Location = new Point(hilfe.Left - pQuartal.Width, auftrag.Bottom + 2);
            this.Controls.Add(pQuartal);
            if (pQuartal.Bottom > ClientSize.Height)
                ClientSize = new Size(ClientSize.Width, pQuartal.Bottom);
        }

        protected override void ReadUW()
        {
            base.ReadUW();
            // Quartal und Jahr wie in der Liste der Ueberweisungen
            try
            {
                // Datum is parsed as de-DE, day first. A missing or unparsable date leaves only
                // the caption.
                DateTime datum = DateTime.Parse(ueberweisung.SelectSingleNode("Datum").InnerText, new System.Globalization.CultureInfo("de-DE"));
                // The quarter is (month - 1) / 3 + 1 in integer division, and the year is printed
                // as two digits. Month 11 gives 10 / 3 + 1 = 4, and a year ending in 9 gives "09",
                // so the label reads "Quartal: 4/09".
                lbQuartal.Text = "Quartal: " + ((datum.Month - 1) / 3 + 1).ToString() + "/" + (datum.Year % 100).ToString("D2");
            }
            catch { lbQuartal.Text = "Quartal:"; }
            // Reset on each call so an earlier name does not remain. The label stays bare when no
            // doctor matches.
            lbAbrechnenderArzt.Text = "Abrechnender Arzt:";
            try
            {
                String kennung = ueberweisung.SelectSingleNode("AbrechnenderArzt").InnerText;
                XmlDocument arztliste = new XmlDocument();
                arztliste.Load(CheckData.GetUserPath() + "Aerzte.xml");
                foreach (XmlNode node in arztliste.DocumentElement.SelectNodes("Arzt"))
                {
                    try
                    {
                        // An empty code matches no doctor, not even one whose ArztCode is empty
                        // too.
                        if (kennung.Length > 0 && node.SelectSingleNode("ArztCode").InnerText == kennung)
                        {
                            lbAbrechnenderArzt.Text += " " + node.SelectSingleNode("Name").InnerText + " " + node.SelectSingleNode("Vorname").InnerText;
                            break;
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void InitializeComponent()
        {
            this.pQuartal = new Panel();
            this.lbQuartal = new Label();
            this.lbAbrechnenderArzt = new Label();
            this.pQuartal.SuspendLayout();
            // 
            // pQuartal
            // 
            this.pQuartal.Controls.Add(this.lbAbrechnenderArzt);
            this.pQuartal.Controls.Add(this.lbQuartal);
            this.pQuartal.Location = new Point(232, 204);
            this.pQuartal.Name = "pQuartal";
            this.pQuartal.Size = new Size(212, 36);
            // 
            // lbQuartal
            // 
            this.lbQuartal.ForeColor = Color.DarkBlue;
            this.lbQuartal.Location = new Point(0, 2);
            this.lbQuartal.Name = "lbQuartal";
            this.lbQuartal.Size = new Size(212, 15);
            // 
            // lbAbrechnenderArzt
            // 
            this.lbAbrechnenderArzt.ForeColor = Color.DarkBlue;
            this.lbAbrechnenderArzt.Location = new Point(0, 19);
            this.lbAbrechnenderArzt.Name = "lbAbrechnenderArzt";
            this.lbAbrechnenderArzt.Size = new Size(212, 15);
            this.pQuartal.ResumeLayout(false);
        }
    }
}

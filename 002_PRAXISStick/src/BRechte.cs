/*
 * Shows and edits the access rights of one doctor entry from Aerzte.xml in the user folder, as a
 * grid of check boxes. Rechte_Load loads the document and picks the Arzt element by position.
 * ReadArzt then fills the labels, the rechte array and the boxes from letter strings in child
 * elements, and adds any child element that is missing. Every box is wired to
 * cbBenutzer_CheckedChanged, which finds the box's slot in rechte through its AccessibleName,
 * rewrites the child element named after the box and saves the file at once. The original snapshot
 * taken after loading lets bAbbrechen_Click return to the loaded state, while OK only closes the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
	public class BRechte : Form
	{
		/// <summary>
		/// File name appended to CheckData.GetUserPath() for every load and save, and the key put
		/// into PRAXISstick.htAendern after a write.
		/// </summary>
		private const string xmlFile = "Aerzte.xml";
		/// <summary>
		/// After Rechte_Load this holds the highest valid Arzt position, which is the count minus
		/// one, or 0 when there is no Arzt element.
		/// </summary>
		private int anzahl;
		/// <summary>
		/// Position of the shown Arzt element; Rechte_Load clamps it to the range 0 to anzahl.
		/// </summary>
		private int index;
		private XmlDocument aerzte;
		private XmlNode erster;
		/// <summary>
		/// The Arzt element whose child elements are read and rewritten; it is set only when
		/// Rechte_Load finds at least one Arzt element.
		/// </summary>
		private XmlNode arzt;
		/// <summary>
		/// Card id of the user whose rights are shown; changes are stored only while it equals
		/// CheckData.card_id.
		/// </summary>
		private string cid = "";
		/// <summary>
		/// One flag per check box, indexed by the box's AccessibleName: slots 0 to 59 belong to the
		/// four-field groups and slots 60 to 69 to the two-field groups.
		/// </summary>
		private bool[] rechte = new bool[BERECHTIGUNGEN];
		/// <summary>
		/// Copy of rechte taken right after ReadArzt; bAbbrechen_Click restores this state.
		/// </summary>
		private bool[] original = new bool[BERECHTIGUNGEN];
		private const int BERECHTIGUNGEN = 70;
		private const int BERECHTIGUNG_2_FELDER = 60;
		/// <summary>
		/// Write boxes of the two-field groups, indexed by Pos2 and filled by ReadArzt; an entry
		/// stays null when reading its group fails before the assignment.
		/// </summary>
		private CheckBox[] cbListe = new CheckBox[(int)Pos2.ENDE2];
		private System.ComponentModel.IContainer components;
		private Button bOK;
		private Label label1;
		private Label lArzt;
		private Label lFach;
		private Label label2;
		private Label label3;
		private CheckBox cbRNotfall;
		private CheckBox cbWNotfall;
		private Label label5;
		private Label label6;
		private CheckBox cbWOrganspende;
		private CheckBox cbROrganspende;
		private Label label7;
		private CheckBox cbWTestament;
		private CheckBox cbRTestament;
		private Label label8;
		private CheckBox cbWVerfuegung;
		private CheckBox cbRVerfuegung;
		private Label label9;
		private CheckBox cbDUntersuchungen;
		private CheckBox cbWUntersuchungen;
		private CheckBox cbRUntersuchungen;
		private Label label10;
		private CheckBox cbDBefunde;
		private CheckBox cbWBefunde;
		private CheckBox cbRBefunde;
		private Label label11;
		private CheckBox cbDUW;
		private CheckBox cbWUW;
		private CheckBox cbRUW;
		private Label label12;
		private CheckBox cbDRp;
		private CheckBox cbWRp;
		private CheckBox cbRRp;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private CheckBox cbDDiagnosen;
		private CheckBox cbWDiagnosen;
		private CheckBox cbRDiagnosen;
		private Label label17;
		private CheckBox cbDMedikamente;
		private CheckBox cbWMedikamente;
		private CheckBox cbRMedikamente;
		private Label label18;
		private CheckBox cbDZahnstatus;
		private CheckBox cbWZahnstatus;
		private CheckBox cbRZahnstatus;
		private Label label19;
		private CheckBox cbDRoeBilder;
		private CheckBox cbWRoeBilder;
		private CheckBox cbRRoeBilder;
		private Label label20;
		private CheckBox cbDOperationen;
		private CheckBox cbWOperationen;
		private CheckBox cbROperationen;
		private Label label21;
		private CheckBox cbDImpfungen;
		private CheckBox cbWImpfungen;
		private CheckBox cbRImpfungen;
		private Label label22;
		private CheckBox cbDRisikofaktoren;
		private CheckBox cbWRisikofaktoren;
		private CheckBox cbRRisikofaktoren;
		private Label label23;
		private CheckBox cbDAllergien;
		private CheckBox cbWAllergien;
		private CheckBox cbRAllergien;
		private Label label24;
		private CheckBox cbWBenutzer;
		private CheckBox cbRBenutzer;
		private Button bHilfe;
		private CheckBox cbAOperationen;
		private CheckBox cbAImpfungen;
		private CheckBox cbARisikofaktoren;
		private CheckBox cbAAllergien;
		private CheckBox cbADiagnosen;
		private CheckBox cbAMedikamente;
		private CheckBox cbAZahnstatus;
		private CheckBox cbARoeBilder;
		private CheckBox cbAUntersuchungen;
		private CheckBox cbABefunde;
		private CheckBox cbAUW;
		private CheckBox cbARp;
		private Label label4;
		private CheckBox cbAAU;
		private Label label25;
		private CheckBox cbDAU;
		private CheckBox cbWAU;
		private CheckBox cbRAU;
		private CheckBox cbAVorsorgen;
		private Label label26;
		private CheckBox cbDVorsorgen;
		private CheckBox cbWVorsorgen;
		private CheckBox cbRVorsorgen;
		private Button bAbbrechen;
		private Label label27;
		private Label label28;
		private CheckBox cbAMesswerte;
		private Label label29;
		private CheckBox cbDMesswerte;
		private CheckBox cbWMesswerte;
		private CheckBox cbRMesswerte;
		
		/// <summary>
		/// Pos2 lists the groups that have only read and write. Group k uses
		/// rechte[BERECHTIGUNG_2_FELDER + 2*k] for read and the next slot for write, so ENDE2 = 5
		/// gives 60 + 5*2 = 70 = BERECHTIGUNGEN. The values also index cbListe.
		/// </summary>
		private enum Pos2 {
			Notfalldaten,
			Organspendeausweis,
			Patientenverfügung,
			Testament,
			Benutzer,
			ENDE2
		};
		/// <summary>
		/// Pos4 lists the groups with the columns read, edit, add and delete. Group k uses
		/// rechte[4k] to rechte[4k+3] in the order R, W, A, D, so Diagnosen (8) takes slots 32 to
		/// 35, and ENDE4 = 15 ends the range at 60 = BERECHTIGUNG_2_FELDER.
		/// </summary>
		private enum Pos4 {
			Rezepte,
			Überweisungen,
			Arbeitsunfähigkeiten,
			Befunde,
			Untersuchungen,
			Röntgenbilder,
			Zahnstatus,
			Medikamente,
			Diagnosen,
			Allergien,
			Risikofaktoren,
			Impfungen,
			Operationen,
			Vorsorgen,
			Messwerte,
			ENDE4
		};
		
		public BRechte()
		{
			InitializeComponent();
			Tools.Resize(this);
		}
		
		/// <summary>
		/// auswahl is the position of the Arzt element to show. cid is kept and
		/// compared with CheckData.card_id before any change is stored.
		/// </summary>
		public BRechte(int auswahl, string cid) : this()
		{
			// auswahl is not checked here; Rechte_Load clamps it once the number of Arzt elements
			// is known.
			this.index = auswahl;
			this.cid = cid;
		}
		
		#region Ereignismethoden
		/// <summary>
		/// F1 opens the same help as the Hilfe button; the form receives the key before its
		/// controls because KeyPreview is set in InitializeComponent.
		/// </summary>
		void BRechte_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				bHilfe_Click(sender, e);
				e.Handled = true;
			}
		}
		
		void Rechte_Load(object sender, EventArgs e)
		{
			try
			{
				// rechte must start all false, because setting the boxes in ReadArzt raises
				// cbBenutzer_CheckedChanged, which compares each new box state with rechte.
				for (int i = 0; i < BERECHTIGUNGEN; i++)
				{
					rechte[i] = false;
				}
				// cbListe is cleared so that a group which fails to read leaves no box in it.
				for (int k = 0; k < (int)Pos2.ENDE2; k++)
				{
					cbListe[k] = null;
				}
				aerzte = new XmlDocument();
				aerzte.Load(CheckData.GetUserPath()+xmlFile);
				erster = aerzte.DocumentElement;
				// Example: three Arzt elements and auswahl 5 give anzahl 2 and index 2; a negative
				// auswahl becomes 0.
				anzahl = erster.SelectNodes("Arzt").Count;
				// ende keeps the real count, because anzahl is reduced by one below and is then 0
				// both for one element and for none.
				int ende = anzahl;
				if (anzahl > 0)
					anzahl--;
				if (index < 0)
					index = 0;
				if (index > anzahl)
					index = anzahl;
				// With no Arzt element nothing is read, so the labels stay empty and every box
				// stays unchecked.
				if (ende > 0)
				{
					arzt = erster.SelectNodes("Arzt").Item(index);
					ReadArzt();
				}
			}
			catch (Exception ex)
			{
				// A missing or unreadable file, or a document without a root element, ends here;
				// only the exception message is shown.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Liest Daten zum aktuellen Arzt.
		/// </summary>
		private void ReadArzt()
		{
			try
			{
				// SelectSingleNode returns null for a missing element, so InnerText throws and the
				// catch hides the label.
				lFach.Text = arzt.SelectSingleNode("Fach").InnerText;
			}
			catch
			{
				lFach.Visible = false;
			}
			// titel first collects the display name and is then reused for each permission string
			// below.
			string titel = "";
			bool update = false;

			try
			{
				titel = arzt.SelectSingleNode("Titel").InnerText;
			}
			catch{}
			try
			{
				// Each part that exists is added after a space, so a missing Titel leaves a
				// leading space and any missing part is simply skipped.
				titel = titel + " " + arzt.SelectSingleNode("Vorname").InnerText;
			}
			catch{};
			try
			{
				titel = titel + " " + arzt.SelectSingleNode("Zusatz").InnerText;
			}
			catch{}
			try
			{
				titel = titel + " " + arzt.SelectSingleNode("Name").InnerText;
			}
			catch{}
			lArzt.Text = titel;
			try
			{
				// Einlesen der Rechte zu Rezepten
				try{
					// A missing element throws here. The catch then treats the rights as empty,
					// adds an empty element and sets update, so the file is saved at the end.
					titel = arzt.SelectSingleNode("Rp").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Rp"));
				};
				
				// Only the presence of each capital letter counts, so order and repeats in the
				// text make no difference; "RD" checks read and delete.
				cbRRp.Checked = titel.IndexOf('R') >= 0;
				// rechte is also set directly here, because the CheckedChanged handler that
				// Checked raises stores nothing when cid differs from CheckData.card_id.
				rechte[(int)Pos4.Rezepte] = cbRRp.Checked;
				cbWRp.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Rezepte+1] = cbWRp.Checked;
				cbARp.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Rezepte+2] = cbARp.Checked;
				cbDRp.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Rezepte+3] = cbDRp.Checked;
			}
			catch
			{
				// Any other failure in this group leaves its boxes unchecked; rechte keeps
				// whatever was set before the failure.
				cbRRp.Checked = false;
				cbWRp.Checked = false;
				cbDRp.Checked = false;
				cbARp.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Überweisungen
				try{
					titel = arzt.SelectSingleNode("UW").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("UW"));
				};

				cbRUW.Checked = titel.IndexOf('R') >= 0;
				// Four-field groups start at the Pos4 value times 4: Überweisungen (1) uses slots
				// 4 to 7, which matches the AccessibleNames of cbRUW through cbDUW.
				rechte[(int)Pos4.Überweisungen*4] = cbRUW.Checked;
				cbWUW.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Überweisungen*4+1] = cbWUW.Checked;
				cbAUW.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Überweisungen*4+2] = cbAUW.Checked;
				cbDUW.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Überweisungen*4+3] = cbDUW.Checked;
			}
			catch
			{
				cbRUW.Checked = false;
				cbWUW.Checked = false;
				cbDUW.Checked = false;
				cbAUW.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Arbeitsunfähigkeiten
				try{
					titel = arzt.SelectSingleNode("AU").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("AU"));
				};
				
				cbRAU.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Arbeitsunfähigkeiten*4] = cbRAU.Checked;
				cbWAU.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Arbeitsunfähigkeiten*4+1] = cbWAU.Checked;
				cbAAU.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Arbeitsunfähigkeiten*4+2] = cbAAU.Checked;
				cbDAU.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Arbeitsunfähigkeiten*4+3] = cbDAU.Checked;
			}
			catch
			{
				cbRAU.Checked = false;
				cbWAU.Checked = false;
				cbDAU.Checked = false;
				cbAAU.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Befunden
				try{
					titel = arzt.SelectSingleNode("Befunde").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Befunde"));
				};
				
				cbRBefunde.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Befunde*4] = cbRBefunde.Checked;
				cbWBefunde.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Befunde*4+1] = cbWBefunde.Checked;
				cbABefunde.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Befunde*4+2] = cbABefunde.Checked;
				cbDBefunde.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Befunde*4+3] = cbDBefunde.Checked;
			}
			catch
			{
				cbRBefunde.Checked = false;
				cbWBefunde.Checked = false;
				cbDBefunde.Checked = false;
				cbABefunde.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Untersuchungen
				try{
					titel = arzt.SelectSingleNode("Untersuchungen").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Untersuchungen"));
				};
				
				cbRUntersuchungen.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Untersuchungen*4] = cbRUntersuchungen.Checked;
				cbWUntersuchungen.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Untersuchungen*4+1] = cbWUntersuchungen.Checked;
				cbAUntersuchungen.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Untersuchungen*4+2] = cbAUntersuchungen.Checked;
				cbDUntersuchungen.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Untersuchungen*4+3] = cbDUntersuchungen.Checked;
			}
			catch
			{
				cbRUntersuchungen.Checked = false;
				cbWUntersuchungen.Checked = false;
				cbDUntersuchungen.Checked = false;
				cbAUntersuchungen.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Röntgenbildern
				try{
					titel = arzt.SelectSingleNode("RoeBilder").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("RoeBilder"));
				};
				
				cbRRoeBilder.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Röntgenbilder*4] = cbRRoeBilder.Checked;
				cbWRoeBilder.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Röntgenbilder*4+1] = cbWRoeBilder.Checked;
				cbARoeBilder.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Röntgenbilder*4+2] = cbARoeBilder.Checked;
				cbDRoeBilder.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Röntgenbilder*4+3] = cbDRoeBilder.Checked;
			}
			catch
			{
				cbRRoeBilder.Checked = false;
				cbWRoeBilder.Checked = false;
				cbDRoeBilder.Checked = false;
				cbARoeBilder.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zum Zahnstatus
				try{
					titel = arzt.SelectSingleNode("Zahnstatus").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Zahnstatus"));
				};
				
				cbRZahnstatus.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Zahnstatus*4] = cbRZahnstatus.Checked;
				cbWZahnstatus.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Zahnstatus*4+1] = cbWZahnstatus.Checked;
				cbAZahnstatus.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Zahnstatus*4+2] = cbAZahnstatus.Checked;
				cbDZahnstatus.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Zahnstatus*4+3] = cbDZahnstatus.Checked;
			}
			catch
			{
				cbRZahnstatus.Checked = false;
				cbWZahnstatus.Checked = false;
				cbDZahnstatus.Checked = false;
				cbAZahnstatus.Checked = false;
			};
			
			
			try
			{
				// Einlesen der Rechte zu Medikamenten
				try{
					titel = arzt.SelectSingleNode("Medikamente").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Medikamente"));
				};

				cbRMedikamente.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Medikamente*4] = cbRMedikamente.Checked;
				cbWMedikamente.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Medikamente*4+1] = cbWMedikamente.Checked;
				cbAMedikamente.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Medikamente*4+2] = cbAMedikamente.Checked;
				cbDMedikamente.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Medikamente*4+3] = cbDMedikamente.Checked;
			}
			catch
			{
				cbRMedikamente.Checked = false;
				cbWMedikamente.Checked = false;
				cbDMedikamente.Checked = false;
				cbAMedikamente.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Diagnosen
				try{
					titel = arzt.SelectSingleNode("Diagnosen").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Diagnosen"));
				};
				
				cbRDiagnosen.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Diagnosen*4] = cbRDiagnosen.Checked;
				cbWDiagnosen.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Diagnosen*4+1] = cbWDiagnosen.Checked;
				cbADiagnosen.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Diagnosen*4+2] = cbADiagnosen.Checked;
				cbDDiagnosen.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Diagnosen*4+3] = cbDDiagnosen.Checked;
			}
			catch
			{
				cbRDiagnosen.Checked = false;
				cbWDiagnosen.Checked = false;
				cbDDiagnosen.Checked = false;
				cbADiagnosen.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Allergien
				try{
					titel = arzt.SelectSingleNode("Allergien").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Allergien"));
				};

				cbRAllergien.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Allergien*4] = cbRAllergien.Checked;
				cbWAllergien.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Allergien*4+1] = cbWAllergien.Checked;
				cbAAllergien.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Allergien*4+2] = cbAAllergien.Checked;
				cbDAllergien.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Allergien*4+3] = cbDAllergien.Checked;
			}
			catch
			{
				cbRAllergien.Checked = false;
				cbWAllergien.Checked = false;
				cbDAllergien.Checked = false;
				cbAAllergien.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Risikofaktoren
				try{
					titel = arzt.SelectSingleNode("Risikofaktoren").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Risikofaktoren"));
				};

				cbRRisikofaktoren.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Risikofaktoren*4] = cbRRisikofaktoren.Checked;
				cbWRisikofaktoren.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Risikofaktoren*4+1] = cbWRisikofaktoren.Checked;
				cbARisikofaktoren.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Risikofaktoren*4+2] = cbARisikofaktoren.Checked;
				cbDRisikofaktoren.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Risikofaktoren*4+3] = cbDRisikofaktoren.Checked;
			}
			catch
			{
				cbRRisikofaktoren.Checked = false;
				cbWRisikofaktoren.Checked = false;
				cbDRisikofaktoren.Checked = false;
				cbARisikofaktoren.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Impfungen
				try{
					titel = arzt.SelectSingleNode("Impfungen").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Impfungen"));
				};
				
				cbRImpfungen.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Impfungen*4] = cbRImpfungen.Checked;
				cbWImpfungen.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Impfungen*4+1] = cbWImpfungen.Checked;
				cbAImpfungen.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Impfungen*4+2] = cbAImpfungen.Checked;
				cbDImpfungen.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Impfungen*4+3] = cbDImpfungen.Checked;
			}
			catch
			{
				cbRImpfungen.Checked = false;
				cbWImpfungen.Checked = false;
				cbDImpfungen.Checked = false;
				cbAImpfungen.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Operationen
				try{
					titel = arzt.SelectSingleNode("Operationen").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Operationen"));
				};

				cbROperationen.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Operationen*4] = cbROperationen.Checked;
				cbWOperationen.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Operationen*4+1] = cbWOperationen.Checked;
				cbAOperationen.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Operationen*4+2] = cbAOperationen.Checked;
				cbDOperationen.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Operationen*4+3] = cbDOperationen.Checked;
			}
			catch
			{
				cbROperationen.Checked = false;
				cbWOperationen.Checked = false;
				cbDOperationen.Checked = false;
				cbAOperationen.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Vorsorgen
				try{
					titel = arzt.SelectSingleNode("Vorsorgen").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Vorsorgen"));
				};

				cbRVorsorgen.Checked = titel.IndexOf('R') >= 0;
				rechte[(int)Pos4.Vorsorgen*4] = cbRVorsorgen.Checked;
				cbWVorsorgen.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Vorsorgen*4+1] = cbWVorsorgen.Checked;
				cbAVorsorgen.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Vorsorgen*4+2] = cbAVorsorgen.Checked;
				cbDVorsorgen.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Vorsorgen*4+3] = cbDVorsorgen.Checked;
			}
			catch
			{
				cbRVorsorgen.Checked = false;
				cbWVorsorgen.Checked = false;
				cbDVorsorgen.Checked = false;
				cbAVorsorgen.Checked = false;
			};
			
			
			try
			{
				// Einlesen der Rechte zu Messwerten
				try{
					titel = arzt.SelectSingleNode("Messwerte").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Messwerte"));
				};

				cbRMesswerte.Checked = titel.IndexOf('R') >= 0;
				// Messwerte (14) takes the last four-field slots, 56 to 59.
				rechte[(int)Pos4.Messwerte*4] = cbRMesswerte.Checked;
				cbWMesswerte.Checked = titel.IndexOf('W') >= 0;
				rechte[(int)Pos4.Messwerte*4+1] = cbWMesswerte.Checked;
				cbAMesswerte.Checked = titel.IndexOf('A') >= 0;
				rechte[(int)Pos4.Messwerte*4+2] = cbAMesswerte.Checked;
				cbDMesswerte.Checked = titel.IndexOf('D') >= 0;
				rechte[(int)Pos4.Messwerte*4+3] = cbDMesswerte.Checked;
			}
			catch
			{
				cbRMesswerte.Checked = false;
				cbWMesswerte.Checked = false;
				cbDMesswerte.Checked = false;
				cbAMesswerte.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Notfalldaten
				try{
					titel = arzt.SelectSingleNode("Notfall").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Notfall"));
				};
				
				cbRNotfall.Checked = titel.IndexOf('R') >= 0;
				// Two-field groups start at BERECHTIGUNG_2_FELDER plus the Pos2 value times 2,
				// with read first and write second: Notfall uses slots 60 and 61, Benutzer uses 68
				// and 69.
				rechte[BERECHTIGUNG_2_FELDER] = cbRNotfall.Checked;
				cbWNotfall.Checked = titel.IndexOf('W') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+1] = cbWNotfall.Checked;
				// The write boxes of the two-field groups go into cbListe, in Pos2
				// order. The read/write rule in cbBenutzer_CheckedChanged reaches them through it.
				cbListe[(int)Pos2.Notfalldaten] = cbWNotfall;
			}
			catch
			{
				cbRNotfall.Checked = false;
				cbWNotfall.Checked = false;
			};
			try
			{
				// Einlesen der Rechte zu Organspendeausweis
				try{
					titel = arzt.SelectSingleNode("Organspende").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Organspende"));
				};

				cbROrganspende.Checked = titel.IndexOf('R') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+2] = cbROrganspende.Checked;
				cbWOrganspende.Checked = titel.IndexOf('W') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+3] = cbWOrganspende.Checked;
				cbListe[(int)Pos2.Organspendeausweis] = cbWOrganspende;
			}
			catch
			{
				cbROrganspende.Checked = false;
				cbWOrganspende.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Patientenverfügungen
				try{
					titel = arzt.SelectSingleNode("Verfuegung").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Verfuegung"));
				};

				cbRVerfuegung.Checked = titel.IndexOf('R') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+4] = cbRVerfuegung.Checked;
				cbWVerfuegung.Checked = titel.IndexOf('W') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+5] = cbWVerfuegung.Checked;
				cbListe[(int)Pos2.Patientenverfügung] = cbWVerfuegung;
			}
			catch
			{
				cbRVerfuegung.Checked = false;
				cbWVerfuegung.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Testament
				try{
					titel = arzt.SelectSingleNode("Testament").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Testament"));
				};

				cbRTestament.Checked = titel.IndexOf('R') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+6] = cbRTestament.Checked;
				cbWTestament.Checked = titel.IndexOf('W') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+7] = cbWTestament.Checked;
				cbListe[(int)Pos2.Testament] = cbWTestament;
			}
			catch
			{
				cbRTestament.Checked = false;
				cbWTestament.Checked = false;
			};
			
			try
			{
				// Einlesen der Rechte zu Benutzer
				try{
					titel = arzt.SelectSingleNode("Benutzer").InnerText;
				}
				catch{
					update = true;
					titel = "";
					arzt.AppendChild(aerzte.CreateElement("Benutzer"));
				};
				
				cbRBenutzer.Checked = titel.IndexOf('R') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+8] = cbRBenutzer.Checked;
				cbWBenutzer.Checked = titel.IndexOf('W') >= 0;
				rechte[BERECHTIGUNG_2_FELDER+9] = cbWBenutzer.Checked;
				cbListe[(int)Pos2.Benutzer] = cbWBenutzer;
			}
			catch
			{
				cbRBenutzer.Checked = false;
				cbWBenutzer.Checked = false;
			};
			// The snapshot is taken only after every group has been read, so an undo returns to
			// the state as loaded.
			rechte.CopyTo(original, 0);
			// Setting the boxes above can run the handler, which enables bAbbrechen; it is
			// disabled again so the form opens with nothing to undo.
			bAbbrechen.Enabled = false;
			// The file is written here only when an element had to be added.
			if (update)
			{
				aerzte.Save(CheckData.GetUserPath()+xmlFile);
				try
				{
					// Any exception from Add is swallowed, so a failed registration does not stop
					// the form.
					PRAXISstick.htAendern.Add(xmlFile, null);
				}
				catch{};
			}
		}

		void cbBenutzer_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The box's AccessibleName, set in InitializeComponent, is its slot in rechte,
				// from 0 to 69.
				int index = Convert.ToInt32(((CheckBox)sender).AccessibleName);
				// Returning when rechte already holds this state keeps code-driven changes from
				// rewriting the file a second time.
				if (rechte[index] == ((CheckBox)sender).Checked)
					return;
				// nur der angemeldete Benutzer darf seine Rechte ändern
				if (cid != CheckData.card_id)
					return;
				
				rechte[index] = ((CheckBox)sender).Checked;
				// Two-field groups require read for write: even slots are read, odd slots are
				// write, and the write box sits at cbListe[(index - 60) / 2]. Checking write
				// without read unchecks the box again through a nested call of this handler, so
				// the stored text never gets W without R.
				if (index >= BERECHTIGUNG_2_FELDER)
				{
					if (index % 2 == 0)
					{
						// Clearing read while write is set also clears the write box. That raises
						// this handler again for the write slot, which stores and saves the
						// cleared write flag.
						if (!rechte[index] && rechte[index+1])
							cbListe[(index - BERECHTIGUNG_2_FELDER)/2].Checked = false;
					}
					else
						if (rechte[index] && !rechte[(index-1)])
							cbListe[(index - BERECHTIGUNG_2_FELDER)/2].Checked = false;
				}
				// index becomes the first slot of its group: 14 (cbABefunde) gives 14 - 2 = 12,
				// and 65 (cbWVerfuegung) gives 64.
				index -= index % (index >= BERECHTIGUNG_2_FELDER ? 2 : 4);
				try
				{
					// The element name is the box name without its first three characters, so
					// cbABefunde writes Befunde. Example: rechte[12..15] = true, false, true,
					// false gives "RA"; two-field groups write only R and W.
					arzt.SelectSingleNode(((CheckBox)sender).Name.Substring(3)).InnerText 
						= (rechte[index] ? "R" : "")
						+ (rechte[index+1] ? "W" : "")
						+ ((index >= BERECHTIGUNG_2_FELDER) ? "" : (rechte[index+2] ? "A" : "") + (rechte[index+3] ? "D" : ""));
					// The button is enabled only after a successful write, so undo becomes
					// available as soon as something has been stored.
					bAbbrechen.Enabled = true;
				}
				catch{ return; };
				// Each single change is saved at once; the form has no separate save step.
				aerzte.Save(CheckData.GetUserPath()+xmlFile);
				
				try
				{
					PRAXISstick.htAendern.Add(xmlFile, null);
				}
				catch{};
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		
		void bAbbrechen_Click(object sender, EventArgs e)
		{
			// nur der angemeldete Benutzer darf seine Rechte ändern
			if (cid != CheckData.card_id)
				return;
			// Nothing is reverted unless the user answers Yes.
			if (MessageBox.Show("Alle Änderungen rückgängig machen?", "",
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
			// Walks every slot that differs from the snapshot and looks up its box by
			// AccessibleName among the form's direct controls, where InitializeComponent adds
			// every box.
			for (int i = 0; i < BERECHTIGUNGEN; i++)
			{
				if (rechte[i] != original[i])
				{
					string platz = i.ToString();
					foreach (Control c in Controls)
					{
						if (c.AccessibleName == platz)
						{
							try
							{
								int index = i;
								// Same group start as in the handler; the element is rewritten
								// from rechte as it stands before this slot is restored.
								index -= i % (i >= BERECHTIGUNG_2_FELDER ? 2 : 4);
								arzt.SelectSingleNode(((CheckBox)c).Name.Substring(3)).InnerText 
									= (rechte[index] ? "R" : "")
									+ (rechte[index+1] ? "W" : "")
									+ ((index >= BERECHTIGUNG_2_FELDER) ? "" : (rechte[index+2] ? "A" : "") + (rechte[index+3] ? "D" : ""));
							}
							catch{ return; };
							// Setting the box back on the next line raises
							// cbBenutzer_CheckedChanged, which stores the restored flag and saves
							// the element again while cid matches.
							aerzte.Save(CheckData.GetUserPath()+xmlFile);
							((CheckBox)c).Checked = original[i];
							// This makes the slot equal to the snapshot even if the handler did
							// not store it.
							rechte[i] = original[i];
							// Only the first box with that AccessibleName is handled.
							break;
						}
					}
				}
			}
			try
			{
				PRAXISstick.htAendern.Add(xmlFile, null);
			}
			catch{};
			// This is reached only when no rewrite failed; the early return above leaves the
			// button enabled.
			bAbbrechen.Enabled = false;
		}
		
		void bHilfe_Click(object sender, EventArgs e)
		{
			HelpNavigator hn = HelpNavigator.KeywordIndex;
			// Opens the help file under CheckData.GetPath() at the keyword Benutzerrechte in its
			// index.
			Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, hn,
			              "Benutzerrechte");
		}
		
		void bOK_Click(object sender, EventArgs e)
		{
			// Closing needs no save, because the handler has already written every accepted
			// change.
			Close();
		}
		#endregion
		#region Vom Designer erstellter Code
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container only when disposing is true.
			if(disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.bOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lArzt = new System.Windows.Forms.Label();
			this.lFach = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbRNotfall = new System.Windows.Forms.CheckBox();
			this.cbWNotfall = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cbWOrganspende = new System.Windows.Forms.CheckBox();
			this.cbROrganspende = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbWTestament = new System.Windows.Forms.CheckBox();
			this.cbRTestament = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.cbWVerfuegung = new System.Windows.Forms.CheckBox();
			this.cbRVerfuegung = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbDUntersuchungen = new System.Windows.Forms.CheckBox();
			this.cbWUntersuchungen = new System.Windows.Forms.CheckBox();
			this.cbRUntersuchungen = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbDBefunde = new System.Windows.Forms.CheckBox();
			this.cbWBefunde = new System.Windows.Forms.CheckBox();
			this.cbRBefunde = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cbDUW = new System.Windows.Forms.CheckBox();
			this.cbWUW = new System.Windows.Forms.CheckBox();
			this.cbRUW = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbDRp = new System.Windows.Forms.CheckBox();
			this.cbWRp = new System.Windows.Forms.CheckBox();
			this.cbRRp = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.cbDDiagnosen = new System.Windows.Forms.CheckBox();
			this.cbWDiagnosen = new System.Windows.Forms.CheckBox();
			this.cbRDiagnosen = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cbDMedikamente = new System.Windows.Forms.CheckBox();
			this.cbWMedikamente = new System.Windows.Forms.CheckBox();
			this.cbRMedikamente = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.cbDZahnstatus = new System.Windows.Forms.CheckBox();
			this.cbWZahnstatus = new System.Windows.Forms.CheckBox();
			this.cbRZahnstatus = new System.Windows.Forms.CheckBox();
			this.label19 = new System.Windows.Forms.Label();
			this.cbDRoeBilder = new System.Windows.Forms.CheckBox();
			this.cbWRoeBilder = new System.Windows.Forms.CheckBox();
			this.cbRRoeBilder = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.cbDOperationen = new System.Windows.Forms.CheckBox();
			this.cbWOperationen = new System.Windows.Forms.CheckBox();
			this.cbROperationen = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cbDImpfungen = new System.Windows.Forms.CheckBox();
			this.cbWImpfungen = new System.Windows.Forms.CheckBox();
			this.cbRImpfungen = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.cbDRisikofaktoren = new System.Windows.Forms.CheckBox();
			this.cbWRisikofaktoren = new System.Windows.Forms.CheckBox();
			this.cbRRisikofaktoren = new System.Windows.Forms.CheckBox();
			this.label23 = new System.Windows.Forms.Label();
			this.cbDAllergien = new System.Windows.Forms.CheckBox();
			this.cbWAllergien = new System.Windows.Forms.CheckBox();
			this.cbRAllergien = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.cbWBenutzer = new System.Windows.Forms.CheckBox();
			this.cbRBenutzer = new System.Windows.Forms.CheckBox();
			this.bHilfe = new System.Windows.Forms.Button();
			this.cbAOperationen = new System.Windows.Forms.CheckBox();
			this.cbAImpfungen = new System.Windows.Forms.CheckBox();
			this.cbARisikofaktoren = new System.Windows.Forms.CheckBox();
			this.cbAAllergien = new System.Windows.Forms.CheckBox();
			this.cbADiagnosen = new System.Windows.Forms.CheckBox();
			this.cbAMedikamente = new System.Windows.Forms.CheckBox();
			this.cbAZahnstatus = new System.Windows.Forms.CheckBox();
			this.cbARoeBilder = new System.Windows.Forms.CheckBox();
			this.cbAUntersuchungen = new System.Windows.Forms.CheckBox();
			this.cbABefunde = new System.Windows.Forms.CheckBox();
			this.cbAUW = new System.Windows.Forms.CheckBox();
			this.cbARp = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbAAU = new System.Windows.Forms.CheckBox();
			this.label25 = new System.Windows.Forms.Label();
			this.cbDAU = new System.Windows.Forms.CheckBox();
			this.cbWAU = new System.Windows.Forms.CheckBox();
			this.cbRAU = new System.Windows.Forms.CheckBox();
			this.cbAVorsorgen = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.cbDVorsorgen = new System.Windows.Forms.CheckBox();
			this.cbWVorsorgen = new System.Windows.Forms.CheckBox();
			this.cbRVorsorgen = new System.Windows.Forms.CheckBox();
			this.bAbbrechen = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.cbAMesswerte = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.cbDMesswerte = new System.Windows.Forms.CheckBox();
			this.cbWMesswerte = new System.Windows.Forms.CheckBox();
			this.cbRMesswerte = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(539, 267);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(115, 29);
			this.bOK.TabIndex = 0;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Benutzerrechte für:";
			// 
			// lArzt
			// 
			this.lArzt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lArzt.ForeColor = System.Drawing.Color.MediumBlue;
			this.lArzt.Location = new System.Drawing.Point(115, 13);
			this.lArzt.Name = "lArzt";
			this.lArzt.Size = new System.Drawing.Size(270, 18);
			this.lArzt.TabIndex = 20;
			this.lArzt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lFach
			// 
			this.lFach.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lFach.ForeColor = System.Drawing.Color.MediumBlue;
			this.lFach.Location = new System.Drawing.Point(391, 13);
			this.lFach.Name = "lFach";
			this.lFach.Size = new System.Drawing.Size(263, 18);
			this.lFach.TabIndex = 21;
			this.lFach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(559, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 22;
			this.label2.Text = "Lesen";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(606, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 23;
			this.label3.Text = "Editieren";
			// 
			// cbRNotfall
			// 
			this.cbRNotfall.AccessibleName = "60";
			this.cbRNotfall.AutoSize = true;
			this.cbRNotfall.Location = new System.Drawing.Point(571, 78);
			this.cbRNotfall.Name = "cbRNotfall";
			this.cbRNotfall.Size = new System.Drawing.Size(15, 14);
			this.cbRNotfall.TabIndex = 111;
			this.cbRNotfall.UseVisualStyleBackColor = true;
			this.cbRNotfall.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWNotfall
			// 
			this.cbWNotfall.AccessibleName = "61";
			this.cbWNotfall.AutoSize = true;
			this.cbWNotfall.Location = new System.Drawing.Point(623, 78);
			this.cbWNotfall.Name = "cbWNotfall";
			this.cbWNotfall.Size = new System.Drawing.Size(15, 14);
			this.cbWNotfall.TabIndex = 112;
			this.cbWNotfall.UseVisualStyleBackColor = true;
			this.cbWNotfall.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(486, 79);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(67, 13);
			this.label5.TabIndex = 28;
			this.label5.Text = "Notfalldaten:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(441, 93);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(112, 13);
			this.label6.TabIndex = 32;
			this.label6.Text = "Organspendeausweis:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbWOrganspende
			// 
			this.cbWOrganspende.AccessibleName = "63";
			this.cbWOrganspende.AutoSize = true;
			this.cbWOrganspende.Location = new System.Drawing.Point(623, 92);
			this.cbWOrganspende.Name = "cbWOrganspende";
			this.cbWOrganspende.Size = new System.Drawing.Size(15, 14);
			this.cbWOrganspende.TabIndex = 114;
			this.cbWOrganspende.UseVisualStyleBackColor = true;
			this.cbWOrganspende.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbROrganspende
			// 
			this.cbROrganspende.AccessibleName = "62";
			this.cbROrganspende.AutoSize = true;
			this.cbROrganspende.Location = new System.Drawing.Point(571, 92);
			this.cbROrganspende.Name = "cbROrganspende";
			this.cbROrganspende.Size = new System.Drawing.Size(15, 14);
			this.cbROrganspende.TabIndex = 113;
			this.cbROrganspende.UseVisualStyleBackColor = true;
			this.cbROrganspende.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(493, 121);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Testament:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbWTestament
			// 
			this.cbWTestament.AccessibleName = "67";
			this.cbWTestament.AutoSize = true;
			this.cbWTestament.Location = new System.Drawing.Point(623, 120);
			this.cbWTestament.Name = "cbWTestament";
			this.cbWTestament.Size = new System.Drawing.Size(15, 14);
			this.cbWTestament.TabIndex = 118;
			this.cbWTestament.UseVisualStyleBackColor = true;
			this.cbWTestament.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRTestament
			// 
			this.cbRTestament.AccessibleName = "66";
			this.cbRTestament.AutoSize = true;
			this.cbRTestament.Location = new System.Drawing.Point(571, 120);
			this.cbRTestament.Name = "cbRTestament";
			this.cbRTestament.Size = new System.Drawing.Size(15, 14);
			this.cbRTestament.TabIndex = 117;
			this.cbRTestament.UseVisualStyleBackColor = true;
			this.cbRTestament.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(450, 107);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(103, 13);
			this.label8.TabIndex = 40;
			this.label8.Text = "Patientenverfügung:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbWVerfuegung
			// 
			this.cbWVerfuegung.AccessibleName = "65";
			this.cbWVerfuegung.AutoSize = true;
			this.cbWVerfuegung.Location = new System.Drawing.Point(623, 106);
			this.cbWVerfuegung.Name = "cbWVerfuegung";
			this.cbWVerfuegung.Size = new System.Drawing.Size(15, 14);
			this.cbWVerfuegung.TabIndex = 116;
			this.cbWVerfuegung.UseVisualStyleBackColor = true;
			this.cbWVerfuegung.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRVerfuegung
			// 
			this.cbRVerfuegung.AccessibleName = "64";
			this.cbRVerfuegung.AutoSize = true;
			this.cbRVerfuegung.Location = new System.Drawing.Point(571, 106);
			this.cbRVerfuegung.Name = "cbRVerfuegung";
			this.cbRVerfuegung.Size = new System.Drawing.Size(15, 14);
			this.cbRVerfuegung.TabIndex = 115;
			this.cbRVerfuegung.UseVisualStyleBackColor = true;
			this.cbRVerfuegung.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(20, 135);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(89, 13);
			this.label9.TabIndex = 59;
			this.label9.Text = "Untersuchungen:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDUntersuchungen
			// 
			this.cbDUntersuchungen.AccessibleName = "19";
			this.cbDUntersuchungen.AutoSize = true;
			this.cbDUntersuchungen.Location = new System.Drawing.Point(354, 134);
			this.cbDUntersuchungen.Name = "cbDUntersuchungen";
			this.cbDUntersuchungen.Size = new System.Drawing.Size(15, 14);
			this.cbDUntersuchungen.TabIndex = 15;
			this.cbDUntersuchungen.UseVisualStyleBackColor = true;
			this.cbDUntersuchungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWUntersuchungen
			// 
			this.cbWUntersuchungen.AccessibleName = "17";
			this.cbWUntersuchungen.AutoSize = true;
			this.cbWUntersuchungen.Location = new System.Drawing.Point(229, 134);
			this.cbWUntersuchungen.Name = "cbWUntersuchungen";
			this.cbWUntersuchungen.Size = new System.Drawing.Size(15, 14);
			this.cbWUntersuchungen.TabIndex = 14;
			this.cbWUntersuchungen.UseVisualStyleBackColor = true;
			this.cbWUntersuchungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRUntersuchungen
			// 
			this.cbRUntersuchungen.AccessibleName = "16";
			this.cbRUntersuchungen.AutoSize = true;
			this.cbRUntersuchungen.Location = new System.Drawing.Point(126, 134);
			this.cbRUntersuchungen.Name = "cbRUntersuchungen";
			this.cbRUntersuchungen.Size = new System.Drawing.Size(15, 14);
			this.cbRUntersuchungen.TabIndex = 13;
			this.cbRUntersuchungen.UseVisualStyleBackColor = true;
			this.cbRUntersuchungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(59, 121);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 13);
			this.label10.TabIndex = 55;
			this.label10.Text = "Befunde:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDBefunde
			// 
			this.cbDBefunde.AccessibleName = "15";
			this.cbDBefunde.AutoSize = true;
			this.cbDBefunde.Location = new System.Drawing.Point(354, 120);
			this.cbDBefunde.Name = "cbDBefunde";
			this.cbDBefunde.Size = new System.Drawing.Size(15, 14);
			this.cbDBefunde.TabIndex = 11;
			this.cbDBefunde.UseVisualStyleBackColor = true;
			this.cbDBefunde.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWBefunde
			// 
			this.cbWBefunde.AccessibleName = "13";
			this.cbWBefunde.AutoSize = true;
			this.cbWBefunde.Location = new System.Drawing.Point(229, 120);
			this.cbWBefunde.Name = "cbWBefunde";
			this.cbWBefunde.Size = new System.Drawing.Size(15, 14);
			this.cbWBefunde.TabIndex = 10;
			this.cbWBefunde.UseVisualStyleBackColor = true;
			this.cbWBefunde.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRBefunde
			// 
			this.cbRBefunde.AccessibleName = "12";
			this.cbRBefunde.AutoSize = true;
			this.cbRBefunde.Location = new System.Drawing.Point(126, 120);
			this.cbRBefunde.Name = "cbRBefunde";
			this.cbRBefunde.Size = new System.Drawing.Size(15, 14);
			this.cbRBefunde.TabIndex = 9;
			this.cbRBefunde.UseVisualStyleBackColor = true;
			this.cbRBefunde.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(25, 93);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(84, 13);
			this.label11.TabIndex = 51;
			this.label11.Text = "Überweisungen:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDUW
			// 
			this.cbDUW.AccessibleName = "7";
			this.cbDUW.AutoSize = true;
			this.cbDUW.Location = new System.Drawing.Point(354, 92);
			this.cbDUW.Name = "cbDUW";
			this.cbDUW.Size = new System.Drawing.Size(15, 14);
			this.cbDUW.TabIndex = 7;
			this.cbDUW.UseVisualStyleBackColor = true;
			this.cbDUW.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWUW
			// 
			this.cbWUW.AccessibleName = "5";
			this.cbWUW.AutoSize = true;
			this.cbWUW.Location = new System.Drawing.Point(229, 92);
			this.cbWUW.Name = "cbWUW";
			this.cbWUW.Size = new System.Drawing.Size(15, 14);
			this.cbWUW.TabIndex = 6;
			this.cbWUW.UseVisualStyleBackColor = true;
			this.cbWUW.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRUW
			// 
			this.cbRUW.AccessibleName = "4";
			this.cbRUW.AutoSize = true;
			this.cbRUW.Location = new System.Drawing.Point(126, 92);
			this.cbRUW.Name = "cbRUW";
			this.cbRUW.Size = new System.Drawing.Size(15, 14);
			this.cbRUW.TabIndex = 5;
			this.cbRUW.UseVisualStyleBackColor = true;
			this.cbRUW.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(59, 79);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(50, 13);
			this.label12.TabIndex = 47;
			this.label12.Text = "Rezepte:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDRp
			// 
			this.cbDRp.AccessibleName = "3";
			this.cbDRp.AutoSize = true;
			this.cbDRp.BackColor = System.Drawing.Color.Aquamarine;
			this.cbDRp.Location = new System.Drawing.Point(354, 78);
			this.cbDRp.Name = "cbDRp";
			this.cbDRp.Size = new System.Drawing.Size(15, 14);
			this.cbDRp.TabIndex = 3;
			this.cbDRp.UseVisualStyleBackColor = false;
			this.cbDRp.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWRp
			// 
			this.cbWRp.AccessibleName = "1";
			this.cbWRp.AutoSize = true;
			this.cbWRp.Location = new System.Drawing.Point(229, 78);
			this.cbWRp.Name = "cbWRp";
			this.cbWRp.Size = new System.Drawing.Size(15, 14);
			this.cbWRp.TabIndex = 2;
			this.cbWRp.UseVisualStyleBackColor = true;
			this.cbWRp.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRRp
			// 
			this.cbRRp.AccessibleName = "0";
			this.cbRRp.AutoSize = true;
			this.cbRRp.Location = new System.Drawing.Point(126, 78);
			this.cbRRp.Name = "cbRRp";
			this.cbRRp.Size = new System.Drawing.Size(15, 14);
			this.cbRRp.TabIndex = 1;
			this.cbRRp.UseVisualStyleBackColor = true;
			this.cbRRp.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(337, 62);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(48, 13);
			this.label13.TabIndex = 43;
			this.label13.Text = "Löschen";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(212, 62);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(48, 13);
			this.label14.TabIndex = 42;
			this.label14.Text = "Editieren";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(115, 62);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(36, 13);
			this.label15.TabIndex = 41;
			this.label15.Text = "Lesen";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(21, 191);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(88, 13);
			this.label16.TabIndex = 75;
			this.label16.Text = "Dauerdiagnosen:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDDiagnosen
			// 
			this.cbDDiagnosen.AccessibleName = "35";
			this.cbDDiagnosen.AutoSize = true;
			this.cbDDiagnosen.Location = new System.Drawing.Point(354, 190);
			this.cbDDiagnosen.Name = "cbDDiagnosen";
			this.cbDDiagnosen.Size = new System.Drawing.Size(15, 14);
			this.cbDDiagnosen.TabIndex = 31;
			this.cbDDiagnosen.UseVisualStyleBackColor = true;
			this.cbDDiagnosen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWDiagnosen
			// 
			this.cbWDiagnosen.AccessibleName = "33";
			this.cbWDiagnosen.AutoSize = true;
			this.cbWDiagnosen.Location = new System.Drawing.Point(229, 190);
			this.cbWDiagnosen.Name = "cbWDiagnosen";
			this.cbWDiagnosen.Size = new System.Drawing.Size(15, 14);
			this.cbWDiagnosen.TabIndex = 30;
			this.cbWDiagnosen.UseVisualStyleBackColor = true;
			this.cbWDiagnosen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRDiagnosen
			// 
			this.cbRDiagnosen.AccessibleName = "32";
			this.cbRDiagnosen.AutoSize = true;
			this.cbRDiagnosen.Location = new System.Drawing.Point(126, 190);
			this.cbRDiagnosen.Name = "cbRDiagnosen";
			this.cbRDiagnosen.Size = new System.Drawing.Size(15, 14);
			this.cbRDiagnosen.TabIndex = 29;
			this.cbRDiagnosen.UseVisualStyleBackColor = true;
			this.cbRDiagnosen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(7, 177);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(102, 13);
			this.label17.TabIndex = 71;
			this.label17.Text = "Dauermedikamente:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDMedikamente
			// 
			this.cbDMedikamente.AccessibleName = "31";
			this.cbDMedikamente.AutoSize = true;
			this.cbDMedikamente.Location = new System.Drawing.Point(354, 176);
			this.cbDMedikamente.Name = "cbDMedikamente";
			this.cbDMedikamente.Size = new System.Drawing.Size(15, 14);
			this.cbDMedikamente.TabIndex = 27;
			this.cbDMedikamente.UseVisualStyleBackColor = true;
			this.cbDMedikamente.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWMedikamente
			// 
			this.cbWMedikamente.AccessibleName = "29";
			this.cbWMedikamente.AutoSize = true;
			this.cbWMedikamente.Location = new System.Drawing.Point(229, 176);
			this.cbWMedikamente.Name = "cbWMedikamente";
			this.cbWMedikamente.Size = new System.Drawing.Size(15, 14);
			this.cbWMedikamente.TabIndex = 26;
			this.cbWMedikamente.UseVisualStyleBackColor = true;
			this.cbWMedikamente.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRMedikamente
			// 
			this.cbRMedikamente.AccessibleName = "28";
			this.cbRMedikamente.AutoSize = true;
			this.cbRMedikamente.Location = new System.Drawing.Point(126, 176);
			this.cbRMedikamente.Name = "cbRMedikamente";
			this.cbRMedikamente.Size = new System.Drawing.Size(15, 14);
			this.cbRMedikamente.TabIndex = 25;
			this.cbRMedikamente.UseVisualStyleBackColor = true;
			this.cbRMedikamente.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(46, 163);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(63, 13);
			this.label18.TabIndex = 67;
			this.label18.Text = "Zahnstatus:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDZahnstatus
			// 
			this.cbDZahnstatus.AccessibleName = "27";
			this.cbDZahnstatus.AutoSize = true;
			this.cbDZahnstatus.Location = new System.Drawing.Point(354, 162);
			this.cbDZahnstatus.Name = "cbDZahnstatus";
			this.cbDZahnstatus.Size = new System.Drawing.Size(15, 14);
			this.cbDZahnstatus.TabIndex = 23;
			this.cbDZahnstatus.UseVisualStyleBackColor = true;
			this.cbDZahnstatus.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWZahnstatus
			// 
			this.cbWZahnstatus.AccessibleName = "25";
			this.cbWZahnstatus.AutoSize = true;
			this.cbWZahnstatus.Location = new System.Drawing.Point(229, 162);
			this.cbWZahnstatus.Name = "cbWZahnstatus";
			this.cbWZahnstatus.Size = new System.Drawing.Size(15, 14);
			this.cbWZahnstatus.TabIndex = 22;
			this.cbWZahnstatus.UseVisualStyleBackColor = true;
			this.cbWZahnstatus.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRZahnstatus
			// 
			this.cbRZahnstatus.AccessibleName = "24";
			this.cbRZahnstatus.AutoSize = true;
			this.cbRZahnstatus.Location = new System.Drawing.Point(126, 162);
			this.cbRZahnstatus.Name = "cbRZahnstatus";
			this.cbRZahnstatus.Size = new System.Drawing.Size(15, 14);
			this.cbRZahnstatus.TabIndex = 21;
			this.cbRZahnstatus.UseVisualStyleBackColor = true;
			this.cbRZahnstatus.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(33, 149);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(76, 13);
			this.label19.TabIndex = 63;
			this.label19.Text = "Röntgenbilder:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDRoeBilder
			// 
			this.cbDRoeBilder.AccessibleName = "23";
			this.cbDRoeBilder.AutoSize = true;
			this.cbDRoeBilder.Location = new System.Drawing.Point(354, 148);
			this.cbDRoeBilder.Name = "cbDRoeBilder";
			this.cbDRoeBilder.Size = new System.Drawing.Size(15, 14);
			this.cbDRoeBilder.TabIndex = 19;
			this.cbDRoeBilder.UseVisualStyleBackColor = true;
			this.cbDRoeBilder.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWRoeBilder
			// 
			this.cbWRoeBilder.AccessibleName = "21";
			this.cbWRoeBilder.AutoSize = true;
			this.cbWRoeBilder.Location = new System.Drawing.Point(229, 148);
			this.cbWRoeBilder.Name = "cbWRoeBilder";
			this.cbWRoeBilder.Size = new System.Drawing.Size(15, 14);
			this.cbWRoeBilder.TabIndex = 18;
			this.cbWRoeBilder.UseVisualStyleBackColor = true;
			this.cbWRoeBilder.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRRoeBilder
			// 
			this.cbRRoeBilder.AccessibleName = "20";
			this.cbRRoeBilder.AutoSize = true;
			this.cbRRoeBilder.Location = new System.Drawing.Point(126, 148);
			this.cbRRoeBilder.Name = "cbRRoeBilder";
			this.cbRRoeBilder.Size = new System.Drawing.Size(15, 14);
			this.cbRRoeBilder.TabIndex = 17;
			this.cbRRoeBilder.UseVisualStyleBackColor = true;
			this.cbRRoeBilder.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(41, 247);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(68, 13);
			this.label20.TabIndex = 91;
			this.label20.Text = "Operationen:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDOperationen
			// 
			this.cbDOperationen.AccessibleName = "51";
			this.cbDOperationen.AutoSize = true;
			this.cbDOperationen.Location = new System.Drawing.Point(354, 246);
			this.cbDOperationen.Name = "cbDOperationen";
			this.cbDOperationen.Size = new System.Drawing.Size(15, 14);
			this.cbDOperationen.TabIndex = 47;
			this.cbDOperationen.UseVisualStyleBackColor = true;
			this.cbDOperationen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWOperationen
			// 
			this.cbWOperationen.AccessibleName = "49";
			this.cbWOperationen.AutoSize = true;
			this.cbWOperationen.Location = new System.Drawing.Point(229, 246);
			this.cbWOperationen.Name = "cbWOperationen";
			this.cbWOperationen.Size = new System.Drawing.Size(15, 14);
			this.cbWOperationen.TabIndex = 46;
			this.cbWOperationen.UseVisualStyleBackColor = true;
			this.cbWOperationen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbROperationen
			// 
			this.cbROperationen.AccessibleName = "48";
			this.cbROperationen.AutoSize = true;
			this.cbROperationen.Location = new System.Drawing.Point(126, 246);
			this.cbROperationen.Name = "cbROperationen";
			this.cbROperationen.Size = new System.Drawing.Size(15, 14);
			this.cbROperationen.TabIndex = 45;
			this.cbROperationen.UseVisualStyleBackColor = true;
			this.cbROperationen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(49, 233);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(60, 13);
			this.label21.TabIndex = 87;
			this.label21.Text = "Impfungen:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDImpfungen
			// 
			this.cbDImpfungen.AccessibleName = "47";
			this.cbDImpfungen.AutoSize = true;
			this.cbDImpfungen.Location = new System.Drawing.Point(354, 232);
			this.cbDImpfungen.Name = "cbDImpfungen";
			this.cbDImpfungen.Size = new System.Drawing.Size(15, 14);
			this.cbDImpfungen.TabIndex = 43;
			this.cbDImpfungen.UseVisualStyleBackColor = true;
			this.cbDImpfungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWImpfungen
			// 
			this.cbWImpfungen.AccessibleName = "45";
			this.cbWImpfungen.AutoSize = true;
			this.cbWImpfungen.Location = new System.Drawing.Point(229, 232);
			this.cbWImpfungen.Name = "cbWImpfungen";
			this.cbWImpfungen.Size = new System.Drawing.Size(15, 14);
			this.cbWImpfungen.TabIndex = 42;
			this.cbWImpfungen.UseVisualStyleBackColor = true;
			this.cbWImpfungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRImpfungen
			// 
			this.cbRImpfungen.AccessibleName = "44";
			this.cbRImpfungen.AutoSize = true;
			this.cbRImpfungen.Location = new System.Drawing.Point(126, 232);
			this.cbRImpfungen.Name = "cbRImpfungen";
			this.cbRImpfungen.Size = new System.Drawing.Size(15, 14);
			this.cbRImpfungen.TabIndex = 41;
			this.cbRImpfungen.UseVisualStyleBackColor = true;
			this.cbRImpfungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(31, 219);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(78, 13);
			this.label22.TabIndex = 83;
			this.label22.Text = "Risikofaktoren:";
			this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDRisikofaktoren
			// 
			this.cbDRisikofaktoren.AccessibleName = "43";
			this.cbDRisikofaktoren.AutoSize = true;
			this.cbDRisikofaktoren.Location = new System.Drawing.Point(354, 218);
			this.cbDRisikofaktoren.Name = "cbDRisikofaktoren";
			this.cbDRisikofaktoren.Size = new System.Drawing.Size(15, 14);
			this.cbDRisikofaktoren.TabIndex = 39;
			this.cbDRisikofaktoren.UseVisualStyleBackColor = true;
			this.cbDRisikofaktoren.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWRisikofaktoren
			// 
			this.cbWRisikofaktoren.AccessibleName = "41";
			this.cbWRisikofaktoren.AutoSize = true;
			this.cbWRisikofaktoren.Location = new System.Drawing.Point(229, 218);
			this.cbWRisikofaktoren.Name = "cbWRisikofaktoren";
			this.cbWRisikofaktoren.Size = new System.Drawing.Size(15, 14);
			this.cbWRisikofaktoren.TabIndex = 38;
			this.cbWRisikofaktoren.UseVisualStyleBackColor = true;
			this.cbWRisikofaktoren.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRRisikofaktoren
			// 
			this.cbRRisikofaktoren.AccessibleName = "40";
			this.cbRRisikofaktoren.AutoSize = true;
			this.cbRRisikofaktoren.Location = new System.Drawing.Point(126, 218);
			this.cbRRisikofaktoren.Name = "cbRRisikofaktoren";
			this.cbRRisikofaktoren.Size = new System.Drawing.Size(15, 14);
			this.cbRRisikofaktoren.TabIndex = 37;
			this.cbRRisikofaktoren.UseVisualStyleBackColor = true;
			this.cbRRisikofaktoren.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(59, 205);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(50, 13);
			this.label23.TabIndex = 79;
			this.label23.Text = "Allergien:";
			this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDAllergien
			// 
			this.cbDAllergien.AccessibleName = "39";
			this.cbDAllergien.AutoSize = true;
			this.cbDAllergien.Location = new System.Drawing.Point(354, 204);
			this.cbDAllergien.Name = "cbDAllergien";
			this.cbDAllergien.Size = new System.Drawing.Size(15, 14);
			this.cbDAllergien.TabIndex = 35;
			this.cbDAllergien.UseVisualStyleBackColor = true;
			this.cbDAllergien.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWAllergien
			// 
			this.cbWAllergien.AccessibleName = "37";
			this.cbWAllergien.AutoSize = true;
			this.cbWAllergien.Location = new System.Drawing.Point(229, 204);
			this.cbWAllergien.Name = "cbWAllergien";
			this.cbWAllergien.Size = new System.Drawing.Size(15, 14);
			this.cbWAllergien.TabIndex = 34;
			this.cbWAllergien.UseVisualStyleBackColor = true;
			this.cbWAllergien.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRAllergien
			// 
			this.cbRAllergien.AccessibleName = "36";
			this.cbRAllergien.AutoSize = true;
			this.cbRAllergien.Location = new System.Drawing.Point(126, 204);
			this.cbRAllergien.Name = "cbRAllergien";
			this.cbRAllergien.Size = new System.Drawing.Size(15, 14);
			this.cbRAllergien.TabIndex = 33;
			this.cbRAllergien.UseVisualStyleBackColor = true;
			this.cbRAllergien.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(510, 149);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(43, 13);
			this.label24.TabIndex = 95;
			this.label24.Text = "Patient:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbWBenutzer
			// 
			this.cbWBenutzer.AccessibleName = "69";
			this.cbWBenutzer.AutoSize = true;
			this.cbWBenutzer.Location = new System.Drawing.Point(623, 148);
			this.cbWBenutzer.Name = "cbWBenutzer";
			this.cbWBenutzer.Size = new System.Drawing.Size(15, 14);
			this.cbWBenutzer.TabIndex = 120;
			this.cbWBenutzer.UseVisualStyleBackColor = true;
			this.cbWBenutzer.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRBenutzer
			// 
			this.cbRBenutzer.AccessibleName = "68";
			this.cbRBenutzer.AutoSize = true;
			this.cbRBenutzer.Location = new System.Drawing.Point(571, 148);
			this.cbRBenutzer.Name = "cbRBenutzer";
			this.cbRBenutzer.Size = new System.Drawing.Size(15, 14);
			this.cbRBenutzer.TabIndex = 119;
			this.cbRBenutzer.UseVisualStyleBackColor = true;
			this.cbRBenutzer.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// bHilfe
			// 
			this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
			this.bHilfe.Location = new System.Drawing.Point(539, 197);
			this.bHilfe.Name = "bHilfe";
			this.bHilfe.Size = new System.Drawing.Size(115, 29);
			this.bHilfe.TabIndex = 121;
			this.bHilfe.Text = "Hilfe";
			this.bHilfe.UseVisualStyleBackColor = true;
			this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
			// 
			// cbAOperationen
			// 
			this.cbAOperationen.AccessibleName = "50";
			this.cbAOperationen.AutoSize = true;
			this.cbAOperationen.Location = new System.Drawing.Point(293, 246);
			this.cbAOperationen.Name = "cbAOperationen";
			this.cbAOperationen.Size = new System.Drawing.Size(15, 14);
			this.cbAOperationen.TabIndex = 48;
			this.cbAOperationen.UseVisualStyleBackColor = true;
			this.cbAOperationen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAImpfungen
			// 
			this.cbAImpfungen.AccessibleName = "46";
			this.cbAImpfungen.AutoSize = true;
			this.cbAImpfungen.Location = new System.Drawing.Point(293, 232);
			this.cbAImpfungen.Name = "cbAImpfungen";
			this.cbAImpfungen.Size = new System.Drawing.Size(15, 14);
			this.cbAImpfungen.TabIndex = 44;
			this.cbAImpfungen.UseVisualStyleBackColor = true;
			this.cbAImpfungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbARisikofaktoren
			// 
			this.cbARisikofaktoren.AccessibleName = "42";
			this.cbARisikofaktoren.AutoSize = true;
			this.cbARisikofaktoren.Location = new System.Drawing.Point(293, 218);
			this.cbARisikofaktoren.Name = "cbARisikofaktoren";
			this.cbARisikofaktoren.Size = new System.Drawing.Size(15, 14);
			this.cbARisikofaktoren.TabIndex = 40;
			this.cbARisikofaktoren.UseVisualStyleBackColor = true;
			this.cbARisikofaktoren.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAAllergien
			// 
			this.cbAAllergien.AccessibleName = "38";
			this.cbAAllergien.AutoSize = true;
			this.cbAAllergien.Location = new System.Drawing.Point(293, 204);
			this.cbAAllergien.Name = "cbAAllergien";
			this.cbAAllergien.Size = new System.Drawing.Size(15, 14);
			this.cbAAllergien.TabIndex = 36;
			this.cbAAllergien.UseVisualStyleBackColor = true;
			this.cbAAllergien.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbADiagnosen
			// 
			this.cbADiagnosen.AccessibleName = "34";
			this.cbADiagnosen.AutoSize = true;
			this.cbADiagnosen.Location = new System.Drawing.Point(293, 190);
			this.cbADiagnosen.Name = "cbADiagnosen";
			this.cbADiagnosen.Size = new System.Drawing.Size(15, 14);
			this.cbADiagnosen.TabIndex = 32;
			this.cbADiagnosen.UseVisualStyleBackColor = true;
			this.cbADiagnosen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAMedikamente
			// 
			this.cbAMedikamente.AccessibleName = "30";
			this.cbAMedikamente.AutoSize = true;
			this.cbAMedikamente.Location = new System.Drawing.Point(293, 176);
			this.cbAMedikamente.Name = "cbAMedikamente";
			this.cbAMedikamente.Size = new System.Drawing.Size(15, 14);
			this.cbAMedikamente.TabIndex = 28;
			this.cbAMedikamente.UseVisualStyleBackColor = true;
			this.cbAMedikamente.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAZahnstatus
			// 
			this.cbAZahnstatus.AccessibleName = "26";
			this.cbAZahnstatus.AutoSize = true;
			this.cbAZahnstatus.Location = new System.Drawing.Point(293, 162);
			this.cbAZahnstatus.Name = "cbAZahnstatus";
			this.cbAZahnstatus.Size = new System.Drawing.Size(15, 14);
			this.cbAZahnstatus.TabIndex = 24;
			this.cbAZahnstatus.UseVisualStyleBackColor = true;
			this.cbAZahnstatus.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbARoeBilder
			// 
			this.cbARoeBilder.AccessibleName = "22";
			this.cbARoeBilder.AutoSize = true;
			this.cbARoeBilder.Location = new System.Drawing.Point(293, 148);
			this.cbARoeBilder.Name = "cbARoeBilder";
			this.cbARoeBilder.Size = new System.Drawing.Size(15, 14);
			this.cbARoeBilder.TabIndex = 20;
			this.cbARoeBilder.UseVisualStyleBackColor = true;
			this.cbARoeBilder.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAUntersuchungen
			// 
			this.cbAUntersuchungen.AccessibleName = "18";
			this.cbAUntersuchungen.AutoSize = true;
			this.cbAUntersuchungen.Location = new System.Drawing.Point(293, 134);
			this.cbAUntersuchungen.Name = "cbAUntersuchungen";
			this.cbAUntersuchungen.Size = new System.Drawing.Size(15, 14);
			this.cbAUntersuchungen.TabIndex = 16;
			this.cbAUntersuchungen.UseVisualStyleBackColor = true;
			this.cbAUntersuchungen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbABefunde
			// 
			this.cbABefunde.AccessibleName = "14";
			this.cbABefunde.AutoSize = true;
			this.cbABefunde.Location = new System.Drawing.Point(293, 120);
			this.cbABefunde.Name = "cbABefunde";
			this.cbABefunde.Size = new System.Drawing.Size(15, 14);
			this.cbABefunde.TabIndex = 12;
			this.cbABefunde.UseVisualStyleBackColor = true;
			this.cbABefunde.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAUW
			// 
			this.cbAUW.AccessibleName = "6";
			this.cbAUW.AutoSize = true;
			this.cbAUW.Location = new System.Drawing.Point(293, 92);
			this.cbAUW.Name = "cbAUW";
			this.cbAUW.Size = new System.Drawing.Size(15, 14);
			this.cbAUW.TabIndex = 8;
			this.cbAUW.UseVisualStyleBackColor = true;
			this.cbAUW.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbARp
			// 
			this.cbARp.AccessibleName = "2";
			this.cbARp.AutoSize = true;
			this.cbARp.BackColor = System.Drawing.Color.Aquamarine;
			this.cbARp.Location = new System.Drawing.Point(293, 78);
			this.cbARp.Name = "cbARp";
			this.cbARp.Size = new System.Drawing.Size(15, 14);
			this.cbARp.TabIndex = 4;
			this.cbARp.UseVisualStyleBackColor = false;
			this.cbARp.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(270, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(61, 13);
			this.label4.TabIndex = 97;
			this.label4.Text = "Hinzufügen";
			// 
			// cbAAU
			// 
			this.cbAAU.AccessibleName = "10";
			this.cbAAU.AutoSize = true;
			this.cbAAU.Location = new System.Drawing.Point(293, 106);
			this.cbAAU.Name = "cbAAU";
			this.cbAAU.Size = new System.Drawing.Size(15, 14);
			this.cbAAU.TabIndex = 101;
			this.cbAAU.UseVisualStyleBackColor = true;
			this.cbAAU.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(3, 107);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(106, 13);
			this.label25.TabIndex = 102;
			this.label25.Text = "Arbeitsunfähigkeiten:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDAU
			// 
			this.cbDAU.AccessibleName = "11";
			this.cbDAU.AutoSize = true;
			this.cbDAU.Location = new System.Drawing.Point(354, 106);
			this.cbDAU.Name = "cbDAU";
			this.cbDAU.Size = new System.Drawing.Size(15, 14);
			this.cbDAU.TabIndex = 100;
			this.cbDAU.UseVisualStyleBackColor = true;
			this.cbDAU.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWAU
			// 
			this.cbWAU.AccessibleName = "9";
			this.cbWAU.AutoSize = true;
			this.cbWAU.Location = new System.Drawing.Point(229, 106);
			this.cbWAU.Name = "cbWAU";
			this.cbWAU.Size = new System.Drawing.Size(15, 14);
			this.cbWAU.TabIndex = 99;
			this.cbWAU.UseVisualStyleBackColor = true;
			this.cbWAU.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRAU
			// 
			this.cbRAU.AccessibleName = "8";
			this.cbRAU.AutoSize = true;
			this.cbRAU.Location = new System.Drawing.Point(126, 106);
			this.cbRAU.Name = "cbRAU";
			this.cbRAU.Size = new System.Drawing.Size(15, 14);
			this.cbRAU.TabIndex = 98;
			this.cbRAU.UseVisualStyleBackColor = true;
			this.cbRAU.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbAVorsorgen
			// 
			this.cbAVorsorgen.AccessibleName = "54";
			this.cbAVorsorgen.AutoSize = true;
			this.cbAVorsorgen.Location = new System.Drawing.Point(293, 260);
			this.cbAVorsorgen.Name = "cbAVorsorgen";
			this.cbAVorsorgen.Size = new System.Drawing.Size(15, 14);
			this.cbAVorsorgen.TabIndex = 106;
			this.cbAVorsorgen.UseVisualStyleBackColor = true;
			this.cbAVorsorgen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(51, 261);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(58, 13);
			this.label26.TabIndex = 107;
			this.label26.Text = "Vorsorgen:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDVorsorgen
			// 
			this.cbDVorsorgen.AccessibleName = "55";
			this.cbDVorsorgen.AutoSize = true;
			this.cbDVorsorgen.Location = new System.Drawing.Point(354, 260);
			this.cbDVorsorgen.Name = "cbDVorsorgen";
			this.cbDVorsorgen.Size = new System.Drawing.Size(15, 14);
			this.cbDVorsorgen.TabIndex = 105;
			this.cbDVorsorgen.UseVisualStyleBackColor = true;
			this.cbDVorsorgen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWVorsorgen
			// 
			this.cbWVorsorgen.AccessibleName = "53";
			this.cbWVorsorgen.AutoSize = true;
			this.cbWVorsorgen.Location = new System.Drawing.Point(229, 260);
			this.cbWVorsorgen.Name = "cbWVorsorgen";
			this.cbWVorsorgen.Size = new System.Drawing.Size(15, 14);
			this.cbWVorsorgen.TabIndex = 104;
			this.cbWVorsorgen.UseVisualStyleBackColor = true;
			this.cbWVorsorgen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRVorsorgen
			// 
			this.cbRVorsorgen.AccessibleName = "52";
			this.cbRVorsorgen.AutoSize = true;
            this.cbRVorsorgen.Location = new System.Drawing.Point(126, 260);
			this.cbRVorsorgen.Name = "cbRVorsorgen";
			this.cbRVorsorgen.Size = new System.Drawing.Size(15, 14);
			this.cbRVorsorgen.TabIndex = 103;
			this.cbRVorsorgen.UseVisualStyleBackColor = true;
			this.cbRVorsorgen.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// bAbbrechen
			// 
			this.bAbbrechen.AutoSize = true;
			this.bAbbrechen.Enabled = false;
			this.bAbbrechen.Location = new System.Drawing.Point(539, 232);
			this.bAbbrechen.Name = "bAbbrechen";
			this.bAbbrechen.Size = new System.Drawing.Size(115, 29);
			this.bAbbrechen.TabIndex = 122;
			this.bAbbrechen.Text = "Abbrechen";
			this.bAbbrechen.UseVisualStyleBackColor = true;
			this.bAbbrechen.Click += new System.EventHandler(this.bAbbrechen_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(212, 49);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(72, 13);
			this.label27.TabIndex = 109;
			this.label27.Text = "Eigene Daten";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(115, 49);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(74, 13);
			this.label28.TabIndex = 110;
			this.label28.Text = "Fremde Daten";
			// 
			// cbAMesswerte
			// 
			this.cbAMesswerte.AccessibleName = "58";
			this.cbAMesswerte.AutoSize = true;
			this.cbAMesswerte.Location = new System.Drawing.Point(293, 282);
			this.cbAMesswerte.Name = "cbAMesswerte";
			this.cbAMesswerte.Size = new System.Drawing.Size(15, 14);
			this.cbAMesswerte.TabIndex = 109;
			this.cbAMesswerte.UseVisualStyleBackColor = true;
			this.cbAMesswerte.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(48, 283);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(61, 13);
			this.label29.TabIndex = 115;
			this.label29.Text = "Messwerte:";
			this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cbDMesswerte
			// 
			this.cbDMesswerte.AccessibleName = "59";
			this.cbDMesswerte.AutoSize = true;
			this.cbDMesswerte.Location = new System.Drawing.Point(354, 282);
			this.cbDMesswerte.Name = "cbDMesswerte";
			this.cbDMesswerte.Size = new System.Drawing.Size(15, 14);
			this.cbDMesswerte.TabIndex = 110;
			this.cbDMesswerte.UseVisualStyleBackColor = true;
			this.cbDMesswerte.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbWMesswerte
			// 
			this.cbWMesswerte.AccessibleName = "57";
			this.cbWMesswerte.AutoSize = true;
			this.cbWMesswerte.Location = new System.Drawing.Point(229, 282);
			this.cbWMesswerte.Name = "cbWMesswerte";
			this.cbWMesswerte.Size = new System.Drawing.Size(15, 14);
			this.cbWMesswerte.TabIndex = 108;
			this.cbWMesswerte.UseVisualStyleBackColor = true;
			this.cbWMesswerte.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// cbRMesswerte
			// 
			this.cbRMesswerte.AccessibleName = "56";
			this.cbRMesswerte.AutoSize = true;
			this.cbRMesswerte.Location = new System.Drawing.Point(126, 282);
			this.cbRMesswerte.Name = "cbRMesswerte";
			this.cbRMesswerte.Size = new System.Drawing.Size(15, 14);
			this.cbRMesswerte.TabIndex = 107;
			this.cbRMesswerte.UseVisualStyleBackColor = true;
			this.cbRMesswerte.CheckedChanged += new System.EventHandler(this.cbBenutzer_CheckedChanged);
			// 
			// BRechte
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Aquamarine;
			this.ClientSize = new System.Drawing.Size(670, 303);
			this.ControlBox = false;
			this.Controls.Add(this.cbAMesswerte);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.cbDMesswerte);
			this.Controls.Add(this.cbWMesswerte);
			this.Controls.Add(this.cbRMesswerte);
			this.Controls.Add(this.label28);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.bAbbrechen);
			this.Controls.Add(this.cbAVorsorgen);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.cbDVorsorgen);
			this.Controls.Add(this.cbWVorsorgen);
			this.Controls.Add(this.cbRVorsorgen);
			this.Controls.Add(this.cbAAU);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.cbDAU);
			this.Controls.Add(this.cbWAU);
			this.Controls.Add(this.cbRAU);
			this.Controls.Add(this.cbAOperationen);
			this.Controls.Add(this.cbAImpfungen);
			this.Controls.Add(this.cbARisikofaktoren);
			this.Controls.Add(this.cbAAllergien);
			this.Controls.Add(this.cbADiagnosen);
			this.Controls.Add(this.cbAMedikamente);
			this.Controls.Add(this.cbAZahnstatus);
			this.Controls.Add(this.cbARoeBilder);
			this.Controls.Add(this.cbAUntersuchungen);
			this.Controls.Add(this.cbABefunde);
			this.Controls.Add(this.cbAUW);
			this.Controls.Add(this.cbARp);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.bHilfe);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.cbWBenutzer);
			this.Controls.Add(this.cbRBenutzer);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.cbDOperationen);
			this.Controls.Add(this.cbWOperationen);
			this.Controls.Add(this.cbROperationen);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.cbDImpfungen);
			this.Controls.Add(this.cbWImpfungen);
			this.Controls.Add(this.cbRImpfungen);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.cbDRisikofaktoren);
			this.Controls.Add(this.cbWRisikofaktoren);
			this.Controls.Add(this.cbRRisikofaktoren);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.cbDAllergien);
			this.Controls.Add(this.cbWAllergien);
			this.Controls.Add(this.cbRAllergien);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.cbDDiagnosen);
			this.Controls.Add(this.cbWDiagnosen);
			this.Controls.Add(this.cbRDiagnosen);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.cbDMedikamente);
			this.Controls.Add(this.cbWMedikamente);
			this.Controls.Add(this.cbRMedikamente);
			this.Controls.Add(this.label18);
			this.Controls.Add(this.cbDZahnstatus);
			this.Controls.Add(this.cbWZahnstatus);
			this.Controls.Add(this.cbRZahnstatus);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.cbDRoeBilder);
			this.Controls.Add(this.cbWRoeBilder);
			this.Controls.Add(this.cbRRoeBilder);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.cbDUntersuchungen);
			this.Controls.Add(this.cbWUntersuchungen);
			this.Controls.Add(this.cbRUntersuchungen);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.cbDBefunde);
			this.Controls.Add(this.cbWBefunde);
			this.Controls.Add(this.cbRBefunde);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.cbDUW);
			this.Controls.Add(this.cbWUW);
			this.Controls.Add(this.cbRUW);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.cbDRp);
			this.Controls.Add(this.cbWRp);
			this.Controls.Add(this.cbRRp);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.cbWVerfuegung);
			this.Controls.Add(this.cbRVerfuegung);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.cbWTestament);
			this.Controls.Add(this.cbRTestament);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cbWOrganspende);
			this.Controls.Add(this.cbROrganspende);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cbWNotfall);
			this.Controls.Add(this.cbRNotfall);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lFach);
			this.Controls.Add(this.lArzt);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "BRechte";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PRAXISstick: Benutzerrechte";
			this.Load += new System.EventHandler(this.Rechte_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BRechte_KeyUp);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

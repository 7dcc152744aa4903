/*
 * Shows a patient's data, which is kept in encoded XML files on a stick, and puts the medical
 * sections behind a password. Before a data file is read it is decoded into a user working folder,
 * and its name is added to one of two static tables. Names in htAendern are encoded back when the
 * form closes; names in htLoeschen only have their decoded copy deleted then. On load only the
 * public patient fields and the settings flags are shown. A correct password unlocks the insurance
 * fields, the doctor buttons and address editing, and each address edit is written straight into
 * the decoded Patient.xml. On closing, the form checks that the stick's CID file still matches the
 * card id, then saves or discards the session's files.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace PRAXIS_Stick
{
/// <summary>
/// Main window. The designer turns off the control box and makes bOK the AcceptButton, so the user
/// closes it with OK or Enter, and that close raises PRAXISstick_FormClosing.
/// </summary>
public class PRAXISstick : Form
{
	/// <summary>
	/// File names, relative to CheckData.GetUserPath(), whose decoded copies are encoded back on
	/// close if the CID check passes and deleted if it fails. The Hashtable serves as a set, so
	/// every Add is wrapped in an empty try/catch that swallows the exception a duplicate key
	/// raises.
	/// </summary>
	public static Hashtable htAendern = null;
	/// <summary>
	/// File names whose decoded copies are deleted on close whatever the CID check gives. A name is
	/// added after each DateiDekodieren call whose copy is only needed for reading.
	/// </summary>
	public static Hashtable htLoeschen = null;
	/// <summary>
	/// Read by bBackup_Click after the Kennung dialog closes. A value shorter than 4 characters
	/// stops the backup setup before anything is created.
	/// </summary>
	public static string sKennung = "";
	
	/// <summary>
	/// Exposed through the public dirty property. bMesswerte_Click clears it before the Messwerte
	/// dialog and reads it afterwards to decide between encoding Messwerte.xml and deleting it.
	/// </summary>
	bool Dirty = false;
	/// <summary>
	/// Card id taken from CheckData.card_id in PRAXISstick_Load and passed to several dialogs. The
	/// address handlers write only while it still equals CheckData.card_id.
	/// </summary>
	string CID = "";
	public string cid {
		get { return CID; }
		set { CID = value; }
	}
	
	public bool dirty {
		get { return Dirty; }
		set { Dirty = value; }
	}
	
	/// <summary>
	/// Wrong password attempts since the last correct one; the lockout lasts 1 &lt;&lt; versuche
	/// seconds. It is static, so the value is shared by all instances.
	/// </summary>
	public static int versuche = 0;
	/// <summary>
	/// Baselines for the four address boxes, holding the text loaded from Patient.xml. The
	/// Validated handlers compare against them so an unchanged box writes nothing. tel is set in
	/// Load; the other three are set only after a correct password.
	/// </summary>
	string str = "";
	string plz = "";
	string ort = "";
	string tel = "";

	IContainer components;
	Label lbLTitel;
	Label label1;
	GroupBox gbPatient;
	Label lbLStrasse;
	Label lbLTelefon;
	Label lbLOrt;
	GroupBox gbKasse;
	Label lbLVersNr;
	Label lbLStatus;
	Label lbLVKNR;
	Label lbLKasse;
	Label lbLGueltig;
	Label lbLIK;
	TextBox tbPasswort;
	Button bNotfall;
	Button bPasswort;
	Label lbTitel;
	Label lbKasse;
	Label lbVersicherungNr;
	Label lbVKNR;
	Label lbIK;
	Label lbStatus;
	Label lbGueltig;
	Label lbStatusZusatz;
	Button bEinstellungen;
	GroupBox gbArztDaten;
	Button bBefund;
	Button bUeberweisung;
	Button bRezept;
	GroupBox gbPatientenDaten;
	Button bImpfung;
	Button bOrganspendeausweis;
	Button bAllergie;
	Button bOK;
	Button bMedikament;
	Button bZahnstatus;
	Button bRoeBilder;
	Button bRisikofaktor;
	Button bDiagnose;
	ErrorProvider errorProvider1;
	ToolTip toolTip1;
	Label lbVorname;
	Label lbLVorname;
	Label lbZusatz;
	Label lbLZusatz;
	Label lbGeschlecht;
	Label lbGeboren;
	Label lbLGeschlecht;
	Label lbLGeboren;
	Label lbName;
	Label lbLName;
	Label lbLPLZ;
	Label lbLand;
	Label lbLLand;
	TextBox tbStrasse;
	TextBox tbPLZ;
	TextBox tbTelefon;
	TextBox tbOrt;
	Button bHilfe;
	Button bBenutzerrechte;
	Button bPatientenverfuegung;
	Button bUntersuchung;
	Button bOperation;
	Button bTestament;
	Label l7;
	Label label6;
	Label l6;
	Label label3;
	Label l9;
	Label label10;
	Label l8;
	Label label8;
	Button bInfo;
	PictureBox pbBild;
	Button bAU;
	Button bVorsorge;
	Label lPrivatpatient;
	Button bBackup;
	Button bMesswerte;
	Label label4;
	Label lbZeit;
	
	public PRAXISstick()
	{
		InitializeComponent();
		// Runs after InitializeComponent, once every control exists.
		Tools.Resize(this);
		toolTip1.SetToolTip(this.tbPasswort, "Passwort für die Anzeige der Daten eintragen");
		// Each new form replaces both static tables with empty ones, which drops any names
		// recorded by an earlier instance.
		htAendern = new Hashtable();
		htLoeschen = new Hashtable();
	}

	/// <summary>
	/// Saves or discards the session's files. The CID check decides which, and decoded read-only
	/// copies are removed either way.
	/// </summary>
	void PRAXISstick_FormClosing(object sender, FormClosingEventArgs e)
	{
		bool ok = false;
		// Loops only while reading the CID file throws: Retry reads again and Cancel leaves ok
		// false. A file that reads without error but holds a different id breaks out at once with
		// ok false and shows no prompt.
		do
		{
			try	{
				ok = File.ReadAllText(CheckData.GetPath() + "CID") == CheckData.card_id;
				if (!ok)break;
			}
			catch {
				if(MessageBox.Show("Daten können nicht gespeichert werden", "Falscher Stick", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
					break;
			}
		}while(!ok);
		// With the matching stick, every changed file is encoded back. Otherwise the decoded
		// copies of changed files are deleted, so this session's edits are not written.
		if(ok)
		{
			foreach(string s in htAendern.Keys)
				CheckData.DateiKodieren(s, "");	// save
		}
		else
		{
			foreach(string s in htAendern.Keys)
				if(File.Exists(CheckData.GetUserPath() + s))File.Delete(CheckData.GetUserPath() + s);	// delete
		}
		// Runs whatever the check gave, so decoded copies that were only read are deleted when the
		// form closes.
		foreach(string s in htLoeschen.Keys)
		{
			if(File.Exists(CheckData.GetUserPath() + s))File.Delete(CheckData.GetUserPath() + s);	// delete				
		}
	}

	void PRAXISstick_KeyUp(object sender, KeyEventArgs e)
	{
		// KeyPreview is true in InitializeComponent, so F1 reaches this handler even while a child
		// control has focus. Setting Handled stops further processing of the key.
		if(e.KeyCode == Keys.F1)
		{
			this.bHilfe_Click(sender, e);	// Hilfe aufrufen
			e.Handled = true;
		}
	}

	void PRAXISstick_Load(object sender, EventArgs e)
	{
		this.Text = "PRAXISstick © 2011-" + DateTime.Now.Year.ToString() + " Dipl.-Ing. Mag. Karl Muster";
		string path = "";
		// If the CID file is missing from the stick path, the process ends before anything is
		// decoded.
		if(!File.Exists(CheckData.GetPath() + "CID"))
		{
			MessageBox.Show("Patientendaten nicht vorhanden", "Stick-Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			Environment.Exit(0);
		}
		// Stored once here. The address handlers later compare it with CheckData.card_id again
		// before writing.
		cid = CheckData.card_id;
		// land abhängige IK-Einstellungen
		switch(Program.Land)
		{
			// AT renames the status label to a category label and shows it. DE shows both the IK
			// and status labels. Any other country keeps both hidden, as the designer set them.
			case "AT":
				lbLStatus.Text = "Katg.:";
				lbLStatus.Visible = true;
				break;
			case "DE":
				lbLIK.Visible = lbLStatus.Visible = true;
				break;
			default:break;
		}
		
		// Patientendaten anzeigen
		path = "Patient.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Patientendaten nicht vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			Environment.Exit(0);
		}
		// Daten der Patienten auf Diskstick holen
		try {
			XmlDocument doc = new XmlDocument();
			// Decodes into the user path and queues the copy for deletion. The reads below load
			// that decoded copy, not the file on the stick.
			CheckData.DateiDekodieren(path, "");	// decode
			try{htLoeschen.Add(path, null);}
			catch { }
			doc.Load(CheckData.GetUserPath() + path);
			XmlNode node, root = doc.DocumentElement;
			// Vorname
			try	{
				// Only the fields visible without a password are read here. A missing element
				// makes SelectSingleNode return null, the InnerText access throws, and the catch
				// blanks the label.
				node = root.SelectSingleNode("Vorname");
				lbVorname.Text = node.InnerText;
			}
			catch { lbVorname.Text = ""; }
			// Zusatz
			try	{
				node = root.SelectSingleNode("Zusatz");
				lbZusatz.Text = node.InnerText;
			}
			catch { lbZusatz.Text = ""; }
			// Name
			try	{
				node = root.SelectSingleNode("Name");
				lbName.Text = node.InnerText;
			}
			catch { lbName.Text = ""; }
			// Telefon
			try	{
				node = root.SelectSingleNode("Telefon");
				// tel is filled here rather than in tbPasswort_Validated, so the phone baseline
				// exists before any unlock.
				tbTelefon.Text = tel = node.InnerText;
			}
			catch { tbTelefon.Text = tel = ""; }
			// Land
			try	{
				node = root.SelectSingleNode("Land");
				lbLand.Text = node.InnerText;
			}
			catch { lbLand.Text = ""; }
			
			// Einstellungen anzeigen
			path = "Einstellungen.xml";
			// The settings file is not checked for existence. If doc.Load fails, the outer catch
			// shows the message and ends the process.
			CheckData.DateiDekodieren(path, "");	// decode
			try{htLoeschen.Add(path, null);}
			catch { }
			doc.Load(CheckData.GetUserPath() + path);
			root = doc.DocumentElement;
			// Notfall
			try	{
				node = root.SelectSingleNode("Notfall");
				// A button is enabled only when its element's text is exactly "1". Any other text,
				// or a missing element, leaves it disabled.
				bNotfall.Enabled = node.InnerText == "1";
			}
			catch { bNotfall.Enabled = false; }
			// Organspendeausweis
			try	{
				node = root.SelectSingleNode("Organspendeausweis");
				bOrganspendeausweis.Enabled = node.InnerText == "1";
			}
			catch { bOrganspendeausweis.Enabled = false; }
			// Patientenverfügung
			try	{
				node = root.SelectSingleNode("Patientenverfuegung");
				bPatientenverfuegung.Enabled = node.InnerText == "1";
			}
			catch { bPatientenverfuegung.Enabled = false; }
			// Testament
			try	{
				node = root.SelectSingleNode("Testament");
				bTestament.Enabled = node.InnerText == "1";
			}
			catch { bTestament.Enabled = false; }
		}
		catch (Exception ex)
		{
			// Any failure outside the per-field catches, such as a document that cannot be parsed,
			// ends the program after the message.
			MessageBox.Show(ex.Message);
			Environment.Exit(0);
		}
	}

	/// <summary>
	/// Designer layout. The doctor group and the password-change, settings, user-rights, backup and
	/// measurement buttons start disabled, and the address boxes start read-only;
	/// tbPasswort_Validated changes these states.
	/// </summary>
	void InitializeComponent()
	{
		this.lbLTitel = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.gbPatient = new System.Windows.Forms.GroupBox();
		this.tbTelefon = new System.Windows.Forms.TextBox();
		this.tbOrt = new System.Windows.Forms.TextBox();
		this.tbPLZ = new System.Windows.Forms.TextBox();
		this.tbStrasse = new System.Windows.Forms.TextBox();
		this.lbLPLZ = new System.Windows.Forms.Label();
		this.lbLand = new System.Windows.Forms.Label();
		this.lbGeschlecht = new System.Windows.Forms.Label();
		this.lbLLand = new System.Windows.Forms.Label();
		this.lbGeboren = new System.Windows.Forms.Label();
		this.lbLGeschlecht = new System.Windows.Forms.Label();
		this.lbLGeboren = new System.Windows.Forms.Label();
		this.lbName = new System.Windows.Forms.Label();
		this.lbLName = new System.Windows.Forms.Label();
		this.lbZusatz = new System.Windows.Forms.Label();
		this.lbLZusatz = new System.Windows.Forms.Label();
		this.lbVorname = new System.Windows.Forms.Label();
		this.lbLVorname = new System.Windows.Forms.Label();
		this.lbTitel = new System.Windows.Forms.Label();
		this.lbLTelefon = new System.Windows.Forms.Label();
		this.lbLOrt = new System.Windows.Forms.Label();
		this.lbLStrasse = new System.Windows.Forms.Label();
		this.gbKasse = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.lPrivatpatient = new System.Windows.Forms.Label();
		this.l9 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.l8 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.l7 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.l6 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.lbStatusZusatz = new System.Windows.Forms.Label();
		this.lbGueltig = new System.Windows.Forms.Label();
		this.lbStatus = new System.Windows.Forms.Label();
		this.lbIK = new System.Windows.Forms.Label();
		this.lbVKNR = new System.Windows.Forms.Label();
		this.lbVersicherungNr = new System.Windows.Forms.Label();
		this.lbKasse = new System.Windows.Forms.Label();
		this.lbLGueltig = new System.Windows.Forms.Label();
		this.lbLIK = new System.Windows.Forms.Label();
		this.lbLVersNr = new System.Windows.Forms.Label();
		this.lbLStatus = new System.Windows.Forms.Label();
		this.lbLVKNR = new System.Windows.Forms.Label();
		this.lbLKasse = new System.Windows.Forms.Label();
		this.tbPasswort = new System.Windows.Forms.TextBox();
		this.bNotfall = new System.Windows.Forms.Button();
		this.bPasswort = new System.Windows.Forms.Button();
		this.bEinstellungen = new System.Windows.Forms.Button();
		this.gbArztDaten = new System.Windows.Forms.GroupBox();
		this.bVorsorge = new System.Windows.Forms.Button();
		this.bAU = new System.Windows.Forms.Button();
		this.bUntersuchung = new System.Windows.Forms.Button();
		this.bOperation = new System.Windows.Forms.Button();
		this.bDiagnose = new System.Windows.Forms.Button();
		this.bMedikament = new System.Windows.Forms.Button();
		this.bZahnstatus = new System.Windows.Forms.Button();
		this.bRoeBilder = new System.Windows.Forms.Button();
		this.bRisikofaktor = new System.Windows.Forms.Button();
		this.bImpfung = new System.Windows.Forms.Button();
		this.bAllergie = new System.Windows.Forms.Button();
		this.bBefund = new System.Windows.Forms.Button();
		this.bUeberweisung = new System.Windows.Forms.Button();
		this.bRezept = new System.Windows.Forms.Button();
		this.gbPatientenDaten = new System.Windows.Forms.GroupBox();
		this.bMesswerte = new System.Windows.Forms.Button();
		this.bTestament = new System.Windows.Forms.Button();
		this.bPatientenverfuegung = new System.Windows.Forms.Button();
		this.bOrganspendeausweis = new System.Windows.Forms.Button();
		this.bOK = new System.Windows.Forms.Button();
		this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
		this.toolTip1 = new System.Windows.Forms.ToolTip();
		this.bHilfe = new System.Windows.Forms.Button();
		this.bBenutzerrechte = new System.Windows.Forms.Button();
		this.bInfo = new System.Windows.Forms.Button();
		this.pbBild = new System.Windows.Forms.PictureBox();
		this.bBackup = new System.Windows.Forms.Button();
		this.lbZeit = new System.Windows.Forms.Label();
		this.gbPatient.SuspendLayout();
		this.gbKasse.SuspendLayout();
		this.gbArztDaten.SuspendLayout();
		this.gbPatientenDaten.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBild)).BeginInit();
		this.SuspendLayout();
		// 
		// lbLTitel
		// 
		this.lbLTitel.BackColor = System.Drawing.Color.Transparent;
		this.lbLTitel.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLTitel.Location = new System.Drawing.Point(6, 16);
		this.lbLTitel.Name = "lbLTitel";
		this.lbLTitel.Size = new System.Drawing.Size(55, 18);
		this.lbLTitel.TabIndex = 1;
		this.lbLTitel.Text = "Titel:";
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.ForeColor = System.Drawing.Color.Blue;
		this.label1.Location = new System.Drawing.Point(606, 9);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(56, 13);
		this.label1.TabIndex = 3;
		this.label1.Text = "Passwort :";
		// 
		// gbPatient
		// 
		this.gbPatient.Controls.Add(this.tbTelefon);
		this.gbPatient.Controls.Add(this.tbOrt);
		this.gbPatient.Controls.Add(this.tbPLZ);
		this.gbPatient.Controls.Add(this.tbStrasse);
		this.gbPatient.Controls.Add(this.lbLPLZ);
		this.gbPatient.Controls.Add(this.lbLand);
		this.gbPatient.Controls.Add(this.lbGeschlecht);
		this.gbPatient.Controls.Add(this.lbLLand);
		this.gbPatient.Controls.Add(this.lbGeboren);
		this.gbPatient.Controls.Add(this.lbLGeschlecht);
		this.gbPatient.Controls.Add(this.lbLGeboren);
		this.gbPatient.Controls.Add(this.lbName);
		this.gbPatient.Controls.Add(this.lbLName);
		this.gbPatient.Controls.Add(this.lbZusatz);
		this.gbPatient.Controls.Add(this.lbLZusatz);
		this.gbPatient.Controls.Add(this.lbVorname);
		this.gbPatient.Controls.Add(this.lbLVorname);
		this.gbPatient.Controls.Add(this.lbTitel);
		this.gbPatient.Controls.Add(this.lbLTelefon);
		this.gbPatient.Controls.Add(this.lbLOrt);
		this.gbPatient.Controls.Add(this.lbLStrasse);
		this.gbPatient.Controls.Add(this.lbLTitel);
		this.gbPatient.Location = new System.Drawing.Point(6, 7);
		this.gbPatient.Name = "gbPatient";
		this.gbPatient.Size = new System.Drawing.Size(294, 213);
		this.gbPatient.TabIndex = 9;
		this.gbPatient.TabStop = false;
		this.gbPatient.Text = "Patient";
		// 
		// tbTelefon
		// 
		this.tbTelefon.BackColor = System.Drawing.Color.Aquamarine;
		this.tbTelefon.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbTelefon.ForeColor = System.Drawing.Color.MediumBlue;
		this.tbTelefon.Location = new System.Drawing.Point(68, 184);
		this.tbTelefon.Name = "tbTelefon";
		this.tbTelefon.ReadOnly = true;
		this.tbTelefon.Size = new System.Drawing.Size(212, 13);
		this.tbTelefon.TabIndex = 3;
		this.tbTelefon.TabStop = false;
		this.tbTelefon.Validated += new System.EventHandler(this.tbTelefon_Validated);
		// 
		// tbOrt
		// 
		this.tbOrt.BackColor = System.Drawing.Color.Aquamarine;
		this.tbOrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbOrt.ForeColor = System.Drawing.Color.MediumBlue;
		this.tbOrt.Location = new System.Drawing.Point(68, 163);
		this.tbOrt.Name = "tbOrt";
		this.tbOrt.ReadOnly = true;
		this.tbOrt.Size = new System.Drawing.Size(212, 13);
		this.tbOrt.TabIndex = 2;
		this.tbOrt.TabStop = false;
		this.tbOrt.Validated += new System.EventHandler(this.tbOrt_Validated);
		// 
		// tbPLZ
		// 
		this.tbPLZ.BackColor = System.Drawing.Color.Aquamarine;
		this.tbPLZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbPLZ.ForeColor = System.Drawing.Color.MediumBlue;
		this.tbPLZ.Location = new System.Drawing.Point(140, 142);
		this.tbPLZ.Name = "tbPLZ";
		this.tbPLZ.ReadOnly = true;
		this.tbPLZ.Size = new System.Drawing.Size(63, 13);
		this.tbPLZ.TabIndex = 1;
		this.tbPLZ.TabStop = false;
		this.tbPLZ.Validated += new System.EventHandler(this.tbPLZ_Validated);
		// 
		// tbStrasse
		// 
		this.tbStrasse.BackColor = System.Drawing.Color.Aquamarine;
		this.tbStrasse.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.tbStrasse.ForeColor = System.Drawing.Color.MediumBlue;
		this.tbStrasse.Location = new System.Drawing.Point(68, 121);
		this.tbStrasse.Name = "tbStrasse";
		this.tbStrasse.ReadOnly = true;
		this.tbStrasse.Size = new System.Drawing.Size(212, 13);
		this.tbStrasse.TabIndex = 0;
		this.tbStrasse.TabStop = false;
		this.tbStrasse.Validated += new System.EventHandler(this.tbStrasse_Validated);
		// 
		// lbLPLZ
		// 
		this.lbLPLZ.BackColor = System.Drawing.Color.Transparent;
		this.lbLPLZ.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLPLZ.Location = new System.Drawing.Point(103, 142);
		this.lbLPLZ.Name = "lbLPLZ";
		this.lbLPLZ.Size = new System.Drawing.Size(35, 18);
		this.lbLPLZ.TabIndex = 17;
		this.lbLPLZ.Text = "PLZ:";
		// 
		// lbLand
		// 
		this.lbLand.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbLand.Location = new System.Drawing.Point(65, 142);
		this.lbLand.Name = "lbLand";
		this.lbLand.Size = new System.Drawing.Size(34, 18);
		this.lbLand.TabIndex = 14;
		this.lbLand.Text = "DE";
		// 
		// lbGeschlecht
		// 
		this.lbGeschlecht.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbGeschlecht.Location = new System.Drawing.Point(233, 100);
		this.lbGeschlecht.Name = "lbGeschlecht";
		this.lbGeschlecht.Size = new System.Drawing.Size(39, 18);
		this.lbGeschlecht.TabIndex = 14;
		// 
		// lbLLand
		// 
		this.lbLLand.BackColor = System.Drawing.Color.Transparent;
		this.lbLLand.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLLand.Location = new System.Drawing.Point(6, 142);
		this.lbLLand.Name = "lbLLand";
		this.lbLLand.Size = new System.Drawing.Size(37, 18);
		this.lbLLand.TabIndex = 13;
		this.lbLLand.Text = "Land:";
		// 
		// lbGeboren
		// 
		this.lbGeboren.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbGeboren.Location = new System.Drawing.Point(65, 100);
		this.lbGeboren.Name = "lbGeboren";
		this.lbGeboren.Size = new System.Drawing.Size(100, 18);
		this.lbGeboren.TabIndex = 14;
		// 
		// lbLGeschlecht
		// 
		this.lbLGeschlecht.BackColor = System.Drawing.Color.Transparent;
		this.lbLGeschlecht.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLGeschlecht.Location = new System.Drawing.Point(180, 100);
		this.lbLGeschlecht.Name = "lbLGeschlecht";
		this.lbLGeschlecht.Size = new System.Drawing.Size(48, 18);
		this.lbLGeschlecht.TabIndex = 13;
		this.lbLGeschlecht.Text = "Geschl.:";
		// 
		// lbLGeboren
		// 
		this.lbLGeboren.BackColor = System.Drawing.Color.Transparent;
		this.lbLGeboren.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLGeboren.Location = new System.Drawing.Point(6, 100);
		this.lbLGeboren.Name = "lbLGeboren";
		this.lbLGeboren.Size = new System.Drawing.Size(55, 18);
		this.lbLGeboren.TabIndex = 13;
		this.lbLGeboren.Text = "Geboren:";
		// 
		// lbName
		// 
		this.lbName.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbName.Location = new System.Drawing.Point(65, 79);
		this.lbName.Name = "lbName";
		this.lbName.Size = new System.Drawing.Size(212, 18);
		this.lbName.TabIndex = 16;
		// 
		// lbLName
		// 
		this.lbLName.BackColor = System.Drawing.Color.Transparent;
		this.lbLName.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLName.Location = new System.Drawing.Point(6, 79);
		this.lbLName.Name = "lbLName";
		this.lbLName.Size = new System.Drawing.Size(55, 18);
		this.lbLName.TabIndex = 15;
		this.lbLName.Text = "Name:";
		// 
		// lbZusatz
		// 
		this.lbZusatz.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbZusatz.Location = new System.Drawing.Point(65, 58);
		this.lbZusatz.Name = "lbZusatz";
		this.lbZusatz.Size = new System.Drawing.Size(212, 18);
		this.lbZusatz.TabIndex = 14;
		// 
		// lbLZusatz
		// 
		this.lbLZusatz.BackColor = System.Drawing.Color.Transparent;
		this.lbLZusatz.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLZusatz.Location = new System.Drawing.Point(6, 58);
		this.lbLZusatz.Name = "lbLZusatz";
		this.lbLZusatz.Size = new System.Drawing.Size(55, 18);
		this.lbLZusatz.TabIndex = 13;
		this.lbLZusatz.Text = "Zusatz:";
		// 
		// lbVorname
		// 
		this.lbVorname.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbVorname.Location = new System.Drawing.Point(65, 37);
		this.lbVorname.Name = "lbVorname";
		this.lbVorname.Size = new System.Drawing.Size(212, 18);
		this.lbVorname.TabIndex = 14;
		// 
		// lbLVorname
		// 
		this.lbLVorname.BackColor = System.Drawing.Color.Transparent;
		this.lbLVorname.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLVorname.Location = new System.Drawing.Point(6, 37);
		this.lbLVorname.Name = "lbLVorname";
		this.lbLVorname.Size = new System.Drawing.Size(55, 18);
		this.lbLVorname.TabIndex = 13;
		this.lbLVorname.Text = "Vorname:";
		// 
		// lbTitel
		// 
		this.lbTitel.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbTitel.Location = new System.Drawing.Point(65, 16);
		this.lbTitel.Name = "lbTitel";
		this.lbTitel.Size = new System.Drawing.Size(212, 18);
		this.lbTitel.TabIndex = 10;
		// 
		// lbLTelefon
		// 
		this.lbLTelefon.BackColor = System.Drawing.Color.Transparent;
		this.lbLTelefon.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLTelefon.Location = new System.Drawing.Point(6, 184);
		this.lbLTelefon.Name = "lbLTelefon";
		this.lbLTelefon.Size = new System.Drawing.Size(55, 18);
		this.lbLTelefon.TabIndex = 5;
		this.lbLTelefon.Text = "Telefon:";
		// 
		// lbLOrt
		// 
		this.lbLOrt.BackColor = System.Drawing.Color.Transparent;
		this.lbLOrt.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLOrt.Location = new System.Drawing.Point(6, 163);
		this.lbLOrt.Name = "lbLOrt";
		this.lbLOrt.Size = new System.Drawing.Size(55, 18);
		this.lbLOrt.TabIndex = 5;
		this.lbLOrt.Text = "Ort:";
		// 
		// lbLStrasse
		// 
		this.lbLStrasse.BackColor = System.Drawing.Color.Transparent;
		this.lbLStrasse.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLStrasse.Location = new System.Drawing.Point(6, 121);
		this.lbLStrasse.Name = "lbLStrasse";
		this.lbLStrasse.Size = new System.Drawing.Size(55, 18);
		this.lbLStrasse.TabIndex = 5;
		this.lbLStrasse.Text = "Str.:";
		// 
		// gbKasse
		// 
		this.gbKasse.Controls.Add(this.label4);
		this.gbKasse.Controls.Add(this.lPrivatpatient);
		this.gbKasse.Controls.Add(this.l9);
		this.gbKasse.Controls.Add(this.label10);
		this.gbKasse.Controls.Add(this.l8);
		this.gbKasse.Controls.Add(this.label8);
		this.gbKasse.Controls.Add(this.l7);
		this.gbKasse.Controls.Add(this.label6);
		this.gbKasse.Controls.Add(this.l6);
		this.gbKasse.Controls.Add(this.label3);
		this.gbKasse.Controls.Add(this.lbStatusZusatz);
		this.gbKasse.Controls.Add(this.lbGueltig);
		this.gbKasse.Controls.Add(this.lbStatus);
		this.gbKasse.Controls.Add(this.lbIK);
		this.gbKasse.Controls.Add(this.lbVKNR);
		this.gbKasse.Controls.Add(this.lbVersicherungNr);
		this.gbKasse.Controls.Add(this.lbKasse);
		this.gbKasse.Controls.Add(this.lbLGueltig);
		this.gbKasse.Controls.Add(this.lbLIK);
		this.gbKasse.Controls.Add(this.lbLVersNr);
		this.gbKasse.Controls.Add(this.lbLStatus);
		this.gbKasse.Controls.Add(this.lbLVKNR);
		this.gbKasse.Controls.Add(this.lbLKasse);
		this.gbKasse.Location = new System.Drawing.Point(306, 7);
		this.gbKasse.Name = "gbKasse";
		this.gbKasse.Size = new System.Drawing.Size(294, 213);
		this.gbKasse.TabIndex = 9;
		this.gbKasse.TabStop = false;
		this.gbKasse.Text = "Versicherung";
		// 
		// label4
		// 
		this.label4.BackColor = System.Drawing.Color.Transparent;
		this.label4.ForeColor = System.Drawing.Color.Purple;
		this.label4.Location = new System.Drawing.Point(119, 100);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(35, 13);
		this.label4.TabIndex = 27;
		this.label4.Text = "EKVK";
		// 
		// lPrivatpatient
		// 
		this.lPrivatpatient.AutoSize = true;
		this.lPrivatpatient.ForeColor = System.Drawing.Color.Crimson;
		this.lPrivatpatient.Location = new System.Drawing.Point(221, 0);
		this.lPrivatpatient.Name = "lPrivatpatient";
		this.lPrivatpatient.Size = new System.Drawing.Size(66, 13);
		this.lPrivatpatient.TabIndex = 23;
		this.lPrivatpatient.Text = "Privatpatient";
		this.lPrivatpatient.Visible = false;
		// 
		// l9
		// 
		this.l9.ForeColor = System.Drawing.Color.MediumBlue;
		this.l9.Location = new System.Drawing.Point(152, 184);
		this.l9.Name = "l9";
		this.l9.Size = new System.Drawing.Size(136, 18);
		this.l9.TabIndex = 22;
		// 
		// label10
		// 
		this.label10.BackColor = System.Drawing.Color.Transparent;
		this.label10.ForeColor = System.Drawing.Color.DarkRed;
		this.label10.Location = new System.Drawing.Point(6, 184);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(151, 18);
		this.label10.TabIndex = 21;
		this.label10.Text = "9 Ablaufdatum:";
		// 
		// l8
		// 
		this.l8.ForeColor = System.Drawing.Color.MediumBlue;
		this.l8.Location = new System.Drawing.Point(152, 163);
		this.l8.Name = "l8";
		this.l8.Size = new System.Drawing.Size(136, 18);
		this.l8.TabIndex = 20;
		// 
		// label8
		// 
		this.label8.BackColor = System.Drawing.Color.Transparent;
		this.label8.ForeColor = System.Drawing.Color.DarkRed;
		this.label8.Location = new System.Drawing.Point(6, 163);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(151, 18);
		this.label8.TabIndex = 19;
		this.label8.Text = "8 Kennnummer der Karte:";
		// 
		// l7
		// 
		this.l7.ForeColor = System.Drawing.Color.MediumBlue;
		this.l7.Location = new System.Drawing.Point(152, 142);
		this.l7.Name = "l7";
		this.l7.Size = new System.Drawing.Size(136, 18);
		this.l7.TabIndex = 18;
		// 
		// label6
		// 
		this.label6.BackColor = System.Drawing.Color.Transparent;
		this.label6.ForeColor = System.Drawing.Color.DarkRed;
		this.label6.Location = new System.Drawing.Point(6, 142);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(151, 18);
		this.label6.TabIndex = 17;
		this.label6.Text = "7 Kennnummer des Trägers:";
		// 
		// l6
		// 
		this.l6.ForeColor = System.Drawing.Color.MediumBlue;
		this.l6.Location = new System.Drawing.Point(152, 121);
		this.l6.Name = "l6";
		this.l6.Size = new System.Drawing.Size(136, 18);
		this.l6.TabIndex = 15;
		// 
		// label3
		// 
		this.label3.BackColor = System.Drawing.Color.Transparent;
		this.label3.ForeColor = System.Drawing.Color.DarkRed;
		this.label3.Location = new System.Drawing.Point(6, 121);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(151, 18);
		this.label3.TabIndex = 14;
		this.label3.Text = "6 Persönliche Kennnummer:";
		// 
		// lbStatusZusatz
		// 
		this.lbStatusZusatz.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbStatusZusatz.Location = new System.Drawing.Point(119, 59);
		this.lbStatusZusatz.Name = "lbStatusZusatz";
		this.lbStatusZusatz.Size = new System.Drawing.Size(38, 18);
		this.lbStatusZusatz.TabIndex = 11;
		// 
		// lbGueltig
		// 
		this.lbGueltig.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbGueltig.Location = new System.Drawing.Point(237, 59);
		this.lbGueltig.Name = "lbGueltig";
		this.lbGueltig.Size = new System.Drawing.Size(50, 18);
		this.lbGueltig.TabIndex = 11;
		// 
		// lbStatus
		// 
		this.lbStatus.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbStatus.Location = new System.Drawing.Point(59, 59);
		this.lbStatus.Name = "lbStatus";
		this.lbStatus.Size = new System.Drawing.Size(51, 18);
		this.lbStatus.TabIndex = 11;
		// 
		// lbIK
		// 
		this.lbIK.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbIK.Location = new System.Drawing.Point(148, 38);
		this.lbIK.Name = "lbIK";
		this.lbIK.Size = new System.Drawing.Size(123, 18);
		this.lbIK.TabIndex = 11;
		// 
		// lbVKNR
		// 
		this.lbVKNR.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbVKNR.Location = new System.Drawing.Point(59, 38);
		this.lbVKNR.Name = "lbVKNR";
		this.lbVKNR.Size = new System.Drawing.Size(51, 18);
		this.lbVKNR.TabIndex = 10;
		// 
		// lbVersicherungNr
		// 
		this.lbVersicherungNr.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbVersicherungNr.Location = new System.Drawing.Point(59, 80);
		this.lbVersicherungNr.Name = "lbVersicherungNr";
		this.lbVersicherungNr.Size = new System.Drawing.Size(229, 18);
		this.lbVersicherungNr.TabIndex = 10;
		// 
		// lbKasse
		// 
		this.lbKasse.ForeColor = System.Drawing.Color.MediumBlue;
		this.lbKasse.Location = new System.Drawing.Point(59, 16);
		this.lbKasse.Name = "lbKasse";
		this.lbKasse.Size = new System.Drawing.Size(229, 18);
		this.lbKasse.TabIndex = 10;
		// 
		// lbLGueltig
		// 
		this.lbLGueltig.BackColor = System.Drawing.Color.Transparent;
		this.lbLGueltig.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLGueltig.Location = new System.Drawing.Point(191, 59);
		this.lbLGueltig.Name = "lbLGueltig";
		this.lbLGueltig.Size = new System.Drawing.Size(42, 18);
		this.lbLGueltig.TabIndex = 7;
		this.lbLGueltig.Text = "Gültig:";
		// 
		// lbLIK
		// 
		this.lbLIK.BackColor = System.Drawing.Color.Transparent;
		this.lbLIK.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLIK.Location = new System.Drawing.Point(119, 38);
		this.lbLIK.Name = "lbLIK";
		this.lbLIK.Size = new System.Drawing.Size(23, 18);
		this.lbLIK.TabIndex = 6;
		this.lbLIK.Text = "IK:";
		this.lbLIK.Visible = false;
		// 
		// lbLVersNr
		// 
		this.lbLVersNr.BackColor = System.Drawing.Color.Transparent;
		this.lbLVersNr.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLVersNr.Location = new System.Drawing.Point(6, 80);
		this.lbLVersNr.Name = "lbLVersNr";
		this.lbLVersNr.Size = new System.Drawing.Size(54, 18);
		this.lbLVersNr.TabIndex = 5;
		this.lbLVersNr.Text = "Vers. Nr.:";
		// 
		// lbLStatus
		// 
		this.lbLStatus.BackColor = System.Drawing.Color.Transparent;
		this.lbLStatus.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLStatus.Location = new System.Drawing.Point(6, 59);
		this.lbLStatus.Name = "lbLStatus";
		this.lbLStatus.Size = new System.Drawing.Size(48, 18);
		this.lbLStatus.TabIndex = 5;
		this.lbLStatus.Text = "Status:";
		this.lbLStatus.Visible = false;
		// 
		// lbLVKNR
		// 
		this.lbLVKNR.BackColor = System.Drawing.Color.Transparent;
		this.lbLVKNR.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLVKNR.Location = new System.Drawing.Point(6, 38);
		this.lbLVKNR.Name = "lbLVKNR";
		this.lbLVKNR.Size = new System.Drawing.Size(48, 18);
		this.lbLVKNR.TabIndex = 5;
		this.lbLVKNR.Text = "Nr.:";
		// 
		// lbLKasse
		// 
		this.lbLKasse.BackColor = System.Drawing.Color.Transparent;
		this.lbLKasse.ForeColor = System.Drawing.Color.DarkRed;
		this.lbLKasse.Location = new System.Drawing.Point(6, 16);
		this.lbLKasse.Name = "lbLKasse";
		this.lbLKasse.Size = new System.Drawing.Size(48, 18);
		this.lbLKasse.TabIndex = 1;
		this.lbLKasse.Text = "Kasse:";
		// 
		// tbPasswort
		// 
		this.tbPasswort.BackColor = System.Drawing.SystemColors.Info;
		this.tbPasswort.ForeColor = System.Drawing.Color.DarkGreen;
		this.tbPasswort.Location = new System.Drawing.Point(606, 24);
		this.tbPasswort.Name = "tbPasswort";
		this.tbPasswort.PasswordChar = '*';
		this.tbPasswort.Size = new System.Drawing.Size(105, 20);
		this.tbPasswort.TabIndex = 0;
		this.tbPasswort.Validated += new System.EventHandler(this.tbPasswort_Validated);
		// 
		// bNotfall
		// 
		this.bNotfall.Enabled = false;
		this.bNotfall.ForeColor = System.Drawing.Color.Crimson;
		this.bNotfall.Location = new System.Drawing.Point(9, 28);
		this.bNotfall.Name = "bNotfall";
		this.bNotfall.Size = new System.Drawing.Size(135, 30);
		this.bNotfall.TabIndex = 0;
		this.bNotfall.Text = "Notfalldaten";
		this.bNotfall.UseVisualStyleBackColor = true;
		this.bNotfall.Click += new System.EventHandler(this.bNotfall_Click);
		// 
		// bPasswort
		// 
		this.bPasswort.Enabled = false;
		this.bPasswort.ForeColor = System.Drawing.Color.DarkGreen;
		this.bPasswort.Location = new System.Drawing.Point(606, 49);
		this.bPasswort.Name = "bPasswort";
		this.bPasswort.Size = new System.Drawing.Size(105, 30);
		this.bPasswort.TabIndex = 3;
		this.bPasswort.Text = "Passwort ändern";
		this.bPasswort.UseVisualStyleBackColor = true;
		this.bPasswort.Click += new System.EventHandler(this.bPasswort_Click);
		// 
		// bEinstellungen
		// 
		this.bEinstellungen.Enabled = false;
		this.bEinstellungen.ForeColor = System.Drawing.Color.DarkGreen;
		this.bEinstellungen.Location = new System.Drawing.Point(606, 82);
		this.bEinstellungen.Name = "bEinstellungen";
		this.bEinstellungen.Size = new System.Drawing.Size(105, 30);
		this.bEinstellungen.TabIndex = 4;
		this.bEinstellungen.Text = "Einstellungen";
		this.bEinstellungen.UseVisualStyleBackColor = true;
		this.bEinstellungen.Click += new System.EventHandler(this.bEinstellungen_Click);
		// 
		// gbArztDaten
		// 
		this.gbArztDaten.Controls.Add(this.bVorsorge);
		this.gbArztDaten.Controls.Add(this.bAU);
		this.gbArztDaten.Controls.Add(this.bUntersuchung);
		this.gbArztDaten.Controls.Add(this.bOperation);
		this.gbArztDaten.Controls.Add(this.bDiagnose);
		this.gbArztDaten.Controls.Add(this.bMedikament);
		this.gbArztDaten.Controls.Add(this.bZahnstatus);
		this.gbArztDaten.Controls.Add(this.bRoeBilder);
		this.gbArztDaten.Controls.Add(this.bRisikofaktor);
		this.gbArztDaten.Controls.Add(this.bImpfung);
		this.gbArztDaten.Controls.Add(this.bAllergie);
		this.gbArztDaten.Controls.Add(this.bBefund);
		this.gbArztDaten.Controls.Add(this.bUeberweisung);
		this.gbArztDaten.Controls.Add(this.bRezept);
		this.gbArztDaten.Enabled = false;
		this.gbArztDaten.Location = new System.Drawing.Point(306, 225);
		this.gbArztDaten.Name = "gbArztDaten";
		this.gbArztDaten.Size = new System.Drawing.Size(294, 218);
		this.gbArztDaten.TabIndex = 8;
		this.gbArztDaten.TabStop = false;
		this.gbArztDaten.Text = "Arztdaten";
		// 
		// bVorsorge
		// 
		this.bVorsorge.Location = new System.Drawing.Point(152, 184);
		this.bVorsorge.Name = "bVorsorge";
		this.bVorsorge.Size = new System.Drawing.Size(132, 28);
		this.bVorsorge.TabIndex = 13;
		this.bVorsorge.Text = "Vorsorgen";
		this.bVorsorge.UseVisualStyleBackColor = true;
		this.bVorsorge.Click += new System.EventHandler(this.bVorsorge_Click);
		// 
		// bAU
		// 
		this.bAU.Location = new System.Drawing.Point(9, 72);
		this.bAU.Name = "bAU";
		this.bAU.Size = new System.Drawing.Size(132, 28);
		this.bAU.TabIndex = 2;
		this.bAU.Text = "Arbeitsunfähigkeiten";
		this.bAU.UseVisualStyleBackColor = true;
		this.bAU.Click += new System.EventHandler(this.bAU_Click);
		// 
		// bUntersuchung
		// 
		this.bUntersuchung.Location = new System.Drawing.Point(9, 128);
		this.bUntersuchung.Name = "bUntersuchung";
		this.bUntersuchung.Size = new System.Drawing.Size(132, 28);
		this.bUntersuchung.TabIndex = 4;
		this.bUntersuchung.Text = "Untersuchungen";
		this.bUntersuchung.UseVisualStyleBackColor = true;
		this.bUntersuchung.Click += new System.EventHandler(this.bUntersuchung_Click);
		// 
		// bOperation
		// 
		this.bOperation.Location = new System.Drawing.Point(152, 156);
		this.bOperation.Name = "bOperation";
		this.bOperation.Size = new System.Drawing.Size(132, 28);
		this.bOperation.TabIndex = 12;
		this.bOperation.Text = "Operationen";
		this.bOperation.UseVisualStyleBackColor = true;
		this.bOperation.Click += new System.EventHandler(this.bOperation_Click);
		// 
		// bDiagnose
		// 
		this.bDiagnose.Location = new System.Drawing.Point(152, 44);
		this.bDiagnose.Name = "bDiagnose";
		this.bDiagnose.Size = new System.Drawing.Size(132, 28);
		this.bDiagnose.TabIndex = 8;
		this.bDiagnose.Text = "Dauerdiagnosen";
		this.bDiagnose.UseVisualStyleBackColor = true;
		this.bDiagnose.Click += new System.EventHandler(this.bDiagnose_Click);
		// 
		// bMedikament
		// 
		this.bMedikament.Location = new System.Drawing.Point(152, 16);
		this.bMedikament.Name = "bMedikament";
		this.bMedikament.Size = new System.Drawing.Size(132, 28);
		this.bMedikament.TabIndex = 7;
		this.bMedikament.Text = "Dauermedikamente";
		this.bMedikament.UseVisualStyleBackColor = true;
		this.bMedikament.Click += new System.EventHandler(this.bMedikament_Click);
		// 
		// bZahnstatus
		// 
		this.bZahnstatus.Location = new System.Drawing.Point(9, 184);
		this.bZahnstatus.Name = "bZahnstatus";
		this.bZahnstatus.Size = new System.Drawing.Size(132, 28);
		this.bZahnstatus.TabIndex = 6;
		this.bZahnstatus.Text = "Zahnstatus";
		this.bZahnstatus.UseVisualStyleBackColor = true;
		this.bZahnstatus.Click += new System.EventHandler(this.bZahnstatus_Click);
		// 
		// bRoeBilder
		// 
		this.bRoeBilder.Location = new System.Drawing.Point(9, 156);
		this.bRoeBilder.Name = "bRoeBilder";
		this.bRoeBilder.Size = new System.Drawing.Size(132, 28);
		this.bRoeBilder.TabIndex = 5;
		this.bRoeBilder.Text = "Röntgenbilder";
		this.bRoeBilder.UseVisualStyleBackColor = true;
		this.bRoeBilder.Click += new System.EventHandler(this.bRoeBilder_Click);
		// 
		// bRisikofaktor
		// 
		this.bRisikofaktor.Location = new System.Drawing.Point(152, 100);
		this.bRisikofaktor.Name = "bRisikofaktor";
		this.bRisikofaktor.Size = new System.Drawing.Size(132, 28);
		this.bRisikofaktor.TabIndex = 10;
		this.bRisikofaktor.Text = "Risikofaktoren";
		this.bRisikofaktor.UseVisualStyleBackColor = true;
		this.bRisikofaktor.Click += new System.EventHandler(this.bRisikofaktor_Click);
		// 
		// bImpfung
		// 
		this.bImpfung.Location = new System.Drawing.Point(152, 128);
		this.bImpfung.Name = "bImpfung";
		this.bImpfung.Size = new System.Drawing.Size(132, 28);
		this.bImpfung.TabIndex = 11;
		this.bImpfung.Text = "Impfungen";
		this.bImpfung.UseVisualStyleBackColor = true;
		this.bImpfung.Click += new System.EventHandler(this.bImpfung_Click);
		// 
		// bAllergie
		// 
		this.bAllergie.Location = new System.Drawing.Point(152, 72);
		this.bAllergie.Name = "bAllergie";
		this.bAllergie.Size = new System.Drawing.Size(132, 28);
		this.bAllergie.TabIndex = 9;
		this.bAllergie.Text = "Allergien";
		this.bAllergie.UseVisualStyleBackColor = true;
		this.bAllergie.Click += new System.EventHandler(this.bAllergie_Click);
		// 
		// bBefund
		// 
		this.bBefund.Location = new System.Drawing.Point(9, 100);
		this.bBefund.Name = "bBefund";
		this.bBefund.Size = new System.Drawing.Size(132, 28);
		this.bBefund.TabIndex = 3;
		this.bBefund.Text = "Befunde";
		this.bBefund.UseVisualStyleBackColor = true;
		this.bBefund.Click += new System.EventHandler(this.bBefund_Click);
		// 
		// bUeberweisung
		// 
		this.bUeberweisung.Location = new System.Drawing.Point(9, 44);
		this.bUeberweisung.Name = "bUeberweisung";
		this.bUeberweisung.Size = new System.Drawing.Size(132, 28);
		this.bUeberweisung.TabIndex = 1;
		this.bUeberweisung.Text = "Überweisungen";
		this.bUeberweisung.UseVisualStyleBackColor = true;
		this.bUeberweisung.Click += new System.EventHandler(this.bUeberweisung_Click);
		// 
		// bRezept
		// 
		this.bRezept.Location = new System.Drawing.Point(9, 16);
		this.bRezept.Name = "bRezept";
		this.bRezept.Size = new System.Drawing.Size(132, 28);
		this.bRezept.TabIndex = 0;
		this.bRezept.Text = "Rezepte";
		this.bRezept.UseVisualStyleBackColor = true;
		this.bRezept.Click += new System.EventHandler(this.bRezept_Click);
		// 
		// gbPatientenDaten
		// 
		this.gbPatientenDaten.Controls.Add(this.bMesswerte);
		this.gbPatientenDaten.Controls.Add(this.bTestament);
		this.gbPatientenDaten.Controls.Add(this.bPatientenverfuegung);
		this.gbPatientenDaten.Controls.Add(this.bOrganspendeausweis);
		this.gbPatientenDaten.Controls.Add(this.bNotfall);
		this.gbPatientenDaten.Location = new System.Drawing.Point(6, 226);
		this.gbPatientenDaten.Name = "gbPatientenDaten";
		this.gbPatientenDaten.Size = new System.Drawing.Size(294, 217);
		this.gbPatientenDaten.TabIndex = 7;
		this.gbPatientenDaten.TabStop = false;
		this.gbPatientenDaten.Text = "Patientendaten";
		// 
		// bMesswerte
		// 
		this.bMesswerte.Enabled = false;
		this.bMesswerte.ForeColor = System.Drawing.Color.DarkGreen;
		this.bMesswerte.Location = new System.Drawing.Point(150, 28);
		this.bMesswerte.Name = "bMesswerte";
		this.bMesswerte.Size = new System.Drawing.Size(135, 30);
		this.bMesswerte.TabIndex = 4;
		this.bMesswerte.Text = "Messwerte";
		this.bMesswerte.UseVisualStyleBackColor = true;
		this.bMesswerte.Click += new System.EventHandler(this.bMesswerte_Click);
		// 
		// bTestament
		// 
		this.bTestament.Enabled = false;
		this.bTestament.ForeColor = System.Drawing.Color.DarkBlue;
		this.bTestament.Location = new System.Drawing.Point(9, 164);
		this.bTestament.Name = "bTestament";
		this.bTestament.Size = new System.Drawing.Size(135, 30);
		this.bTestament.TabIndex = 3;
		this.bTestament.Text = "Testament";
		this.bTestament.UseVisualStyleBackColor = true;
		this.bTestament.Click += new System.EventHandler(this.bTestament_Click);
		// 
		// bPatientenverfuegung
		// 
		this.bPatientenverfuegung.Enabled = false;
		this.bPatientenverfuegung.ForeColor = System.Drawing.Color.DarkBlue;
		this.bPatientenverfuegung.Location = new System.Drawing.Point(9, 116);
		this.bPatientenverfuegung.Name = "bPatientenverfuegung";
		this.bPatientenverfuegung.Size = new System.Drawing.Size(135, 30);
		this.bPatientenverfuegung.TabIndex = 2;
		this.bPatientenverfuegung.Text = "Patientenverfügung";
		this.bPatientenverfuegung.UseVisualStyleBackColor = true;
		this.bPatientenverfuegung.Click += new System.EventHandler(this.bPatientenverfuegung_Click);
		// 
		// bOrganspendeausweis
		// 
		this.bOrganspendeausweis.Enabled = false;
		this.bOrganspendeausweis.ForeColor = System.Drawing.Color.DarkBlue;
		this.bOrganspendeausweis.Location = new System.Drawing.Point(9, 71);
		this.bOrganspendeausweis.Name = "bOrganspendeausweis";
		this.bOrganspendeausweis.Size = new System.Drawing.Size(135, 30);
		this.bOrganspendeausweis.TabIndex = 1;
		this.bOrganspendeausweis.Text = "Organspendeausweis";
		this.bOrganspendeausweis.UseVisualStyleBackColor = true;
		this.bOrganspendeausweis.Click += new System.EventHandler(this.bOrganspendeausweis_Click);
		// 
		// bOK
		// 
		this.bOK.BackColor = System.Drawing.Color.LightCyan;
		this.bOK.ForeColor = System.Drawing.Color.DarkBlue;
		this.bOK.Location = new System.Drawing.Point(606, 407);
		this.bOK.Name = "bOK";
		this.bOK.Size = new System.Drawing.Size(105, 30);
		this.bOK.TabIndex = 1;
		this.bOK.Text = "OK";
		this.bOK.UseVisualStyleBackColor = false;
		this.bOK.Click += new System.EventHandler(this.bOK_Click);
		// 
		// errorProvider1
		// 
		this.errorProvider1.ContainerControl = this;
		// 
		// bHilfe
		// 
		this.bHilfe.ForeColor = System.Drawing.Color.DeepPink;
		this.bHilfe.Location = new System.Drawing.Point(606, 351);
		this.bHilfe.Name = "bHilfe";
		this.bHilfe.Size = new System.Drawing.Size(105, 30);
		this.bHilfe.TabIndex = 2;
		this.bHilfe.Text = "Hilfe";
		this.bHilfe.UseVisualStyleBackColor = true;
		this.bHilfe.Click += new System.EventHandler(this.bHilfe_Click);
		// 
		// bBenutzerrechte
		// 
		this.bBenutzerrechte.Enabled = false;
		this.bBenutzerrechte.ForeColor = System.Drawing.Color.DarkGreen;
		this.bBenutzerrechte.Location = new System.Drawing.Point(606, 116);
		this.bBenutzerrechte.Name = "bBenutzerrechte";
		this.bBenutzerrechte.Size = new System.Drawing.Size(105, 30);
		this.bBenutzerrechte.TabIndex = 5;
		this.bBenutzerrechte.Text = "Benutzerrechte";
		this.bBenutzerrechte.UseVisualStyleBackColor = true;
		this.bBenutzerrechte.Click += new System.EventHandler(this.bBenutzerrechte_Click);
		// 
		// bInfo
		// 
		this.bInfo.ForeColor = System.Drawing.Color.DarkBlue;
		this.bInfo.Location = new System.Drawing.Point(606, 295);
		this.bInfo.Name = "bInfo";
		this.bInfo.Size = new System.Drawing.Size(105, 30);
		this.bInfo.TabIndex = 6;
		this.bInfo.Text = "Info";
		this.bInfo.UseVisualStyleBackColor = true;
		this.bInfo.Click += new System.EventHandler(this.bInfo_Click);
		// 
		// pbBild
		// 
		this.pbBild.Location = new System.Drawing.Point(606, 152);
		this.pbBild.Name = "pbBild";
		this.pbBild.Size = new System.Drawing.Size(104, 68);
		this.pbBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pbBild.TabIndex = 11;
		this.pbBild.TabStop = false;
		// 
		// bBackup
		// 
		this.bBackup.Enabled = false;
		this.bBackup.ForeColor = System.Drawing.Color.DarkBlue;
		this.bBackup.Location = new System.Drawing.Point(606, 240);
		this.bBackup.Name = "bBackup";
		this.bBackup.Size = new System.Drawing.Size(105, 30);
		this.bBackup.TabIndex = 12;
		this.bBackup.Text = "Backup";
		this.bBackup.UseVisualStyleBackColor = true;
		this.bBackup.Click += new System.EventHandler(this.bBackup_Click);
		// 
		// lbZeit
		// 
		this.lbZeit.BackColor = System.Drawing.Color.PowderBlue;
		this.lbZeit.ForeColor = System.Drawing.Color.DimGray;
		this.lbZeit.Location = new System.Drawing.Point(661, 7);
		this.lbZeit.Name = "lbZeit";
		this.lbZeit.Size = new System.Drawing.Size(50, 15);
		this.lbZeit.TabIndex = 23;
		this.lbZeit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// PRAXISstick
		// 
		this.AcceptButton = this.bOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.PaleTurquoise;
		this.ClientSize = new System.Drawing.Size(730, 455);
		this.ControlBox = false;
		this.Controls.Add(this.lbZeit);
		this.Controls.Add(this.bBackup);
		this.Controls.Add(this.pbBild);
		this.Controls.Add(this.bInfo);
		this.Controls.Add(this.bBenutzerrechte);
		this.Controls.Add(this.bHilfe);
		this.Controls.Add(this.bOK);
		this.Controls.Add(this.gbPatientenDaten);
		this.Controls.Add(this.gbArztDaten);
		this.Controls.Add(this.bEinstellungen);
		this.Controls.Add(this.bPasswort);
		this.Controls.Add(this.tbPasswort);
		this.Controls.Add(this.gbKasse);
		this.Controls.Add(this.gbPatient);
		this.Controls.Add(this.label1);
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PRAXISstick";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "PRAXISstick © 2011-2024 Dipl.-Ing. Mag. Karl Muster";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PRAXISstick_FormClosing);
		this.Load += new System.EventHandler(this.PRAXISstick_Load);
		this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PRAXISstick_KeyUp);
		this.gbPatient.ResumeLayout(false);
		this.gbPatient.PerformLayout();
		this.gbKasse.ResumeLayout(false);
		this.gbKasse.PerformLayout();
		this.gbArztDaten.ResumeLayout(false);
		this.gbPatientenDaten.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pbBild)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	/// <summary>
	/// Reads the backup folder name from the settings and makes sure the hidden Kennung.xml beside
	/// the backup root has an entry for it. It then opens the Backup dialog with the card id, the
	/// root and the folder name.
	/// </summary>
	void bBackup_Click(object sender, EventArgs e)
	{
		string path = "Einstellungen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Backupeinstellungen nicht vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		XmlDocument doc = new XmlDocument();
		doc.Load(CheckData.GetUserPath() + path);
		XmlNode node, root = doc.DocumentElement;
		string verzeichnis = "";
		string ziel = "";
		string backupPfad;
		// Backup-Verzeichnis ermitteln
		try {
			node = root.SelectSingleNode("BackupVerzeichnis");
			// A missing element is created empty, so the next step treats it like an empty name.
			if(node == null)
			{
				root.AppendChild(doc.CreateElement("BackupVerzeichnis")).InnerText = "";
				node = root.SelectSingleNode("BackupVerzeichnis");
			}
			verzeichnis = node.InnerText;
			// An empty name is replaced by a generated id. That id is saved and re-encoded at once,
			// keeping the decoded copy as GetUser does, and is also marked as changed, so it is
			// encoded again on close.
			if(verzeichnis == "")
			{
				verzeichnis = Crypt.IdString();
				node.InnerText = verzeichnis;
				doc.Save(CheckData.GetUserPath() + path);
				// Init_Stick is forced true for this one DateiKodieren call, and its previous
				// value is restored afterwards.
				bool init = CheckData.Init_Stick;
				CheckData.Init_Stick = true;
				CheckData.DateiKodieren(path, "");
				CheckData.Init_Stick = init;
				try{htAendern.Add(path, null);}
				catch { }
			}
			else
			{
				// An existing name means the settings were only read, so the decoded copy is just
				// queued for deletion.
				try{htLoeschen.Add(path, null);}
				catch { }
			}
		}
		catch (Exception ex)
		{
			// Even on failure, the decoded settings copy is queued for deletion before returning.
			try{htLoeschen.Add(path, null);}
			catch { }
			MessageBox.Show(ex.Message);
			return;
		}
		// Still empty at this point only if the generated id itself was empty.
		if(verzeichnis == "")
		{
			MessageBox.Show("Ungültiges Backup-Verzeichnis", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}
		// The backup root sits next to the user folder. A user path U:\P\ loses its trailing
		// backslash and becomes U:\P-Backup\, and a folder name abc gives the target
		// U:\P-Backup\abc.
		backupPfad = CheckData.GetUserPath();
		if(backupPfad.EndsWith("\\"))backupPfad = backupPfad.Substring(0, backupPfad.Length - 1);
		backupPfad += "-Backup\\";
		ziel = backupPfad + verzeichnis;
		// Kennung.xml is handled only when the target folder does not exist yet. An existing
		// folder goes straight to the Backup dialog.
		if(!Directory.Exists(ziel))
		{
			try
			{
				path = backupPfad + "Kennung.xml";
				if(!File.Exists(path))
				{
					Kennung k = new Kennung();
					k.ShowDialog();
					k.Dispose();
					// A code shorter than 4 characters cancels before the folder or the file is
					// created.
					if(sKennung.Length < 4)return;
					Directory.CreateDirectory(ziel);
					// The first file is written as plain text lines holding a single Kennung
					// entry. The timestamp uses a two-digit year in the pattern dd.MM.yy HH:mm:ss.
					string[] zeilen = new string[] {
						"<?xml version=\"1.0\" encoding=\"utf-8\"?>",
						"<Pfade>",
						"  <Kennung>",
						"    <Code>" + sKennung + "</Code>",
						"    <Pfad>" + verzeichnis + "</Pfad>",
						"    <Datum>" + DateTime.Now.ToString("dd.MM.yy HH:mm:ss") + "</Datum>",
						"  </Kennung>",
						"</Pfade>"
					};
					File.WriteAllLines(path, zeilen, Encoding.UTF8);
					// After writing, the file is marked read-only, hidden and system.
					File.SetAttributes(path, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
				}
				else
				{
					// The attributes are reset to Normal first so the file can be saved. They are
					// set again after the inner try.
					File.SetAttributes(path, FileAttributes.Normal);
					try
					{
						XmlDocument kdoc = new XmlDocument();
						kdoc.Load(path);
						XmlNode kroot = kdoc.DocumentElement;
						// Zero entries only produce a warning. The loop then finds nothing, so a
						// new code is requested below.
						int anzahl = kroot.SelectNodes("Kennung").Count;
						if(anzahl == 0)
							MessageBox.Show("Keine Kennungen vorhanden", "WARNUNG",
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
						bool gefunden = false;
						for(int i = 0; i < anzahl; i++)
						{
							// SelectNodes runs again on each pass. An entry without a Pfad child
							// throws, and the empty catch skips it.
							XmlNode kennung = kroot.SelectNodes("Kennung").Item(i);
							try {
								// string.Equals is an ordinal, case-sensitive comparison, so a
								// folder name that differs only in case counts as not found.
								if(kennung.SelectSingleNode("Pfad").InnerText.Equals(verzeichnis))
								{
									gefunden = true;
									break;
								}
							}
							catch { }
						}
						if(!gefunden)
						{
							Kennung k = new Kennung();
							k.ShowDialog();
							k.Dispose();
							if(sKennung.Length < 4)return;
							Directory.CreateDirectory(ziel);
							// The appended entry has the same three children, Code, Pfad and
							// Datum, as a freshly written file.
							XmlNode neu = kroot.AppendChild(kdoc.CreateElement("Kennung"));
							neu.AppendChild(kdoc.CreateElement("Code")).InnerText = sKennung;
							neu.AppendChild(kdoc.CreateElement("Pfad")).InnerText = verzeichnis;
							neu.AppendChild(kdoc.CreateElement("Datum")).InnerText = DateTime.Now.ToString("dd.MM.yy HH:mm:ss");
							kdoc.Save(path);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
					File.SetAttributes(path, FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
		}
		// Maske anzeigen
		Backup f = new Backup(cid, backupPfad, verzeichnis);
		f.ShowDialog();
		f.Dispose();
	}

	/// <summary>
	/// Requires the encoded doctors file on the stick, decodes it for the Benutzer dialog and
	/// queues the copy for deletion. This handler does not put it into htAendern.
	/// </summary>
	void bBenutzerrechte_Click(object sender, EventArgs e)
	{
		if(!File.Exists(CheckData.GetPath() + "Aerzte.xml"))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren("Aerzte.xml", "");	// decode
		try{htLoeschen.Add("Aerzte.xml", null);}
		catch { }
		//---
		// Maske anzeigen
		Benutzer f = new Benutzer();
		f.ShowDialog();
		f.Dispose();
	}

	void bEinstellungen_Click(object sender, EventArgs e)
	{
		// Unlike the other handlers, this checks the decoded copy in the user path, which
		// PRAXISstick_Load created, not the stick path.
		if(!File.Exists(CheckData.GetUserPath() + "Einstellungen.xml"))
		{
			MessageBox.Show("Patientendaten nicht vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		// Maske anzeigen
		Einstellungen f = new Einstellungen(cid);
		f.ShowDialog();
		f.Dispose();
		// Einstellungen neu einlesen
		XmlDocument doc = new XmlDocument();
		// After the dialog, the four flags are read again from the decoded copy so the buttons
		// follow any change made there.
		doc.Load(CheckData.GetUserPath() + "Einstellungen.xml");
		XmlNode node, root = doc.DocumentElement;
		// Notfall
		try	{
			node = root.SelectSingleNode("Notfall");
			bNotfall.Enabled = node.InnerText == "1";
		}
		catch { bNotfall.Enabled = false; }
		// Organspendeausweis
		try	{
			node = root.SelectSingleNode("Organspendeausweis");
			bOrganspendeausweis.Enabled = node.InnerText == "1";
		}
		catch { bOrganspendeausweis.Enabled = false; }
		// Patientenverfügung
		try	{
			node = root.SelectSingleNode("Patientenverfuegung");
			bPatientenverfuegung.Enabled = node.InnerText == "1";
		}
		catch { bPatientenverfuegung.Enabled = false; }
		// Testament
		try	{
			node = root.SelectSingleNode("Testament");
			bTestament.Enabled = node.InnerText == "1";
		}
		catch { bTestament.Enabled = false; }
	}

	void bInfo_Click(object sender, EventArgs e)
	{
		// Version.xml is decoded without first checking that it exists on the stick path.
		string path = "Version.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Info f = new Info();
		f.ShowDialog();
		f.Dispose();
	}

	void bMesswerte_Click(object sender, EventArgs e)
	{
		string path = "PW.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		string benutzer = CheckData.GetUser();
		if(File.Exists(CheckData.GetUserPath() + path))File.Delete(CheckData.GetUserPath() + path);	// delete
		path = "Messwerte.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		dirty = false;
		// Maske anzeigen
		Messwerte f = new Messwerte(benutzer, lbGeboren.Text);
		f.Owner = this;
		f.ShowDialog();
		f.Dispose();
		path = "Messwerte.xml";
		// If dirty is true, the decoded measurements are encoded back at once. Otherwise the
		// decoded copy is deleted; its name is also in htLoeschen for the closing step.
		if(dirty)
		{
			CheckData.DateiKodieren(path, "");	// save
			return;
		}
		File.Delete(CheckData.GetUserPath() + path);	// delete
	}

	void bNotfall_Click(object sender, EventArgs e)
	{
		string path = "Notfall.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "PW.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Notfall f = new Notfall(cid);
		f.ShowDialog();
		f.Dispose();
		// path now names PW.xml, so only the password copy is deleted right away. The decoded
		// Notfall.xml stays until the form closes.
		File.Delete(CheckData.GetUserPath() + path);	// delete
	}

	void bOrganspendeausweis_Click(object sender, EventArgs e)
	{
		// The donor card, living will and testament handlers follow one pattern. Each checks the
		// encoded file on the stick, decodes it, queues the copy for deletion and opens its dialog
		// with cid.
		string path = "Organspende.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Organspende f = new Organspende(cid);
		f.ShowDialog();
		f.Dispose();
	}

	void bPatientenverfuegung_Click(object sender, EventArgs e)
	{
		string path = "Verfuegung.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Verfuegung f = new Verfuegung(cid);
		f.ShowDialog();
		f.Dispose();
	}

	void bTestament_Click(object sender, EventArgs e)
	{
		string path = "Testament.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Testament f = new Testament(cid);
		f.ShowDialog();
		f.Dispose();
	}

	void bPasswort_Click(object sender, EventArgs e)
	{
		// A missing PW.xml ends the process here, whereas the other handlers just return.
		if(!File.Exists(CheckData.GetPath() + "PW.xml"))
		{
			MessageBox.Show("Zugangsdaten nicht vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
			Environment.Exit(0);
		}
		//Dateien decodieren
		CheckData.DateiDekodieren("PW.xml", "");	// decode
		try{htAendern.Add("PW.xml", null);}
		catch { }
		//---
		// Maske anzeigen
		PW f = new PW();
		f.ShowDialog();
		f.Dispose();
		// The new password is encoded as soon as the dialog closes. PW.xml also stays in
		// htAendern, so the closing step handles it again.
		CheckData.DateiKodieren("PW.xml", "");	// save
	}

	void tbPasswort_Validated(object sender, EventArgs e)
	{
		// An empty box does nothing, so leaving the field blank keeps the current lock state.
		if (tbPasswort.Text.Length == 0)return;
		string path = "PW.xml";
//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
//---
		bool ok = tbPasswort.Text == CheckData.GetPW();
		gbArztDaten.Enabled = ok;
		bPasswort.Enabled = ok;
		bEinstellungen.Enabled = ok;
		bBenutzerrechte.Enabled = ok;
		bBackup.Enabled = ok;
		bMesswerte.Enabled = ok;
		// The address boxes become editable and reachable by Tab only while unlocked.
		tbOrt.ReadOnly = tbPLZ.ReadOnly = tbStrasse.ReadOnly = tbTelefon.ReadOnly = !ok;
		tbOrt.TabStop = tbPLZ.TabStop = tbStrasse.TabStop = tbTelefon.TabStop = ok;
		if (ok)
		{
			errorProvider1.SetError(tbPasswort, "");
			tbPasswort.Text = "";
			// A correct password resets the lockout, so the next wrong attempt waits 1 second
			// again.
			versuche = 0;
			// Patientendaten anzeigen
			try
			{
				path = "Patient.xml";
				XmlDocument doc = new XmlDocument();
				// Reads the decoded Patient.xml that PRAXISstick_Load created, this time for the
				// fields hidden before unlock.
				doc.Load(CheckData.GetUserPath() + path);
				XmlNode node, root = doc.DocumentElement;
				// Titel
				try	{
					node = root.SelectSingleNode("Titel");
					lbTitel.Text = node.InnerText;
				}
				catch { lbTitel.Text = ""; }
				// Geboren
				try	{
					node = root.SelectSingleNode("Geboren");
					lbGeboren.Text = node.InnerText;
				}
				catch { lbGeboren.Text = ""; }
				// Geschlecht
				try	{
					node = root.SelectSingleNode("Geschlecht");
					lbGeschlecht.Text = node.InnerText;
				}
				catch { lbGeschlecht.Text = ""; }
				// Straße
				try {
					node = root.SelectSingleNode("Strasse");
					this.str = tbStrasse.Text = node.InnerText;
				}
				catch { this.str = tbStrasse.Text = ""; }
				// Land
				try {
					node = root.SelectSingleNode("Land");
					// If Land is empty or missing, the program's country setting is shown instead.
					if(node.InnerText.Length > 0)
						lbLand.Text = node.InnerText;
					else
						lbLand.Text = Program.Land;
				}
				catch { lbLand.Text = Program.Land; }
				// PLZ
				try {
					node = root.SelectSingleNode("PLZ");
					this.plz = tbPLZ.Text = node.InnerText;
				}
				catch { this.plz = tbPLZ.Text = ""; }
				// Ort
				try {
					node = root.SelectSingleNode("Ort");
					this.ort =  tbOrt.Text = node.InnerText;;
				}
				catch { this.ort =  tbOrt.Text = ""; }
				// Privatpatient
				try {
					node = root.SelectSingleNode("Privat");
					// The private-patient marker appears only when the text is exactly "1".
					lPrivatpatient.Visible = node.InnerText == "1";
				}
				catch { lPrivatpatient.Visible = false; }
				// Kasse
				try {
					node = root.SelectSingleNode("Kasse");
					lbKasse.Text = node.InnerText;
				}
				catch { lbKasse.Text = ""; }
				// VKNR
				try {
					node = root.SelectSingleNode("VKNR");
					lbVKNR.Text = node.InnerText;
				}
				catch { lbVKNR.Text = ""; }
				// IK
				try {
					node = root.SelectSingleNode("IK");
					lbIK.Text = node.InnerText;
				}
				catch { lbIK.Text = ""; }
				// Status
				try {
					node = root.SelectSingleNode("Status");
					lbStatus.Text = node.InnerText;
				}
				catch { lbStatus.Text = ""; }
				// Katg.
				try {
					node = root.SelectSingleNode("StatusZusatz");
					lbStatusZusatz.Text = node.InnerText;
				}
				catch { lbStatusZusatz.Text = ""; }
				// Gültig
				try {
					node = root.SelectSingleNode("Gueltig");
					lbGueltig.Text = node.InnerText;
					// An empty value only warns that validity cannot be checked; no exception is
					// thrown and the stick is not flagged.
					if(lbGueltig.Text.Length == 0)
						MessageBox.Show("Gültigkeit des PRAXISsticks kann nicht überprüft werden",
							"Gültigkeitsangabe fehlt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
						// The text is read as month in characters 0-1 and two-digit year in
						// characters 3-4; character 2 is not checked. With the current year ending
						// in Y, a year of Y-1 counts as expired, as does year Y with a month
						// before the current month; the current month is still valid. Short text,
						// non-numeric parts or a missing element also end in this catch's expiry
						// warning.
						if(lbGueltig.Text.Length < 5)throw new Exception();
						if(Convert.ToInt16(lbGueltig.Text.Substring(3, 2)) < DateTime.Now.Year % 100)throw new Exception();
						if(Convert.ToInt16(lbGueltig.Text.Substring(3, 2)) == DateTime.Now.Year % 100)
							if(Convert.ToInt16(lbGueltig.Text.Substring(0, 2)) < DateTime.Now.Month)throw new Exception();
					}
				}
				catch	{
					MessageBox.Show("PRAXISstick nicht mehr gültig",
							"Gültigkeitsangabe", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Versicherungsnummer
				try {
					node = root.SelectSingleNode("VersicherungNr");
					lbVersicherungNr.Text = node.InnerText;
				}
				catch { lbVersicherungNr.Text = ""; }
				// F6
				try {
					node = root.SelectSingleNode("F6");
					l6.Text = node.InnerText;
				}
				catch { l6.Text = ""; }
				// F7
				try {
					node = root.SelectSingleNode("F7");
					l7.Text = node.InnerText;
				}
				catch { l7.Text = ""; }
				// F8
				try {
					node = root.SelectSingleNode("F8");
					l8.Text = node.InnerText;
				}
				catch { l8.Text = ""; }
				// F9
				try {
					node = root.SelectSingleNode("F9");
					l9.Text = node.InnerText;
				}
				catch { l9.Text = ""; }
				// Bild
				if(File.Exists(CheckData.GetPath() + "patient.png"))
				{
					// ReadAllBytes reads the whole file and closes it before the image is built
					// from the memory stream, so the image does not keep the stick file open.
					pbBild.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(CheckData.GetPath() + "patient.png")));	// png-file
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		else
		{
			// The error mark is cleared and set again with the wrong-password text.
			errorProvider1.Clear();
			errorProvider1.SetError(tbPasswort, "Falsches Passwort wurde angegeben");
			bOK.Enabled = false;
			// Waits 1 << versuche seconds, then increments the counter, so the first four failures
			// wait 1, 2, 4 and 8 seconds. Thread.Sleep blocks the UI thread, so Invalidate plus
			// Update repaint the countdown label each second by hand.
			for(int i = 1<<versuche++; i > 0; i--)
			{
				lbZeit.Text = i.ToString();
				lbZeit.Invalidate();
				lbZeit.Update();
              	System.Threading.Thread.Sleep(1000);
			}
			// OK stays disabled for the whole countdown, so the form cannot be closed with it in
			// that time.
			bOK.Enabled = true;
			lbZeit.Text = "";
			tbPasswort.Text = "";
			tbPasswort.Focus();
		}
	}

	/// <summary>
	/// Writes a changed street into the decoded Patient.xml and marks the file for encoding on
	/// close. The baseline str is not updated, so each later validation with differing text saves
	/// again, while the table add is a no-op after the first time.
	/// </summary>
	void tbStrasse_Validated(object sender, EventArgs e)
	{
		if(str == tbStrasse.Text)return;
		// nur eigenen Stick bearbeiten
		if(cid != CheckData.card_id)return;
		
		try
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(CheckData.GetUserPath() + "Patient.xml");
			XmlNode root = doc.DocumentElement;
			// If the Strasse element is missing, the handler returns without saving; the element
			// is not created.
			try{root.SelectSingleNode("Strasse").InnerText = tbStrasse.Text;}
			catch {return;}
			doc.Save(CheckData.GetUserPath() + "Patient.xml");
			try{htAendern.Add("Patient.xml", null);}
			catch { }
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Same flow as the street handler, applied to the PLZ element with plz as the baseline.
	/// </summary>
	void tbPLZ_Validated(object sender, EventArgs e)
	{
		if(plz == tbPLZ.Text)return;
		// nur eigenen Stick bearbeiten
		if(cid != CheckData.card_id)return;
		
		try
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(CheckData.GetUserPath() + "Patient.xml");
			XmlNode root = doc.DocumentElement;
			// A missing PLZ element leaves the file untouched and unmarked.
			try{root.SelectSingleNode("PLZ").InnerText = tbPLZ.Text;}
			catch {return;}
			doc.Save(CheckData.GetUserPath() + "Patient.xml");
			try{htAendern.Add("Patient.xml", null);}
			catch { }
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Same flow for the Ort element. The decoded Patient.xml is loaded and saved again on every
	/// changed validation.
	/// </summary>
	void tbOrt_Validated(object sender, EventArgs e)
	{
		if(ort == tbOrt.Text)return;
		// nur eigenen Stick bearbeiten
		if(cid != CheckData.card_id)return;
		
		try
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(CheckData.GetUserPath() + "Patient.xml");
			XmlNode root = doc.DocumentElement;
			try{root.SelectSingleNode("Ort").InnerText = tbOrt.Text;}
			catch {return;}
			doc.Save(CheckData.GetUserPath() + "Patient.xml");
			try{htAendern.Add("Patient.xml", null);}
			catch { }
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Same flow for the Telefon element. Its baseline tel comes from PRAXISstick_Load, not from
	/// the unlock.
	/// </summary>
	void tbTelefon_Validated(object sender, EventArgs e)
	{
		if(tel == tbTelefon.Text)return;
		// nur eigenen Stick bearbeiten
		if(cid != CheckData.card_id)return;
		
		try
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(CheckData.GetUserPath() + "Patient.xml");
			XmlNode root = doc.DocumentElement;
			try{root.SelectSingleNode("Telefon").InnerText = tbTelefon.Text;}
			catch {return;}
			doc.Save(CheckData.GetUserPath() + "Patient.xml");
			try{htAendern.Add("Patient.xml", null);}
			catch { }
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	/// <summary>
	/// Decodes the allergy file and Aerzte.xml, queues both copies for deletion and opens the
	/// dialog. Nothing here marks either file for encoding.
	/// </summary>
	void bAllergie_Click(object sender, EventArgs e)
	{
		string path = "Allergien.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Allergien f = new Allergien();
		f.ShowDialog();
		f.Dispose();
	}

	void bAU_Click(object sender, EventArgs e)
	{
		string path = "AU.xml";
		// Only the section file is checked on the stick. Aerzte.xml is decoded without a check in
		// this handler and the ones after it.
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		AUen f = new AUen();
		f.ShowDialog();
		f.Dispose();
	}

	void bBefund_Click(object sender, EventArgs e)
	{
		string path = "Befunde.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Befunde f = new Befunde();
		f.ShowDialog();
		f.Dispose();
	}

	void bDiagnose_Click(object sender, EventArgs e)
	{
		string path = "Diagnosen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Diagnosen f = new Diagnosen();
		f.ShowDialog();
		f.Dispose();
	}

	void bImpfung_Click(object sender, EventArgs e)
	{
		string path = "Impfungen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Impfungen f = new Impfungen();
		f.ShowDialog();
		f.Dispose();
	}

	void bMedikament_Click(object sender, EventArgs e)
	{
		string path = "Medikamente.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Medikamente f = new Medikamente();
		f.ShowDialog();
		f.Dispose();
	}

	void bOperation_Click(object sender, EventArgs e)
	{
		string path = "Operationen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Operationen f = new Operationen();
		f.ShowDialog();
		f.Dispose();
	}

	void bRezept_Click(object sender, EventArgs e)
	{
		// The prescription data lives in Rp.xml and is shown by the Rpe dialog.
		string path = "Rp.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Rpe f = new Rpe();
		f.ShowDialog();
		f.Dispose();
	}

	void bRisikofaktor_Click(object sender, EventArgs e)
	{
		string path = "Risikofaktoren.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Risikofaktoren f = new Risikofaktoren();
		f.ShowDialog();
		f.Dispose();
	}

	void bRoeBilder_Click(object sender, EventArgs e)
	{
		string path = "RoeBilder.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		RoeBilder f = new RoeBilder();
		f.ShowDialog();
		f.Dispose();
	}

	void bUeberweisung_Click(object sender, EventArgs e)
	{
		// The referral data lives in UW.xml and is shown by the UWen dialog.
		string path = "UW.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		UWen f = new UWen();
		f.ShowDialog();
		f.Dispose();
	}

	void bUntersuchung_Click(object sender, EventArgs e)
	{
		string path = "Untersuchungen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Untersuchungen f = new Untersuchungen();
		f.ShowDialog();
		f.Dispose();
	}

	void bVorsorge_Click(object sender, EventArgs e)
	{
		string path = "Vorsorgen.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Vorsorgen f = new Vorsorgen();
		f.ShowDialog();
		f.Dispose();
	}

	/// <summary>
	/// The last doctor section follows the same decode-and-queue steps before opening the
	/// Zahnstatus dialog.
	/// </summary>
	void bZahnstatus_Click(object sender, EventArgs e)
	{
		string path = "Zahnstatus.xml";
		if(!File.Exists(CheckData.GetPath() + path))
		{
			MessageBox.Show("Keine Daten vorhanden", "Fehler",
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		path = "Aerzte.xml";
		//Dateien decodieren
		CheckData.DateiDekodieren(path, "");	// decode
		try{htLoeschen.Add(path, null);}
		catch { }
		//---
		// Maske anzeigen
		Zahnstatus f = new Zahnstatus();
		f.ShowDialog();
		f.Dispose();
	}

	void bHilfe_Click(object sender, EventArgs e)
	{
		HelpNavigator hn = HelpNavigator.KeywordIndex; // Index
		// Opens the help file from the stick path at the keyword-index entry for the main menu. F1
		// also reaches this through PRAXISstick_KeyUp.
		Help.ShowHelp(this, CheckData.GetPath() + Konstanten.HILFE, hn, "Hauptmenü");
	}

	void bOK_Click(object sender, EventArgs e)
	{
		// Closing raises PRAXISstick_FormClosing, which saves or discards this session's decoded
		// files.
		Close();	
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer container when there is one, then lets the base Form release its
		// controls.
		if(disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
}
}

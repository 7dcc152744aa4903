namespace PRAXIS_Stick
{
    /// <summary>
    /// Listet die Impfungen aus Impfungen.xml (Datensaetze Impfung) wie die Allergien, mit dem
    /// Arzt aus Aerzte.xml, die neuesten zuerst.
    /// </summary>
    public class Impfungen : Allergien
    {
        public Impfungen()
            : base("Impfungen.xml", "Impfung", "Datum", "Impfungen")
        {
        }
    }
}

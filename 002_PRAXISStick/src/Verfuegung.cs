namespace PRAXIS_Stick
{
    /// <summary>
    /// Patientenverfuegung aus Verfuegung.xml (Datum, Bemerkung, Verfuegung), wie das Testament erst
    /// nach dem Passwort editierbar.
    /// </summary>
    public class Verfuegung : Testament
    {
        public Verfuegung(string cid)
            : base(cid, "Verfuegung", "Patientenverfügung")
        {
        }
    }
}

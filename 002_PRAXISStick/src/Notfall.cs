namespace PRAXIS_Stick
{
    /// <summary>
    /// Notfalldaten aus Notfall.xml (Datum, Bemerkung, Notfall), wie das Testament erst nach dem
    /// Passwort editierbar.
    /// </summary>
    public class Notfall : Testament
    {
        public Notfall(string cid)
            : base(cid, "Notfall", "Notfalldaten")
        {
        }
    }
}

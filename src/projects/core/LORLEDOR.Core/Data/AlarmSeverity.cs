namespace LORLEDOR.Core
{
    /// <summary>
    /// Enumeration used to define how to treat the alarm file
    /// </summary>
    public enum AlarmSeverity : ushort
    {
        /// <summary>
        /// The pending levels 2 to 5 sit below all the settled levels, which start at Low = 250.
        /// </summary>
        Normal = 1,
        PendingLow = 2,
        PendingMedium = 3,
        PendingHigh = 4,
        PendingCritical = 5,
        Low = 250,
        Medium = 500,
        High = 750,
        Stale = 900,
        Critical = 1000
    }
}

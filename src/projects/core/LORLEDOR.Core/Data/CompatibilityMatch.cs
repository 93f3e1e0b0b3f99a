namespace LORLEDOR.Core
{
    /// <summary>
    /// GetRuntimeCompatibilityLevel parses members by name from configuration, so renaming one
    /// breaks existing settings.
    /// </summary>
    public enum CompatibilityMatch
    {
        /// <summary>
        /// Completely incompatible with another vesion of LORLEDOR.Core
        /// </summary>
        NotCompatible,
        /// <summary>
        /// Use any method that can be found (including casting),
        /// </summary>
        Generic,
        /// <summary>
        /// Try not to use reflection at all, but may be necessary to get it to work.
        /// </summary>        
        Partial,
        /// <summary>
        /// Default when the compatibility setting is missing or cannot be parsed.
        /// </summary>
        Good,
        Exact
    }
}

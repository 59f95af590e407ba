namespace ValbeVan
{
	/// <summary>
	/// Enumeration of logging level
	/// </summary>
	public enum LoggingLevelEnum
    {
        /// <summary>
        /// Values rise with severity in steps of ten.
        /// </summary>
        None = 0,
        Debug = 10,
        Info = 20,
        Warning =30,
        Error =40,
        Critical =50

    }//End of enum
}//End of namespace

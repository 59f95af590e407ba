namespace ValbeVan
{
	/// <summary>
	/// Enumeration of commands
	/// </summary>
	public enum CommandEnum
	{
		/// <summary>
		/// The numbers leave gaps between commands.
		/// </summary>
		Unknown = -1,
		Connect = 10,
		Check = 20,
		Output = 30,
		License = 40,
		Log = 50,
		Help = 60,
		Version = 70
	}//End of enum
}//End of namespace

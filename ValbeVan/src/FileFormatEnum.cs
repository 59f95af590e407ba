namespace ValbeVan
{
	/// <summary>
	/// Enumeration of file formats
	/// </summary>
	public enum FileFormatEnum
	{
		/// <summary>
		/// Numbering starts at 1, so default(FileFormatEnum) matches no format.
		/// </summary>
		Tab =1,

		Csv =2,

		Pipe = 3,

		Xml = 4,
		Json=5

	}//End of enum
}//End of namespace

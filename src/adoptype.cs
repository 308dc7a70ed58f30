namespace evnerel
{
	/// <summary>
	/// Operator option type
	/// </summary>
	public enum adoptype
	{

		/// <summary>
		/// 0
		/// </summary>
		none,

		/// <summary>
		/// 1
		/// </summary>
		constant,

		/// <summary>
		/// 2
		/// </summary>
		variable,

		/// <summary>
		/// 3
		/// </summary>
		reference,

	} 
} // end of namespace evnerel

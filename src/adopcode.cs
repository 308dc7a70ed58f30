namespace evnerel
{
	/// <summary>
	/// Operator option type
	/// </summary>
	public enum adopcode
	{

		/// <summary>
		/// 0
		/// </summary>
		add,

		/// <summary>
		/// 1
		/// </summary>
		sub,

		/// <summary>
		/// 2
		/// </summary>
		mul,

		/// <summary>
		/// 3
		/// </summary>
		div,

		/// <summary>
		/// 4
		/// </summary>
		pow,

		/// <summary>
		/// 5
		/// </summary>
		exp,

		/// <summary>
		/// 6
		/// </summary>
		log,

		/// <summary>
		/// 7
		/// </summary>
		ret,

	} 
} // end of namespace evnerel

using System.Runtime.CompilerServices;

namespace evnerel
{
	public class dvalue
	{
		/// <summary>
		/// Special double value representing infinity.
		/// </summary>
		public const double infinity=1.0e30;

	} // dvalue
}

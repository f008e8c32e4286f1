namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Add coating to media.
	/// Uncoated, single sided or double sided.
	/// </summary>
	public enum Coating
	{
		/// <summary>
		/// Unknown takes value 0, shifting every other member up by one on the wire.
		/// </summary>
		Unknown,
		/// <summary>
		/// <para> Do not coat the pdl output </para>
		/// </summary>
		Uncoated,
		/// <summary>
		/// <para> Coat pdl output only on front side </para>
		/// </summary>
		SingleSided,
		/// <summary>
		/// <para> Coat pdl output on both sides </para>
		/// </summary>
		DoubleSided
	}
}

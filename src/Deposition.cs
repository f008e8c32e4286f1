namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Indicates the deposition direction.
	/// A printed sheet can be deposited face up or face down in the tray.
	/// This enumeration lists all supported deposition directions.
	/// </summary>
	public enum Deposition
	{
		/// <summary>
		/// <para> Deposit face down. </para>
		/// </summary>
		FaceDown,
		/// <summary>
		/// <para> Deposit face up. </para>
		/// </summary>
		FaceUp,
		/// <summary>
		/// <para> No preference in deposition direction. </para>
		/// </summary>
		FaceDontCare
	}
}

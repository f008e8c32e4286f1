namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Bitmap type to indicate the type of the bitmap on the trays.
	/// Possible options are white and non-white.
	/// </summary>
	public enum BitmapType
	{
		/// <summary>
		/// <para> Bitmap type is a color bitmap. </para>
		/// </summary>
		Color,
		/// <summary>
		/// <para> Bitmap type is a black and white bitmap. </para>
		/// </summary>
		BlackWhite
	}
}

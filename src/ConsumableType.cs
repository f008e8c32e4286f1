/*
 * Consumable kinds numbered 0 to 11 in declaration order; those numbers are what goes on the wire,
 * so reordering members changes the encoding.
 */
namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Consumable Type
	/// </summary>
	public enum ConsumableType
	{
		FrontSideInkCyan,
		FrontSideInkMagenta,
		FrontSideInkYellow,
		FrontSideInkBlack,
		FrontSideInkMicr,
		FrontSideColorGrip,
		BackSideInkMagenta,
		BackSideInkCyan,
		BackSideInkYellow,
		BackSideInkBlack,
		BackSideInkMicr,
		BackSideColorGrip
	}
}

namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Consumables for finishing are defined.
	/// </summary>
	public enum Consumable
	{
		/// <summary>
		/// <para> Finishing staple, first type </para>
		/// </summary>
		Staple1,
		/// <summary>
		/// <para> Finishing staple, second type </para>
		/// </summary>
		Staple2,
		/// <summary>
		/// The toner and glue members follow the staples, so their wire values start at 2.
		/// </summary>
		TonerC,
		TonerM,
		TonerY,
		TonerK1,
		TonerK2,
		Glue
	}
}

namespace Ixvera.IFace.PrintI
{
	/// <summary>
	/// Is it allowed to repost or not
	/// If no, then repost can never be done
	/// If yed, then repost can be done when nothing was printed yet on a document
	/// </summary>
	public enum EngineRecoveryAllowedType
	{
		/// <summary>
		/// <para> Repost is always allowed </para>
		/// </summary>
		Yes,
		/// <summary>
		/// <para> Repost is allowed if nothing is printed yet </para>
		/// </summary>
		IfNothingPrinted,
		/// <summary>
		/// <para> Repost is never allowed </para>
		/// </summary>
		No
	}
}

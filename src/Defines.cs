/// <summary>
/// Holds the module name as a compile-time constant for internal use.
/// </summary>
internal struct Defines
{
	public const string ModuleName = "PRINTI";
}

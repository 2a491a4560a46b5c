namespace Brimeto.Sally.CameraSInternal
{
	/// <summary>
	/// Instrument face, first or second.
	/// </summary>
	public enum Face
	{
		Face1 = 1,
		Face2 = 2,
	}
} // End of Namespace

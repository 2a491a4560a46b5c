namespace Brimeto.Sally.LaserPointerInternal
{
	/// <summary>
	/// Laser pointer power.
	/// </summary>
	public enum PowerMode
	{
		Off = 0,
		On = 1,
	}
	/// <summary>
	/// Laser pointer steady or flashing.
	/// </summary>
	public enum FlashingMode
	{
		Steady = 0,
		Flashing = 1,
	}
} // End of Namespace

/*
 * Two uint enums offering Disable, Manual and Iso modes, numbered 0 to 2.
 */
namespace Brimeto.Sally.CameraDeveloper
{
	public enum NoiseMode3D : uint
	{
		Disable = 0,
		Manual = 1,
		Iso = 2,
	}
	public enum EdgeFilterMode3D : uint
	{
		Disable = 0,
		Manual = 1,
		Iso = 2,
	}
} // End of Namespace

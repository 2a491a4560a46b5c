/*
 * Turns a seed into a 32-bit key for an access level and back: Encode rotates the seed left by the
 * level byte, rearranges its bits with Swap and XORs in the level repeated in all four bytes,
 * while Decode applies those steps in reverse order.
 */
using Brimeto.Core.CommonTypes;

namespace Brimeto.Xnp.Common.HelpClasses
{
  public static class AccessLevelHelper
  {
    private static uint RotateLeft(uint value, byte count)
    {
      // Counts are reduced modulo 32. At 0 the right shift by 32 is masked to 0 by C#, so the OR
      // returns the value unchanged.
      return value << (int)count % 32 | value >> 32 - (int)count % 32;
    }

    private static uint RotateRight(uint value, byte count)
    {
      return value >> (int)count % 32 | value << 32 - (int)count % 32;
    }

    private static uint Swap(uint value)
    {
      return (value & 4290772992u) >> 22 | (value & 64512u) << 6 | (value & 4128768u) >> 6 | (value & 1023u) << 22;
    }

    public static uint Encode(byte accessLevel, uint seed)
    {
      var num = Swap(RotateLeft(seed, accessLevel));
      return (uint)(int)((uint)accessLevel << 24 | (uint)accessLevel << 16 | (uint)accessLevel << 8 | accessLevel) ^ num;
    }

    public static uint Decode(byte accessLevel, uint key)
    {
      return RotateRight(Swap(((uint)accessLevel << 24 | (uint)accessLevel << 16 | (uint)accessLevel << 8 | accessLevel) ^ key), accessLevel);
    }

    public static uint GetKey(InstrumentAccessLevel accessLevel, uint seed)
    {
      switch (accessLevel)
      {
        case InstrumentAccessLevel.UserAccessLevel:
          return Encode((byte)accessLevel, seed);

        case InstrumentAccessLevel.ForemanAccessLevel:
          return Encode((byte)accessLevel, seed);

        case InstrumentAccessLevel.FactoryAccessLevel:
          return Encode((byte)accessLevel, seed);

        // Other levels get 0 rather than a key.
        default:
          return 0U;
      }
    }
  }
}

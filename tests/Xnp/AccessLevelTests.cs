/*
 * Checks the access-level key helpers on a fixed seed: for each level the key equals the encoding
 * of the seed and decodes back to it, and a key for the wrong level, a key with one bit flipped,
 * or an undefined level do not reproduce it.
 */
using Brimeto.Core.CommonTypes;
using Brimeto.Xnp.Common.HelpClasses;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class AccessLevelTests
    {
        private const uint Seed = 0x12345678;

        [Fact]
        public void TheKeyOfALevelDecodesBackToTheSeed()
        {
            foreach (var level in new[] { InstrumentAccessLevel.UserAccessLevel, InstrumentAccessLevel.ForemanAccessLevel, InstrumentAccessLevel.FactoryAccessLevel })
            {
                uint key = AccessLevelHelper.GetKey(level, Seed);
                // GetKey must agree with Encode on the level's byte value.
                Assert.Equal(AccessLevelHelper.Encode((byte)level, Seed), key);
                Assert.Equal(Seed, AccessLevelHelper.Decode((byte)level, key));
            }
        }

        [Fact]
        public void AWrongKeyIsNotTheKey()
        {
            uint userKey = AccessLevelHelper.GetKey(InstrumentAccessLevel.UserAccessLevel, Seed);
            Assert.NotEqual(userKey, AccessLevelHelper.GetKey(InstrumentAccessLevel.FactoryAccessLevel, Seed));
            // A user-level key decoded as factory level must not give back the seed.
            Assert.NotEqual(Seed, AccessLevelHelper.Decode((byte)InstrumentAccessLevel.FactoryAccessLevel, userKey));
            // Flipping the lowest bit of a valid key must stop it decoding to the seed.
            Assert.NotEqual(Seed, AccessLevelHelper.Decode((byte)InstrumentAccessLevel.UserAccessLevel, userKey ^ 1));
            // Level value 0 yields a key of 0.
            Assert.Equal(0U, AccessLevelHelper.GetKey((InstrumentAccessLevel)0, Seed));
        }
    }
}

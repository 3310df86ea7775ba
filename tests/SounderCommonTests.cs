/*
 * Unit tests for the sounder's shared types: ping event arguments, subscription-state and setting
 * enums, handler delegates, and the two ping-frequency enums. Each test builds values directly and
 * calls handlers as plain delegates, so no device or event source is involved. The checks cover
 * three things: constructor values come back through properties, the data array is shared rather
 * than copied, and enum names survive a string round trip.
 */
using System;
using Xunit;

namespace Torrimex.Navsuite.SounderCommon.Tests
{
    public class SounderCommonTests
    {
        /// <summary>
        /// Builds a ping whose scalar fields all differ (7, 42, 250, 15, 2, 100, 512), so a swapped
        /// constructor argument shows up as a failed assertion. The caller's array is passed in so
        /// tests can check reference identity.
        /// </summary>
        static SounderPingEventArgs NewPing(byte[] data)
        {
            Fish[] fish = { new Fish { _Depth = 12, _Size = 3 }, new Fish { _Depth = 20, _Size = 5 } };
            return new SounderPingEventArgs(7, 42, 250, 15, 2, 100, 512, SounderPingFrequencys.Frequency_50Khz, true, data, fish);
        }

        [Fact]
        public void PingReachesListenerWithConstructorValues()
        {
            byte[] data = { 1, 2, 3 };
            SounderPingEventArgs received = null;
            // The handler is invoked directly, so this checks only that the args object reaches it
            // with its values intact.
            EventHandler<SounderPingEventArgs> ping = (sender, e) => received = e;
            ping(this, NewPing(data));
            Assert.Equal(7, received.PingID);
            Assert.Equal(42, received.Depth);
            Assert.Equal(250, received.AmplitudeMax);
            Assert.Equal(15, received.NoiseFloor);
            Assert.Equal(2, received.Offset);
            Assert.Equal(100, received.Range);
            Assert.Equal(512, received.Samples);
            Assert.Equal(SounderPingFrequencys.Frequency_50Khz, received.Frequency);
            Assert.True(received.IsMixedFrequencyMode);
            // Same rather than Equal: the args must hold the caller's array itself, not a copy.
            Assert.Same(data, received.Data);
            Assert.Equal(2, received.FishList.Length);
            Assert.Equal(12, received.FishList[0].Depth);
            Assert.Equal(3, received.FishList[0].Size);
            Assert.Equal(20, received.FishList[1].Depth);
            Assert.Equal(5, received.FishList[1].Size);
        }

        [Fact]
        public void PingChangedAfterItIsBuilt()
        {
            byte[] data = { 1, 2, 3 };
            SounderPingEventArgs ping = NewPing(data);
            // Writing through Data changes the caller's array, because both refer to one buffer.
            ping.Data[0] = 9;
            Assert.Equal(9, data[0]);
            byte[] other = { 4, 5 };
            ping.Offset = 6;
            ping.Range = 200;
            ping.IsMixedFrequencyMode = false;
            ping.Data = other;
            Assert.Equal(6, ping.Offset);
            Assert.Equal(200, ping.Range);
            Assert.False(ping.IsMixedFrequencyMode);
            Assert.Same(other, ping.Data);
        }

        [Fact]
        public void SubscriptionStateChangeReachesListener()
        {
            SubscriptionStateChangeEventArgs received = null;
            EventHandler<SubscriptionStateChangeEventArgs> changed = (sender, e) => received = e;
            changed(this, new SubscriptionStateChangeEventArgs(SubscriptionState.InvalidRange));
            Assert.Equal(SubscriptionState.InvalidRange, received.State);
            // Every state must parse back from its own name to the same value.
            foreach (SubscriptionState state in Enum.GetValues<SubscriptionState>())
            {
                Assert.Equal(state, Enum.Parse<SubscriptionState>(state.ToString()));
            }
        }

        [Fact]
        public void SettingChangeReachesHandler()
        {
            // The start values differ from the ones set below, so the assertions pass only if the
            // delegates actually ran.
            SounderNoiseFilter filter = SounderNoiseFilter.Off;
            SounderPulsePower power = SounderPulsePower.Auto;
            NoiseFilterDelegate setFilter = f => filter = f;
            PulsePowerDelegate setPower = p => power = p;
            setFilter(SounderNoiseFilter.High);
            setPower(SounderPulsePower.Low);
            Assert.Equal(SounderNoiseFilter.High, filter);
            Assert.Equal(SounderPulsePower.Low, power);
            Assert.Equal(SounderNoiseFilter.Medium, Enum.Parse<SounderNoiseFilter>("Medium"));
            Assert.Equal(SounderPulsePower.High, Enum.Parse<SounderPulsePower>("High"));
            Assert.Equal(SounderPulseLengths.Long, Enum.Parse<SounderPulseLengths>("Long"));
            Assert.Equal(SounderWaterType.Fresh, Enum.Parse<SounderWaterType>("Fresh"));
        }

        [Fact]
        public void FrequencyMapsToUdpEnumByName()
        {
            // A cast keeps the underlying number, and here 50Khz becomes 200Khz, so the two enums
            // number their frequencies differently. Conversion must therefore go by name, as the
            // loop does.
            Assert.Equal(SounderPingFrequencysUDP.Frequency_200Khz, (SounderPingFrequencysUDP)SounderPingFrequencys.Frequency_50Khz);
            // Each frequency name must exist in the UDP enum and parse back to the original value.
            foreach (SounderPingFrequencys frequency in Enum.GetValues<SounderPingFrequencys>())
            {
                SounderPingFrequencysUDP udp = Enum.Parse<SounderPingFrequencysUDP>(frequency.ToString());
                Assert.Equal(frequency, Enum.Parse<SounderPingFrequencys>(udp.ToString()));
            }
        }
    }
}

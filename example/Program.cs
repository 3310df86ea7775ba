/*
 * Builds one sample ping carrying two fish and raises it through a local event to a console
 * handler. It then changes the ping's range, converts its frequency to the UDP enum, calls two
 * setting delegates and raises a subscription notice. Handlers are attached before anything is
 * raised.
 */
using System;

namespace Torrimex.Navsuite.SounderCommon.Example
{
    // Plays the caller's part: a driver would raise these; here the program raises them itself.
    class Program
    {
        static event EventHandler<SounderPingEventArgs> Ping;
        static event EventHandler<SubscriptionStateChangeEventArgs> SubscriptionChanged;

        static void Main()
        {
            // Handlers must be attached before any raise: invoking an event with no subscribers
            // throws NullReferenceException, since the event field is then null.
            Ping += (sender, e) =>
            {
                Console.WriteLine($"Ping {e.PingID}: depth {e.Depth}, amplitude max {e.AmplitudeMax}, noise floor {e.NoiseFloor}, offset {e.Offset}, range {e.Range}, samples {e.Samples}, {e.Frequency}, mixed {e.IsMixedFrequencyMode}, {e.Data.Length} bytes");
                foreach (Fish fish in e.FishList)
                {
                    Console.WriteLine($"  fish at depth {fish.Depth}, size {fish.Size}");
                }
            };
            SubscriptionChanged += (sender, e) => Console.WriteLine($"Subscription: {e.State}");

            Fish[] fishList = { new Fish { _Depth = 12, _Size = 3 }, new Fish { _Depth = 20, _Size = 5 } };
            SounderPingEventArgs ping = new SounderPingEventArgs(1, 42, 250, 15, 0, 100, 4, SounderPingFrequencys.Frequency_50Khz, false, new byte[] { 10, 80, 200, 30 }, fishList);
            Ping(null, ping);

            ping.Range = 200;
            Console.WriteLine($"New range: {ping.Range}");

            // Converts by member name, not by numeric value, so the two enums' numbers may differ.
            // Enum.Parse throws ArgumentException if the UDP enum lacks that name.
            SounderPingFrequencysUDP udp = Enum.Parse<SounderPingFrequencysUDP>(ping.Frequency.ToString());
            Console.WriteLine($"Frequency {ping.Frequency} ({(int)ping.Frequency}) is UDP {udp} ({(int)udp})");

            // These delegates only print the value they receive.
            NoiseFilterDelegate setNoiseFilter = filter => Console.WriteLine($"Noise filter: {filter}");
            PulsePowerDelegate setPulsePower = power => Console.WriteLine($"Pulse power: {power}");
            setNoiseFilter(SounderNoiseFilter.Medium);
            setPulsePower(SounderPulsePower.High);

            SubscriptionChanged(null, new SubscriptionStateChangeEventArgs(SubscriptionState.Subscribed));
        }
    }
}

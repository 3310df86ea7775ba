/*
 * Declares the shared sounder settings: two delegates that receive a chosen noise filter or pulse
 * power, and enums for pulse length, water type and ping frequency. Each enum keeps the default
 * numbering from zero, so the order of its members fixes its integer values.
 */
using System.Reflection;

namespace Torrimex.Navsuite.SounderCommon
{
    public delegate void NoiseFilterDelegate(SounderNoiseFilter args);
    public delegate void PulsePowerDelegate(SounderPulsePower args);

    [Obfuscation(Feature = "renaming")]
    public enum SounderNoiseFilter
    {
        Off,
        Medium,
        High
    }

    [Obfuscation(Feature = "renaming")]
    public enum SounderPulsePower
    {
        Auto,
        Low,
        Medium,
        High
    }

    [Obfuscation(Feature = "renaming")]
    public enum SounderPulseLengths
    {
        Auto,
        Short,
        Medium,
        Long
    }

    [Obfuscation(Feature = "renaming")]
    public enum SounderWaterType
    {
        Salt,
        Fresh
    }

    [Obfuscation(Feature = "renaming")]
    public enum SounderPingFrequencys
    {
        /// <summary>
        /// Here Frequency_200Khz is 1 and Frequency_50Khz is 2.
        /// </summary>
        Frequency_Mixed,
        Frequency_200Khz,
        Frequency_50Khz
    }

    [Obfuscation(Feature = "renaming")]
    public enum SounderPingFrequencysUDP
    {
        /// <summary>
        /// The UDP enum lists the same names in another order (Frequency_50Khz is 1), so casting an
        /// integer between the two enums turns 200 kHz into 50 kHz.
        /// </summary>
        Frequency_Mixed,
        Frequency_50Khz,
        Frequency_200Khz
    }
}

/*
 * Carries one sounder ping to event handlers: its ID, depth, amplitude and noise values, offset
 * and range, sample count, frequency, raw data bytes and detected fish. The constructor sets every
 * value. Afterwards only Offset, Range, IsMixedFrequencyMode and Data can be changed. The fish
 * struct exposes public fields behind read-only properties.
 */
using System;

namespace Torrimex.Navsuite.SounderCommon
{
    public struct Fish
    {
        /// <summary>
        /// Both fields are public, so code can set them directly, while the properties only read
        /// them; a default Fish has depth and size 0.
        /// </summary>
        public int _Depth;

        public int _Size;

        public int Depth
        {
            get
            {
                return _Depth;
            }
        }

        public int Size
        {
            get
            {
                return _Size;
            }
        }
    }

    public class SounderPingEventArgs : EventArgs
    {
        int _ID;
        int _Depth;
        int _NoiseFloor;
        int _AmplitudeMax;
        int _Offset;
        int _Range;
        int _Samples;
        SounderPingFrequencys _Frequency;
        bool _IsMixedFrequencyMode;
        /// <summary>
        /// Data and FishList hold the caller's arrays themselves, not copies, so later changes to
        /// those arrays show through these args; null is stored as given.
        /// </summary>
        byte[] _Data;
        Fish[] _FishList;

        public int PingID
        {
            get { return _ID; }
        }

        public int Depth
        {
            get { return _Depth; }
        }

        public int NoiseFloor
        {
            get { return _NoiseFloor; }
        }

        public int AmplitudeMax
        {
            get { return _AmplitudeMax; }
        }

        public int Offset
        {
            get { return _Offset; }
            set { _Offset = value; }
        }

        public int Range
        {
            get
            {
                return _Range;
            }
            set
            {
                _Range = value;
            }
        }

        public int Samples
        {
            get
            {
                return _Samples;
            }
        }

        public SounderPingFrequencys Frequency
        {
            get
            {
                return _Frequency;
            }
        }

        /// <summary>
        /// Nothing ties this flag to Frequency; either can be set to disagree with the other.
        /// </summary>
        public bool IsMixedFrequencyMode
        {
            get { return _IsMixedFrequencyMode; }
            set { _IsMixedFrequencyMode = value; }
        }

        public Fish[] FishList
        {
            get { return _FishList; }
        }

        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// The parameter order puts AmplitudeMax before NoiseFloor, which differs from the field
        /// order, so positional callers must keep that order or the two values swap silently.
        /// </summary>
        public SounderPingEventArgs(int ID, int Depth, int AmplitudeMax, int NoiseFloor, int Offset, int Range, int Samples, SounderPingFrequencys Frequency, bool MixedFrequencyMode, byte[] Data,Fish[] fish)
        {
            _ID = ID;
            _Depth = Depth;
            _AmplitudeMax = AmplitudeMax;
            _NoiseFloor = NoiseFloor;
            _Offset = Offset;
            _Range = Range;
            _Samples = Samples;
            _Frequency = Frequency;
            _Data = Data;
            _FishList = fish;
            _IsMixedFrequencyMode = MixedFrequencyMode;
        }
    }
}

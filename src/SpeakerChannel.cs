/*
 * Holds one speaker channel as an ID string plus an unsigned value, with equality and hashing over
 * both fields so channels compare by content; an empty ID and zero are the defaults.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Contract.Audio.SpeakerChannelsLib
{
    [Serializable]
    [DataContract]
    public class SpeakerChannel : ICloneable, IEquatable<SpeakerChannel>
    {
        [DataMember(Order = 1)]
        [DefaultValue("")]
        public string ID { get; set; }
        [DataMember(Order = 2)]
        [DefaultValue(0)]
        public UInt32 Value { get; set; }

        /// <summary>
        /// Starts with an empty ID rather than null, since GetHashCode and Equals call members on
        /// ID and would throw on a null one.
        /// </summary>
        public SpeakerChannel()
        {
            ID = string.Empty;
            Value = 0;
        }

        public SpeakerChannel(SpeakerChannel other)
        {
            ID = other.ID;
            Value = other.Value;
        }

        #region ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        public SpeakerChannel Clone()
        {
            return this.Copy();
        }

        #endregion

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds both fields into a seed of 1653: for an ID hash h and a Value of 5 the
                // result is (1653 + h) * 87 + 5, wrapping silently on overflow.
                var hash = 19 * 87;
                hash = hash + ID.GetHashCode();
                hash = hash * 87 + Value.GetHashCode();
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as SpeakerChannel;
            //Is the other object a null reference or not the same type: same as "Equals(other, null)"
            if (other == null)
            {
                return false;
            }
            return Equals(other);
        }

        #region IEquatable<SpeakerChannel> Member

        public bool Equals(SpeakerChannel other)
        {
            // The ID comparison is ordinal and case-sensitive, so IDs differing only in case are
            // unequal.
            return other != null && ID.Equals(other.ID) && Value.Equals(other.Value);
        }

        #endregion

        public override string ToString()
        {
            return "ID: " + ID + Environment.NewLine +
                    "Value: " + Value;
        }
    }
}

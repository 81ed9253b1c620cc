/*
 * Wraps a list of speaker channels as a feature. A GenericFeature carries the feature's name, ID
 * and device, and the list holds the channels. Equality and hashing cover the feature data and
 * every channel in list order. The copy constructor rebuilds each channel, so a copy's list and
 * channels can change without affecting the source. Serialization goes through data contracts, and
 * XML serialization skips the GenericFeature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Contract.Common;

namespace Contract.Audio.SpeakerChannelsLib
{
    [Serializable]
    [DataContract]
    public class SpeakerChannels : IFeature, ICloneable, IEquatable<SpeakerChannels>
    {
        /// <summary>
        /// The default constructor stamps this name and ID onto the Feature of each instance it
        /// builds.
        /// </summary>
        public static readonly string _name = "SpeakerChannels";
        public static readonly Guid _id = Guid.Parse("E0E03D4B-D0ED-419D-9C51-3457926EE2DB");
        #region IFeature  

        [DataMember(Order = 1)]
        [XmlIgnore]
        public GenericFeature GenericFeature { get; set; }
        #endregion

        /// <summary>
        /// IsRequired makes DataContractSerializer reject input that lacks the list. That
        /// serializer does not run constructors, so after deserialization the list comes only from
        /// the data.
        /// </summary>
        [DataMember(Order = 2, IsRequired = true)]
        public List<SpeakerChannel> SpeakerChannelList { get; set; }

        public SpeakerChannels()
        {
            GenericFeature = new GenericFeature();
            GenericFeature.Feature.Name = _name;
            GenericFeature.Feature.Id = _id;
            SpeakerChannelList = new List<SpeakerChannel>();
        }

        /// <summary>
        /// Copies the other instance's GenericFeature and channels, so the two share nothing that
        /// can change.
        /// </summary>
        public SpeakerChannels(SpeakerChannels other)
        {
            GenericFeature = other.GenericFeature.Copy();
            SpeakerChannelList = other.SpeakerChannelList.Select(channel => new SpeakerChannel(channel)).ToList();
        }

        #region ICloneable

        object ICloneable.Clone()
        {
            return Clone();
        }

        public SpeakerChannels Clone()
        {
            return this.Copy();
        }

        #endregion

        #region IEquales<SpeakerChannels> Member

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 19 * 87;
                // Feature is read from GenericFeature, so it is hashed alongside it; the list adds
                // its channels' hashes in order.
                hash = hash + Feature.GetHashCode();
                hash = hash * 87 + GenericFeature.GetHashCode();
                // Folds in each channel in order, so the same channels in another order usually
                // hash differently; an empty list leaves the hash unchanged.
                hash = SpeakerChannelList.Aggregate(hash, (sum, channel) => sum * 87 + channel.GetHashCode());
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as SpeakerChannels;
            //Is the other object a null reference or not the same type: same as "Equals(other, null)"
            if (other == null)
            {
                return false;
            }
            return Equals(other);
        }

        #endregion

        #region IEquatable<SpeakerChannels> Member

        /// <summary>
        /// SequenceEqual compares elements through SpeakerChannel's IEquatable Equals, so two empty
        /// lists match and lists of different lengths do not.
        /// </summary>
        public bool Equals(SpeakerChannels other)
        {
            // The lists are compared channel by channel, in order.
            return other != null && Feature.Equals(other.Feature) 
                && GenericFeature.Equals(other.GenericFeature)
                && SpeakerChannelList.SequenceEqual(other.SpeakerChannelList);
        }

        #region IFeature
        /// <summary>
        /// Reads and writes the device held by GenericFeature, so this property and
        /// GenericFeature.Device are the same state.
        /// </summary>
        public Device Device
        {
            get { return GenericFeature.Device; }
            set { GenericFeature.Device = value; }
        }

        public Feature Feature
        {
            get { return GenericFeature.Feature; }
        }
        #endregion
        #endregion

        public override string ToString()
        {
            // Each channel is joined through its own ToString, so every channel spans two lines;
            // an empty list leaves the text ending in "Channels: ".
            var speakerString = string.Join(Environment.NewLine, SpeakerChannelList);
            return GenericFeature +
                    Environment.NewLine +
                    "Channels: "+ speakerString;
        }
    }

}

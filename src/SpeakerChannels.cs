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
        /// Fixed name and id written into the Feature of every new instance.
        /// </summary>
        public static readonly string _name = "SpeakerChannels";
        public static readonly Guid _id = Guid.Parse("E0E03D4B-D0ED-419D-9C51-3457926EE2DB");
        #region IFeature  

        /// <summary>
        /// Left out of XML serialization but still carried by the data contract.
        /// </summary>
        [DataMember(Order = 1)]
        [XmlIgnore]
        public GenericFeature GenericFeature { get; set; }
        #endregion

        /// <summary>
        /// IsRequired makes data contract deserialization fail when this element is absent.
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
        /// Takes the other instance's GenericFeature and list by reference rather than copying
        /// them, so changes through either instance show in both.
        /// </summary>
        public SpeakerChannels(SpeakerChannels other)
        {
            GenericFeature = other.GenericFeature;
            SpeakerChannelList = other.SpeakerChannelList;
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
                // its reference hash, since List<T> does not override GetHashCode.
                hash = hash + ((object)Feature).GetHashCode();
                hash = hash * 87 + ((object)GenericFeature).GetHashCode();
                hash = hash * 87 + SpeakerChannelList.GetHashCode();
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

        public bool Equals(SpeakerChannels other)
        {
            // List<T>.Equals compares references, so two instances holding equal channels in
            // separate lists are not equal.
            return other != null && Feature.Equals(other.Feature) 
                && GenericFeature.Equals(other.GenericFeature)
                && SpeakerChannelList.Equals(other.SpeakerChannelList);
        }

        #region IFeature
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
            // Each channel prints its ID and Value on separate lines, one channel after another
            // after the "Channels: " label.
            var speakerString = string.Join<SpeakerChannel>(Environment.NewLine, SpeakerChannelList.ToArray());
            return GenericFeature +
                    Environment.NewLine +
                    "Channels: "+ speakerString;
        }
    }

}

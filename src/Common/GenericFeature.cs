/*
 * Pairs a Feature with an optional Device. Equality, hashing and ToString all defer to those two
 * parts. The constructor creates the Feature, so it starts non-null, while Device stays null until
 * set.
 */
using System;
using System.Runtime.Serialization;

namespace Contract.Common
{
    [Serializable]
    [DataContract]
    public class GenericFeature : IEquatable<GenericFeature>
    {
        [DataMember(Order = 1)]
        public Feature Feature { get; set; }
        [DataMember(Order = 2)]
        public Device Device { get; set; }

        public GenericFeature()
        {
            Feature = new Feature();
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hash = 19 * 87;
                hash = hash + Feature.GetHashCode();
                // A null Device adds 0, so two instances without devices hash alike, matching
                // Equals.
                hash = hash * 87 + (Device == null ? 0 : Device.GetHashCode());
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GenericFeature);
        }

        public bool Equals(GenericFeature other)
        {
            // This two-argument call is object.Equals. Two null devices count as equal, a single
            // null counts as unequal, and otherwise Device.Equals decides.
            return other != null && Feature.Equals(other.Feature) && Equals(Device, other.Device);
        }

        public override string ToString()
        {
            // Only the feature is printed; the device never appears.
            return Feature.ToString();
        }
    }
}

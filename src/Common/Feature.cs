/*
 * Identifies a feature by a name and an identifier. Equality and hashing use both values, and both
 * are data-contract members, serialized with Name first.
 */
using System;
using System.Runtime.Serialization;

namespace Contract.Common
{
    [Serializable]
    [DataContract]
    public class Feature : IEquatable<Feature>
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }
        [DataMember(Order = 2)]
        public Guid Id { get; set; }

        public Feature()
        {
            // GetHashCode and Equals call methods on Name directly, so the empty default keeps a
            // new instance usable.
            Name = string.Empty;
        }

        public override int GetHashCode()
        {
            // The sums may exceed int range; unchecked makes them wrap instead of throwing, even
            // in a checked build.
            unchecked
            {
                var hash = 19 * 87;
                hash = hash + Name.GetHashCode();
                hash = hash * 87 + Id.GetHashCode();
                return hash;
            }
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Feature);
        }

        public bool Equals(Feature other)
        {
            // string.Equals(string) is ordinal, so "Left" and "left" make features unequal.
            return other != null && Name.Equals(other.Name) && Id.Equals(other.Id);
        }

        public override string ToString()
        {
            return "Name: " + Name + Environment.NewLine +
                    "Id: " + Id;
        }
    }
}

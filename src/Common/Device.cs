using System;
using System.Runtime.Serialization;

namespace Contract.Common
{
    /// <summary>
    /// Carries no data yet, so any two devices are equal.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Device : IEquatable<Device>
    {
        public override int GetHashCode()
        {
            return 19 * 87;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Device);
        }

        public bool Equals(Device other)
        {
            return other != null;
        }
    }
}

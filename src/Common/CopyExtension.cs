using System.IO;
using System.Runtime.Serialization;

namespace Contract
{
    public static class CopyExtension
    {
        /// <summary>
        /// Deep copy through DataContractSerializer: the source is written and read back.
        /// </summary>
        public static T Copy<T>(this T source)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, source);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}

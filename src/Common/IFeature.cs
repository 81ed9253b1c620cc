/*
 * Exposes a GenericFeature together with its Device and read-only Feature.
 */
namespace Contract.Common
{
    public interface IFeature
    {
        GenericFeature GenericFeature { get; set; }
        Device Device { get; set; }
        Feature Feature { get; }
    }
}

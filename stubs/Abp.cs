// Stand-in for the ABP framework's Volo.Abp.Data and Volo.Abp.ObjectExtending packages, which the
// NuGet registry served here does not hold. Only the members that this library's code uses.
namespace Volo.Abp.Data
{
    /// <summary>
    /// Extra properties of an object, by name.
    /// </summary>
    public class ExtraPropertyDictionary : Dictionary<string, object?>
    {
    }
}

namespace Volo.Abp.ObjectExtending
{
    using Volo.Abp.Data;

    /// <summary>
    /// Base of the models that carry extra properties beside their own.
    /// </summary>
    public class ExtensibleObject
    {
        public ExtraPropertyDictionary ExtraProperties { get; protected set; } = [];
    }
}

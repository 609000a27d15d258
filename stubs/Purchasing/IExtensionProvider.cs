// Stand-in for Unity IAP's IExtensionProvider: the store-specific extensions handed over on initialisation.
namespace UnityEngine.Purchasing
{
    public interface IExtensionProvider
    {
    }
}

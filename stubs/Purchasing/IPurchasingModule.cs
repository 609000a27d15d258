// Stand-in for Unity IAP's IPurchasingModule: a store module a ConfigurationBuilder is made from.
namespace UnityEngine.Purchasing
{
    public interface IPurchasingModule
    {
    }
}

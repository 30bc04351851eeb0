// Stand-in for Unity IAP (UnityEngine.Purchasing.Security): the game imports this namespace but
// names nothing from it; this type only makes the namespace exist.
namespace UnityEngine.Purchasing.Security
{
    internal static class SecurityNamespace
    {
    }
}

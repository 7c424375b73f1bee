/*
 * Key categories and key lifecycle states, each backed by an integer starting at zero.
 */
namespace Fentevo.CustomCryptoKeys
{
    internal enum KeyTypes
    {
        Undefined = 0,
        V9CommKey,
        DistributorLockartKey,
        LockartKey,
        Fentevo3ProKey,
        ThirdPartyKey,
        DatabaseKey,
    }
    internal enum KeyStatus
    {
        Archived = 0,
        CurrentKey,
        OldKey
    }
}

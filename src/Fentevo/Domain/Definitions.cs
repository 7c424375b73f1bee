/*
 * Enums and a counter class shared by the repositories. UserCardKeyStatus is compared with stored
 * numbers, and ServiceIds, TraceAction and ServiceCallerTypes are written as numbers. Each takes
 * 0, 1, 2 and so on from its position, so inserting a member in the middle renumbers every member
 * after it.
 */
namespace Fentevo.Domain
{
    /// <summary>
    /// 3PRO key state of a user's card.
    /// </summary>
    public enum UserCardKeyStatus
    {
        Undefined,
        Pending,
        Changed,
        Canceled,
        Error
    }

    /// <summary>
    /// Holds one counter per UserCardKeyStatus member, summed over both card tables by
    /// GetProtocolCardStatusCount.
    /// </summary>
    public class ProtocolCardStatusCount
    {
        public int Undefined { get; set; }
        public int Pending { get; set; }
        public int Changed { get; set; }
        public int Canceled { get; set; }
        public int Error { get; set; }
    }

    /// <summary>
    /// Card types that carry no 3PRO key; 0 is a plain card.
    /// </summary>
    public enum Card
    {
        BL = 1,
        BL_MORE = 2
    }

    public enum ServiceIds
    {
        AdminCryptoKeysLoadAllKeys,
        AdminCryptoKeysGenerateKey,
        AdminCryptoKeysEnableCustomV9CommKey,
        AdminCryptoKeysDisableCustomV9CommKey,
        AdminCryptoKeysImportKey,
        AdminCryptoKeysChangeKeyData,
        AdminCryptoKeysDeleteKey,
        AdminCryptoKeysExportKey,
        Admin3ProKeysEnableCustomKey,
        Admin3ProKeysDisableCustomKey
    }

    public enum TraceAction
    {
        Read,
        Insert,
        Write,
        Delete
    }

    public enum ServiceCallerTypes
    {
        Administrator
    }

    public enum ActionTypes
    {
        atAllowOpen
    }
}

namespace Fentevo.FentevoLib.Definitions { }

namespace Fentevo.Application.Languages { }

/*
 * Counts physical cards by their 3PRO key status across the Users and UserCards tables. Both
 * queries use the same WHERE condition from PhysicalCardCondition. It leaves out deleted rows,
 * empty cards, keypad entries and mobile entries, and in Users only, the two card types that carry
 * no 3PRO key.
 */
using System;
using System.Data.Common;
using Fentevo.DAL;
using Fentevo.Domain;

namespace Fentevo.Application.Repositories
{
    public static class UsersRepository
    {
        /// <summary>
        /// The condition that frmCustomV9CommKeys.SetProtocolCardStatus puts on the Users rows (or,
        /// for UserCards, without the card type) whose 3PRO key status it changes.
        /// </summary>
        internal static string PhysicalCardCondition(string prefix, bool users)
        {
            // The prefix goes in front of every column name; for example "u." gives "u.Deleted =
            // 0". With users set to true, BL and BL_MORE add "CardType NOT IN (1, 2)".
            return prefix + "Deleted = 0 AND " + prefix + "Card IS NOT NULL AND " + prefix + "Card <> ''"
                + (users ? " AND " + prefix + "CardType NOT IN (" + (int)Card.BL + ", " + (int)Card.BL_MORE + ")" : "")
                + " AND " + prefix + "UseKeypad = 0 AND " + prefix + "MobileCard = 0";
        }

        public static ProtocolCardStatusCount GetProtocolCardStatusCount()
        {
            ProtocolCardStatusCount count = new ProtocolCardStatusCount();
            foreach (string table in new[] { "Users", "UserCards" })
            {
                using (DbCommand command = DBManager.dbHelper.CreateCommand())
                {
                    command.CommandText = "SELECT Card3ProKeyStatus, COUNT(*) FROM " + table + " WHERE " + PhysicalCardCondition("", table == "Users") + " GROUP BY Card3ProKeyStatus";
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Convert.ToInt32 accepts whatever integer type the provider returns
                            // for COUNT(*).
                            int cards = Convert.ToInt32(reader.GetValue(1));
                            // A stored status outside the five known members matches no case, and
                            // its cards are not counted.
                            switch ((UserCardKeyStatus)Convert.ToInt32(reader.GetValue(0)))
                            {
                                case UserCardKeyStatus.Undefined: count.Undefined += cards; break;
                                case UserCardKeyStatus.Pending: count.Pending += cards; break;
                                case UserCardKeyStatus.Changed: count.Changed += cards; break;
                                case UserCardKeyStatus.Canceled: count.Canceled += cards; break;
                                case UserCardKeyStatus.Error: count.Error += cards; break;
                            }
                        }
                    }
                }
            }
            return count;
        }
    }
}

/*
 * Read-only window that lists card key status from two queries, first the card on each Users row
 * and then the UserCards rows, both added to one ListView. Column titles come from
 * TranslationManager with English defaults. Both queries run inside a single read lock from
 * LockManager.Locker. The constructor is private, so the window opens through Show(language),
 * which does not block.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Fentevo.Application.Managers;
using Fentevo.Application.Repositories;
using Fentevo.DAL;
using Fentevo.Domain;
using Fentevo.FentevoLib.Translations;

namespace CodeksServiceManager
{
    /// <summary>
    /// Lists the users and user cards whose physical card takes the 3PRO key, with the key status
    /// and when it changed.
    /// </summary>
    public class frmProtocolCardStatus : Form
    {
        private readonly ListView lvCards = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        private frmProtocolCardStatus(string language)
        {
            Text = TranslationManager.Translate("3pro_card_status", "3PRO key status of cards", language);
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(600, 400);
            lvCards.Columns.Add(TranslationManager.Translate("user", "User", language), 180);
            lvCards.Columns.Add(TranslationManager.Translate("card", "Card", language), 140);
            lvCards.Columns.Add(TranslationManager.Translate("status", "Status", language), 100);
            lvCards.Columns.Add(TranslationManager.Translate("changed_at", "Changed at", language), 150);
            Controls.Add(lvCards);

            using (LockManager.Locker.ReadLock())
            {
                // PhysicalCardCondition receives the column prefix: empty for the Users table and
                // c. for the aliased UserCards. Its second argument differs between the two
                // queries.
                AddCards("SELECT Name, Card, Card3ProKeyStatus, Card3ProKeyStatusChangedAt FROM Users WHERE " + UsersRepository.PhysicalCardCondition("", true) + " ORDER BY Name");
                AddCards("SELECT u.Name, c.Card, c.Card3ProKeyStatus, c.Card3ProKeyStatusChangedAt FROM UserCards c JOIN Users u ON u.Id = c.UserId WHERE "
                    + UsersRepository.PhysicalCardCondition("c.", false) + " ORDER BY u.Name");
            }
        }

        private void AddCards(string sql)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                command.CommandText = sql;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Columns are read by position: 0 is the name, 1 the card, 2 the key
                        // status and 3 the change time, matching both SELECT lists.
                        ListViewItem item = new ListViewItem(Convert.ToString(reader.GetValue(0)));
                        item.SubItems.Add(Convert.ToString(reader.GetValue(1)));
                        // The stored integer is shown by its UserCardKeyStatus member name, and a
                        // value with no member shows as its digits.
                        item.SubItems.Add(((UserCardKeyStatus)Convert.ToInt32(reader.GetValue(2))).ToString());
                        // A NULL change time shows as empty. Other times use the sortable s
                        // format, yyyy-MM-ddTHH:mm:ss.
                        item.SubItems.Add(reader.IsDBNull(3) ? "" : Convert.ToDateTime(reader.GetValue(3)).ToString("s"));
                        lvCards.Items.Add(item);
                    }
                }
            }
        }

        public static void Show(string language)
        {
            // The form is shown modeless with no owner. WinForms disposes a modeless form when it
            // is closed.
            new frmProtocolCardStatus(language).Show();
        }
    }
}

/*
 * Tests the crypto key window. A new window is opened for the first administrator before each test
 * and disposed after it. Each test clicks buttons or sets check boxes through Harness, answering
 * the prompts and message boxes that appear. It then checks the result in the key file, the
 * settings, the Traces table or the card key statuses of Users and UserCards. One test sets
 * CODEKS_SERVICE_STATUS to make the service report Running, and Dispose clears it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fentevo.Application.Repositories;
using Fentevo.CustomCryptoKeys;
using Fentevo.Domain;
using Fentevo.DomainMapper;
using Xunit;

namespace CodeksServiceManager.Tests
{
    public class CryptoKeysTests : IDisposable
    {
        private readonly frmCustomV9CommKeys form;

        public CryptoKeysTests()
        {
            Harness.UseDatabase();
            form = new frmCustomV9CommKeys(FentevoObjectCollection<Administrator>.GetAll().First(), "en");
            form.Show();
            // Handles the messages queued while the form was shown, before a test reads or clicks
            // its controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Clearing the variable lets the service status fall back to the ServiceStatus setting
            // or Stopped for the next test.
            Environment.SetEnvironmentVariable("CODEKS_SERVICE_STATUS", null);
            form.Dispose();
        }

        private T Control<T>(string name) => Harness.Get<T>(form, name);

        /// <summary>
        /// Returns the messages shown while the action ran; each answer handles one dialog that the
        /// action opens.
        /// </summary>
        private System.Collections.Generic.List<string> Click(string button, params Func<Form, bool>[] answers)
        {
            return Harness.WithDialogs(() => Control<Button>(button).PerformClick(), answers);
        }

        private System.Collections.Generic.List<string> Check(string box, bool value, params Func<Form, bool>[] answers)
        {
            return Harness.WithDialogs(() => Control<CheckBox>(box).Checked = value, answers);
        }

        /// <summary>
        /// One entry per key in the key file, made of name, type, status and key length in bytes
        /// and joined with commas; empty when there are no keys.
        /// </summary>
        private static string Keys() => string.Join(", ", KeysHandling.GetAllKeys(Harness.KeyFile).Select(k => k.Name + " " + k.Type + " " + k.Status + " " + k.keyData.Length));

        /// <summary>
        /// Counts one service's trace rows for admin id 1, the administrator these assertions
        /// expect the form to log under.
        /// </summary>
        private static int Traces(ServiceIds service) => int.Parse(Harness.Scalar("SELECT COUNT(*) FROM Traces WHERE ServiceId = @p0 AND AdminId = 1", (int)service));

        [Fact]
        public void GeneratingAKeyRotatesCurrentToOldToArchived()
        {
            Click("btnGenerateV9CommKey", Harness.Type("K1"));
            Click("btnGenerateV9CommKey", Harness.Type("K2"));
            Click("btnGenerateV9CommKey", Harness.Type("K3"));

            // After three generations the first key is Archived, the second OldKey and only the
            // newest CurrentKey; V9 keys are 32 bytes long.
            Assert.Equal("K1 V9CommKey Archived 32, K2 V9CommKey OldKey 32, K3 V9CommKey CurrentKey 32", Keys());
            Assert.Equal("K3", Control<TextBox>("txtCurrentV9CommKey").Text);
            Assert.Equal(3, Control<DataGridView>("dgvCryptoKeys").Rows.Count);
            Assert.Equal(3, Traces(ServiceIds.AdminCryptoKeysGenerateKey));
        }

        [Fact]
        public void AThirdPartyKeyIsTypedHexOfAtMost16Bytes()
        {
            Control<TabControl>("tabControlKeys").SelectedIndex = 2;
            // The name prompt gets Bad and the key prompt XYZ, which is not hex, so the format
            // message appears and no key is stored.
            var messages = Click("btnGenerateThirdPartyKey", Harness.Type("Bad"), Harness.Type("XYZ"), Harness.Answer(DialogResult.OK));
            Assert.Equal(new[] { "Invalid key format!" }, messages);
            Assert.Equal("", Keys());

            // 32 hex digits give the 16-byte key that Keys reports.
            Click("btnGenerateThirdPartyKey", Harness.Type("Lock"), Harness.Type("00112233445566778899AABBCCDDEEFF"));
            Assert.Equal("Lock ThirdPartyKey CurrentKey 16", Keys());
            Assert.Equal("Lock", Control<TextBox>("txtThirdPartyKeyName").Text);
        }

        [Fact]
        public void AnExportedKeyIsDeletedImportedAsArchivedAndItsStatusSaved()
        {
            Click("btnGenerateV9CommKey", Harness.Type("K1"));
            string jak = Path.Combine(Harness.WorkDir, "export.jak");
            // The export writes a .jak file that KeysHandling reads back with the key still
            // CurrentKey.
            Click("btnExportCryptoKey", Harness.PickFile(jak));
            Assert.Equal("K1 V9CommKey CurrentKey 32", string.Join(", ", KeysHandling.GetAllKeys(jak).Select(k => k.Name + " " + k.Type + " " + k.Status + " " + k.keyData.Length)));

            Click("btnDeleteCryptoKey", Harness.Answer(DialogResult.Yes));
            Assert.Equal("", Keys());

            // The import brings K1 back as Archived, not as the CurrentKey it was exported with.
            Click("btnImportV9CommKey", Harness.PickFile(jak));
            Assert.Equal("K1 V9CommKey Archived 32", Keys());

            // Picks the status by enum value, which works only while the box lists statuses in
            // KeyStatus order.
            Control<ComboBox>("cmbCryptoKeyStatus").SelectedIndex = (int)KeyStatus.CurrentKey;
            Click("btnSaveCryptoKey");
            Assert.Equal("K1 V9CommKey CurrentKey 32", Keys());
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { ServiceIds.AdminCryptoKeysExportKey, ServiceIds.AdminCryptoKeysDeleteKey,
                ServiceIds.AdminCryptoKeysImportKey, ServiceIds.AdminCryptoKeysChangeKeyData }.Select(Traces));
        }

        [Fact]
        public void TheCustomV9KeyIsEnabledOnlyWithOneCurrentKey()
        {
            // With no current V9 key, enabling is refused, the box unchecks and the setting is
            // never written, so it stays null.
            var messages = Check("ckbEnableCustomV9CommKey", true, Harness.Answer(DialogResult.OK));
            Assert.Equal(new[] { "Current V9 communication key is not selected!" }, messages);
            Assert.False(Control<CheckBox>("ckbEnableCustomV9CommKey").Checked);
            Assert.Null(SettingsRepository.GetValue("UseCustomV9CommKey"));

            Click("btnGenerateV9CommKey", Harness.Type("K1"));
            Check("ckbEnableCustomV9CommKey", true);
            Assert.Equal("true", SettingsRepository.GetValue("UseCustomV9CommKey"));
            // Once K1 is current, enabling writes true and disables generating more V9 keys.
            Assert.False(Control<Button>("btnGenerateV9CommKey").Enabled);

            Check("ckbEnableCustomV9CommKey", false);
            // Disabling writes false rather than removing the setting.
            Assert.Equal("false", SettingsRepository.GetValue("UseCustomV9CommKey"));
            Assert.Equal(new[] { 1, 1 }, new[] { ServiceIds.AdminCryptoKeysEnableCustomV9CommKey, ServiceIds.AdminCryptoKeysDisableCustomV9CommKey }.Select(Traces));
        }

        private static void AddCards()
        {
            // Ann has a plain card A1 and two extra cards whose statuses are Changed and Error.
            // Bob's card type is BL, Cid uses the keypad, Dan has no card, and Bob's extra card B2
            // is mobile. The UserCards rows use UserId 1 and 2, so Ann and Bob must get the first
            // two ids.
            Harness.Execute("INSERT INTO Users (Name, Card, CardType, Card3ProKeyStatus) VALUES ('Ann', 'A1', 0, 0)");
            Harness.Execute("INSERT INTO Users (Name, Card, CardType, Card3ProKeyStatus) VALUES ('Bob', 'B1', @p0, 0)", (int)Card.BL);
            Harness.Execute("INSERT INTO Users (Name, Card, UseKeypad, Card3ProKeyStatus) VALUES ('Cid', 'C1', 1, 0)");
            Harness.Execute("INSERT INTO Users (Name, Card, Card3ProKeyStatus) VALUES ('Dan', '', 0)");
            Harness.Execute("INSERT INTO UserCards (UserId, Card, Card3ProKeyStatus) VALUES (1, 'A2', @p0)", (int)UserCardKeyStatus.Changed);
            Harness.Execute("INSERT INTO UserCards (UserId, Card, Card3ProKeyStatus) VALUES (1, 'A3', @p0)", (int)UserCardKeyStatus.Error);
            Harness.Execute("INSERT INTO UserCards (UserId, Card, MobileCard, Card3ProKeyStatus) VALUES (2, 'B2', 1, 0)");
        }

        /// <summary>
        /// Seven values: the Users rows by id (Ann, Bob, Cid, Dan), then the UserCards rows (A2,
        /// A3, B2). The refused test gets back the inserted values as 0 0 0 0 2 4 0, so Changed is
        /// stored as 2 and Error as 4.
        /// </summary>
        private static string Statuses() => string.Join(" ", Harness.Query("SELECT Card3ProKeyStatus FROM Users ORDER BY Id").Concat(Harness.Query("SELECT Card3ProKeyStatus FROM UserCards ORDER BY Id")));

        [Fact]
        public void Changing3ProKeyOnCardsSetsPendingThenCanceledOnPhysicalCards()
        {
            AddCards();
            Control<TabControl>("tabControlKeys").SelectedIndex = 1;
            Click("btnGenerateFentevo3ProKey", Harness.Type("P1"));
            Assert.Equal("1", Control<TextBox>("txtFentevo3ProKeyStatusUndefined").Text);

            var messages = Check("ckbChange3ProKeyOnCard", true, Harness.Answer(DialogResult.Yes));
            Assert.Contains("Canceled (0) and Error (1)", messages.Single());
            // After the change is enabled, Ann's A1 and her Changed card A2 become 1, which the
            // status window shows as Pending and which makes the pending count 2. The Error card
            // keeps 4, and the BL, keypad, empty and mobile cards stay 0.
            Assert.Equal("1 0 0 0 1 4 0", Statuses());
            Assert.Equal("true", SettingsRepository.GetValue("Change3ProKeyOnCard"));
            Assert.Equal("2", Control<TextBox>("txtFentevo3ProKeyStatusPending").Text);
            // Enabling also stamps the time of the status change on Ann's row.
            Assert.NotNull(Harness.Scalar("SELECT Card3ProKeyStatusChangedAt FROM Users WHERE Id = 1"));

            Click("btnViewFentevo3ProKeyStatus");
            Form status = Application.OpenForms.OfType<frmProtocolCardStatus>().Single();
            // Only Ann's three cards are listed, each with its state; Bob, Cid and Dan do not
            // appear.
            Assert.Equal("Ann A1 Pending, Ann A2 Pending, Ann A3 Error", string.Join(", ", status.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[2].Text)));
            status.Close();

            Check("ckbChange3ProKeyOnCard", false, Harness.Answer(DialogResult.Yes));
            // Disabling moves the two entries at 1 to 3, the state the test's name calls canceled,
            // and leaves the rest as they were.
            Assert.Equal("3 0 0 0 3 4 0", Statuses());
            Assert.Equal("false", SettingsRepository.GetValue("Change3ProKeyOnCard"));
            Assert.Equal(new[] { 1, 1 }, new[] { ServiceIds.Admin3ProKeysEnableCustomKey, ServiceIds.Admin3ProKeysDisableCustomKey }.Select(Traces));
        }

        [Fact]
        public void The3ProKeyChangeIsRefusedWhileTheServiceRuns()
        {
            AddCards();
            Control<TabControl>("tabControlKeys").SelectedIndex = 1;
            Click("btnGenerateFentevo3ProKey", Harness.Type("P1"));
            Environment.SetEnvironmentVariable("CODEKS_SERVICE_STATUS", "Running");

            // While the service runs, the change is refused: the box unchecks, no card status
            // moves and the setting stays unwritten.
            var messages = Check("ckbChange3ProKeyOnCard", true, Harness.Answer(DialogResult.OK));
            Assert.Equal(new[] { "Stop the CodeksService service first!" }, messages);
            Assert.False(Control<CheckBox>("ckbChange3ProKeyOnCard").Checked);
            Assert.Equal("0 0 0 0 2 4 0", Statuses());
            Assert.Null(SettingsRepository.GetValue("Change3ProKeyOnCard"));
        }
    }
}

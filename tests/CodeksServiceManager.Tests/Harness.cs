using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Fentevo.Application.Managers;
using Fentevo.DAL;
using Fentevo.Domain;
using Fentevo.FentevoLib.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CodeksServiceManager.Tests
{
    /// <summary>
    /// Points the program at a new, empty database of one type through the service's config file,
    /// and drives its forms.
    /// </summary>
    public static class Harness
    {
        public static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "codeks-tests");

        private static readonly Dictionary<string, string> Connections = new Dictionary<string, string>
        {
            { "SQLite", "Data Source=" + Path.Combine(WorkDir, "codeks.db") },
            { "PostgreSQL", Environment.GetEnvironmentVariable("CODEKS_TEST_PG") ?? "Host=localhost;Username=codeks;Password=codeks;Database=codeks" },
            { "MySQL", Environment.GetEnvironmentVariable("CODEKS_TEST_MYSQL") ?? "Server=localhost;User ID=codeks;Password=codeks;Database=codeks" },
        };

        public static string KeyFile => Path.Combine(WorkDir, "keys.dat");

        /// <summary>
        /// Writes the service config (from the sample that ships with the program) for a new
        /// database of that type, and initialises the domain on it as the main window does.
        /// </summary>
        public static void UseDatabase(string type = "SQLite")
        {
            Directory.CreateDirectory(WorkDir);
            foreach (string file in Directory.GetFiles(WorkDir))
                File.Delete(file);
            ((DbConnection)typeof(DbHelper).GetField("connection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(DBManager.dbHelper))?.Dispose();

            XmlDocument config = new XmlDocument();
            config.Load(SourceFile("src/CodeksService.config"));
            SetAppSetting(config, "DatabaseType", type);
            SetAppSetting(config, "ConnectionString", Connections[type]);
            SetAppSetting(config, "CryptoKeyFile", KeyFile);
            config.Save(CodeksConfigManager.GetConfigFileName());

            DBManager.Configure((SupportedDatabases)Enum.Parse(typeof(SupportedDatabases), type), Connections[type]);
            if (type == "PostgreSQL")
                Execute("DROP SCHEMA public CASCADE; CREATE SCHEMA public");
            if (type == "MySQL")
            {
                foreach (string table in Query("SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE()"))
                    Execute("DROP TABLE `" + table + "`");
            }
            new DomainInitializer(null, "en", CodeksConfigManager.GetCryptoKeyFileLocation());
        }

        public static void SetAppSetting(XmlDocument config, string key, string value)
        {
            ((XmlElement)config.SelectSingleNode("//appSettings/add[@key='" + key + "']")).SetAttribute("value", value);
        }

        public static string SourceFile(string relative)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, relative)))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, relative);
        }

        public static int Execute(string sql, params object[] values)
        {
            using (DbCommand command = Command(sql, values))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The first column of every row, as text.
        /// </summary>
        public static List<string> Query(string sql, params object[] values)
        {
            List<string> rows = new List<string>();
            using (DbCommand command = Command(sql, values))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                    rows.Add(reader.IsDBNull(0) ? null : Convert.ToString(reader.GetValue(0), System.Globalization.CultureInfo.InvariantCulture));
            }
            return rows;
        }

        public static string Scalar(string sql, params object[] values)
        {
            return Query(sql, values).FirstOrDefault();
        }

        /// <summary>
        /// Values are bound as @p0, @p1...
        /// </summary>
        private static DbCommand Command(string sql, object[] values)
        {
            DbCommand command = DBManager.dbHelper.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = command.CreateParameter();
                p.ParameterName = "p" + i;
                p.Value = values[i];
                command.Parameters.Add(p);
            }
            return command;
        }

        public static T Get<T>(object obj, string name)
        {
            Type type = obj.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obj);
        }

        /// <summary>
        /// Calls a form's private event handler (sender null, empty args) or other method.
        /// </summary>
        public static object Call(object obj, string name, params object[] args)
        {
            MethodInfo method = obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return method.Invoke(obj, args.Length == 0 && method.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : args);
        }

        /// <summary>
        /// Runs the action; each modal dialog that opens meanwhile goes to the next answer, which
        /// closes it, or returns false to be asked again on the next tick. Dialogs left over are
        /// cancelled. Returns the text of every message box, in order.
        /// </summary>
        public static List<string> WithDialogs(Action action, params Func<Form, bool>[] answers)
        {
            List<string> messages = new List<string>();
            Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    if (queue.Count > 0 && !queue.Peek()(form))
                        continue;
                    if (queue.Count > 0)
                        queue.Dequeue();
                    else
                        form.DialogResult = DialogResult.Cancel;
                    answered.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                        messages.Add((string)text.GetValue(form));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        public static Func<Form, bool> Answer(DialogResult result)
        {
            return form => { form.DialogResult = result; return true; };
        }

        /// <summary>
        /// Types the text into an input box and presses OK.
        /// </summary>
        public static Func<Form, bool> Type(string text)
        {
            return form =>
            {
                form.Controls.OfType<TextBox>().First().Text = text;
                form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                return true;
            };
        }

        /// <summary>
        /// Presses the form's button once it is enabled.
        /// </summary>
        public static Func<Form, bool> Press(string button)
        {
            return form =>
            {
                Button pressed = Get<Button>(form, button);
                if (!pressed.Enabled)
                    return false;
                pressed.PerformClick();
                return true;
            };
        }

        /// <summary>
        /// Picks the file in an open or save file dialog.
        /// </summary>
        public static Func<Form, bool> PickFile(string path)
        {
            return form =>
            {
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, "openSaveButton").PerformClick();
                return true;
            };
        }
    }
}

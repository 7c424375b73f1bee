/*
 * Looks up one translated text per call with a parameterized query and falls back to the caller's
 * default.
 */
using System.Data;
using System.Data.Common;
using Fentevo.DAL;

namespace Fentevo.FentevoLib.Translations
{
    public static class TranslationManager
    {
        /// <summary>
        /// The text stored for the key in that language, else the default text.
        /// </summary>
        public static string Translate(string key, string defaultText, string language)
        {
            using (DbCommand command = DBManager.dbHelper.CreateCommand())
            {
                command.CommandText = "SELECT Translation FROM Translations WHERE Keyword = " + DBManager.DbParamChar + "key AND Language = " + DBManager.DbParamChar + "language";
                DBManager.AddDbParameter(command, "key", DbType.String, key);
                DBManager.AddDbParameter(command, "language", DbType.String, language);
                // ExecuteScalar gives null when no row matches, and the as cast turns DBNull or
                // any non-string value into null, so each of these cases returns defaultText.
                return command.ExecuteScalar() as string ?? defaultText;
            }
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using CodeksServiceManager.SimpleHardwareEditor;
using Fentevo.Domain;
using Fentevo.DomainMapper;

namespace CodeksServiceManager
{
    static class Program
    {
        /// <summary>
        /// No argument: the main window. /firstrun: the hardware editor's automatic first run, with
        /// the first access group of the database (if any) as the default group.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Contains("/firstrun", StringComparer.OrdinalIgnoreCase))
            {
                SimpleHardwareEditorForm editor = new SimpleHardwareEditorForm(true, fCodeksServiceManager.GetDefaultLanguage());
                editor.defaultGroup = FentevoObjectCollection<AccessesCollection>.GetAll().FirstOrDefault();
                Application.Run(editor);
            }
            else
            {
                Application.Run(new fCodeksServiceManager());
            }
        }
    }
}

/*
 * The start: opens the settings dialog on a new session and, when it closes with OK, writes the
 * session's settings as JSON to standard output.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            AppSession session = new AppSession("Obsalin", "Obsalin", new AppSettings());
            using (FrmTalviTiaSetting form = new FrmTalviTiaSetting(session))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    Console.WriteLine(JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
            }
        }
    }
}

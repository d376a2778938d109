/*
 * Starts the application by opening the settings form for one session that holds fresh default
 * settings.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var session = new AppSession("ly.opensooq.com", "OpenSooq Libya", new AppSettings());
            Application.Run(new FrmLyOpensooqComSetting(session));
        }
    }
}

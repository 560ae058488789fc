/*
 * Runs the Bazar.sk settings dialog over a new session as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace Obsalin;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.Run(new FrmBazarSkSetting(new AppSession("BazarSk", "Bazar.sk", new AppSettings())));
    }
}

// The accounting program's part in loading the income-tax plug-in. The accounting program is native
// and not here; this example does what it does: it opens the module catalog ShotokuModule.xml with
// 095's ModulePluginLoader, hands its load, preload and unload to the plug-ins, and pumps messages
// while they unload.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Obtato.Kaikei.Plugin;

public static class AccountingProgram
{
    [STAThread]
    public static void Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        AppDomain.CurrentDomain.SetData("ModuleEnvironment", new ModuleEnvironment(AppDomain.CurrentDomain));
        string catalog = Path.Combine(folder, args.Length > 0 ? args[0] : "ShotokuModule.xml");
        using (var loader = new ModulePluginLoader(File.OpenText(catalog), 2024, folder))
        {
            var dispatcher = (LoaderDispatcher)loader.LoaderDispatcher;
            bool unloaded = false;
            dispatcher.OnUnloadCompleted += module => unloaded = true;
            dispatcher.OnLoad(IntPtr.Zero);
            dispatcher.PreLoad();
            Console.WriteLine("Loaded. Press Enter to unload.");
            Console.ReadLine();
            dispatcher.OnUnload();
            while (!unloaded)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Console.WriteLine("Unloaded.");
        }
    }
}

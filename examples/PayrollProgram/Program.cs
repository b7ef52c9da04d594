// The payroll program's part in loading the year-end adjustment. The payroll program is native and
// not here; this example does what it does with 020's COM class Loader, from its own folder, where
// the loader's catalogs and Nencho\ lie: it loads the year 2023, which composes NenchoFacade with
// 024's exports, opens KyuyoService and starts Nencho\Obtato.Kyuyo.Nencho.exe, and closes the
// payroll data on Enter.
using System;
using System.IO;
using Obtato.Kyuyo.Plugin.Loader;

public static class PayrollProgram
{
    [STAThread]
    public static void Main()
    {
        string folder = Path.GetDirectoryName(typeof(PayrollProgram).Assembly.Location);
        Directory.SetCurrentDirectory(folder);
        var loader = new Loader();
        loader.SetNendoCheckHelpId(0);
        loader.Initialize(folder);
        if (!loader.Load(2023, false, 0, 0))
        {
            Console.WriteLine("No year-end module for 2023 under " + folder);
            return;
        }
        INenchoFacade facade = loader.GetCurrentFacade(true);
        if (facade == null)
        {
            Console.WriteLine("The year-end module did not load: see the loader's log.");
            return;
        }
        Console.WriteLine("Loaded. Press Enter to close the payroll data.");
        Console.ReadLine();
        facade.NotifyOfPayrollDataClosing();
    }
}

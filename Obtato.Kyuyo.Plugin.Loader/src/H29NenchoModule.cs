/*
 * Module that accepts only the year 2017 and places its directory in a "Nencho" subfolder of the
 * root given to the constructor.
 */
namespace Obtato.Kyuyo.Plugin.Loader
{
    public class H29NenchoModule : ModuleBase
    {
        public H29NenchoModule(string moduleRoot) : base(moduleRoot)
        {
        }

        public override bool CanHandle(long year)
        {
            return year == 2017;
        }

        public override long GetPrimaryTargetYear()
        {
            return 2017;
        }

        public override string GetDirectoryPath()
        {
            // Plain concatenation with a backslash: a root of C:\m gives C:\m\Nencho.
            return ModuleRoot + @"\Nencho";
        }
    }
}

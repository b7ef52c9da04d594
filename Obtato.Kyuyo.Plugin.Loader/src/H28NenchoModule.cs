/*
 * Handles only the year 2016, reports it as the primary target year, and locates its files in a
 * Nencho folder under the module root given to the base constructor.
 */
namespace Obtato.Kyuyo.Plugin.Loader
{
    /// <summary>
    /// H28_NENCHO 用モジュール。
    /// </summary>
    public class H28NenchoModule : ModuleBase
    {
        public H28NenchoModule(string moduleRoot) : base(moduleRoot) { }


        public override bool CanHandle(long year)
        {
            return 2016 == year;
        }


        public override long GetPrimaryTargetYear()
        {
            return 2016;
        }


        public override string GetDirectoryPath()
        {
            // Joins with a literal backslash, so a root of "Mods" gives "Mods\Nencho".
            return string.Format("{0}\\Nencho", ModuleRoot);
        }
    }
}

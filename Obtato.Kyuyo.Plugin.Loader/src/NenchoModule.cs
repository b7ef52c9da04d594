/*
 * Concrete module that accepts exactly one fixed year. It places its executable in a "Nencho"
 * folder under the module root instead of a year-specific "Ver" folder.
 */
namespace Obtato.Kyuyo.Plugin.Loader
{
    public class NenchoModule : ModuleBase
    {
        public NenchoModule(string moduleRoot)
            : base(moduleRoot)
        {
        }

        public override bool CanHandle(long year)
        {
            // Only equality counts, so any other year, even an adjacent one, is rejected.
            return (GetPrimaryTargetYear() == year);
        }

        /// <summary>
        /// 主となる対象年度を返します
        /// </summary>
        /// <returns></returns>
        public override long GetPrimaryTargetYear()
        {
            // NendoCheck and the warning dialog compare against this constant.
            return 2023;
        }

        /// <summary>
        /// パスを返す
        /// 年末調整モジュールはすべて同じなので年度は無視します
        /// </summary>
        /// <returns></returns>
        public override string GetDirectoryPath()
        {
            //塩漬けVerがあるのが嫌なので
            //バージョンディレクトリを経由せず
            //直接生成する
            return ModuleRoot + @"\Nencho";
        }
    }
}

namespace Obtato.Kaikei.Plugin
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// 読み込んだメンテナンスモジュールのキャッシュ。破棄されたモジュールは取り除きます。
    /// </summary>
    internal class ModuleCache : Collection<IModule>
    {
        protected override void InsertItem(int index, IModule item)
        {
            base.InsertItem(index, item);
            item.Disposed += (sender, e) => this.Remove(item);
        }
    }
}

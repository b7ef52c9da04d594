namespace Obtato.CommonApp.Print.Framework
{
    /// <summary>
    /// ビューモデルを表します。Its value type and label are read through IViewModelUtility, and
    /// the resolver registers it under that pair.
    /// </summary>
    public interface IViewModel
    {
    }

    /// <summary>
    /// A view that shows values of type T.
    /// </summary>
    public interface IView<T> : IView
    {
    }
}

using System;

using Obtato.CommonApp.Print.Layouter;

namespace Obtato.CommonApp.Print.Framework
{
    /// <summary>
    /// 印刷プロセスに関する機能を表します
    /// </summary>
    public interface IModel
    {
    }

    /// <summary>
    ///  データオブジェクトを提供するモデルを表します。
    /// </summary>
    public interface IModel<T> : IModel
    {
        /// <summary>
        /// データオブジェクトを取得します。
        /// </summary>
        T Data { get;}
        /// <summary>
        /// タグを取得します。
        /// </summary>
        string Tag { get;}
        /// <summary>
        /// 変数かどうか識別する
        /// </summary>
        bool IsFixedValue{ get; }
    }

    /// <summary>
    /// Each view exposes its parent, so a chain of views can be walked upward through ParentView.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// 親ビューを取得します。
        /// </summary>
        IView ParentView { get;}
    }

}

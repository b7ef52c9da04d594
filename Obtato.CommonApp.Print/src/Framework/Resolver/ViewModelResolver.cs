/*
 * Links views to registries of view models. ViewModelManager keeps one static map from view to
 * resolver, and GetResolver walks up ParentView until it finds a registered view. When none is
 * found it registers a new resolver on the topmost view, so the views of one tree share their
 * nearest registered ancestor's resolver. Each ViewModelResolver stores view models keyed by label
 * and value type, so one label can hold different models for different types.
 */
using System;
using System.Collections.Generic;

namespace Obtato.CommonApp.Print.Framework.Resolver
{
    /// <summary>
    /// ViewModelを管理するクラス
    /// このクラスには拡張メソッドのみ定義されています
    /// </summary>
    public static class ViewModelManager
    {
        /// <summary>
        /// リゾルバを登録するDictionary
        /// </summary>
        static Dictionary<IView, ViewModelResolver> _resolvers;

        /// <summary>
        /// 静的コンストラクタ
        /// 初回利用時に1度だけ呼ばれる
        /// </summary>
        static ViewModelManager()
        {
            // The map is static, so registrations last until ReleaseResolver removes them.
            _resolvers = new Dictionary<IView, ViewModelResolver>();
        }
        /// <summary>
        /// クラス移譲で利用する
        /// 指定したビューに紐づくViewModelを探します
        /// _resolversに指定したviewが含まれていなければ、親viewから探し、
        /// 親viewがなければ新しいリゾルバを登録して返す
        /// viewがnullの場合はnullを返す
        /// </summary>
        /// <param name="view">ビュー　(null不可)</param>
        /// <returns>ビューとの紐付いたViewModel</returns>
        public static ViewModelResolver GetResolver(this IView view)
        {
            //基本的にエラー処理はなし
            if (view != null)
            {
                //対象ビューがリストに含まれている
                if (_resolvers.ContainsKey(view))
                {
                    return _resolvers[view];
                }
                //対象ビューがリストに含まれていないため、親Viewを参照する
                else
                {
                    //親Viewがなかったら新しいインスタンスを作る
                    if (view.ParentView == null)
                    {
                        // Reached only at a view with no parent, so the new resolver is registered
                        // on that root and returned to every descendant that has none of its own.
                        ViewModelResolver resolver = new ViewModelResolver();
                        view.SetResolver(resolver);
                        return resolver;
                    }

                    //親Viewのリゾルバを返す
                    return view.ParentView.GetResolver();
                }
            }

            return null;
        }
        /// <summary>
        /// リゾルバを登録する
        /// ビューがkeyになっているので同じビューがあったら
        /// 上書き登録される
        /// </summary>
        /// <param name="view">ビュー　(null不可)</param>
        /// <param name="resolver">ビューモデル管理クラス</param>
        public static void SetResolver(this IView view, ViewModelResolver resolver)
        {
            if (view != null)
            {
                if (_resolvers.ContainsKey(view))
                {
                    // Removing first makes Add replace an existing entry instead of throwing on a
                    // duplicate key.
                    _resolvers.Remove(view);
                }

                _resolvers.Add(view, resolver);
            }
        }
        /// <summary>
        /// リゾルバを解放する
        /// </summary>
        /// <param name="view">ビュー　(null不可)</param>
        public static void ReleaseResolver(this IView view)
        {
            if (view != null)
            {
                if (_resolvers.ContainsKey(view))
                {
                    _resolvers.Remove(view);
                }
            }
        }
    }
    /// <summary>
    /// ビューモデルを管理するクラス
    /// </summary>
    public class ViewModelResolver
    {
        /// <summary>
        /// ビューモデルをラベルと型で登録する
        /// </summary>
        Dictionary<KeyValuePair<string, Type>, IViewModel> _viewModels;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewModelResolver()
        {
            _viewModels = new Dictionary<KeyValuePair<string, Type>, IViewModel>();
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="viewModels">ビューモデル</param>
        public ViewModelResolver(params IViewModel[] viewModels) : this()
        {
            AppendViewModel(viewModels);
        }
        /// <summary>
        /// Viewmodleを追加する
        /// 登録済みのビューモデルだった場合は上書き登録される
        /// </summary>
        /// <param name="viewModels">ビューモデル</param>
        public void AppendViewModel(params IViewModel[] viewModels)
        {
            if (viewModels == null) return;

            //ViewModelを登録する
            viewModels.ForEach<IViewModel>((IViewModel item) =>
            {
                // A model whose value type is null, or whose label for that type is null or empty,
                // is skipped without error.
                Type type = item.GetViewModelValueType();
                
                if(type!=null){
                    //ラベルを取得する
                    string label=item.GetViewModelLabel(type);
                    //nullや空文字は登録できないようにした
                    if(!string.IsNullOrEmpty(label))
                    {
                        KeyValuePair<string,Type> key=new KeyValuePair<string,Type>(label,type);
			            if(_viewModels.ContainsKey(key))
                        {
                            _viewModels.Remove(key);
                        }
                        _viewModels.Add(key, item);
                    }
                }
            });
        }
        /// <summary>
        /// ViewModelを取得する
        /// </summary>
        /// <typeparam name="T">ViewModelの型</typeparam>
        /// <param name="id">ViewModelのユニークID</param>
        /// <returns>ViewModelを返す。見つからない場合はnullを返す</returns>
        public ViewModelBase<T> GetViewModel<T>(string id)
        {
            // The key pairs the id with T exactly, so a model registered under a base or derived
            // type is not found. Returns null both when the key is absent and when the stored
            // model is not a ViewModelBase<T>.
            KeyValuePair<string,Type> key = new KeyValuePair<string,Type>(id, typeof(T));
            //キーが登録されていなかったらnullを返す
            if (_viewModels.ContainsKey(key) == false) return null;

            return _viewModels[key] as ViewModelBase<T>;
        }
        /// <summary>
        /// ViewModelを削除する
        /// </summary>
        /// <typeparam name="T">削除したいViewModelの型。キーのひとつ</typeparam>
        /// <param name="id">削除したいViewModelのユニークID。キーのひとつ</param>
        public void RemoveViewModel<T>(string id)
        {
            // Dictionary.Remove returns false for an absent key, so removing something not
            // registered does nothing.
            _viewModels.Remove(new KeyValuePair<string, Type>(id,typeof(T)));
        }
        /// <summary>
        /// ViewModelを削除する
        /// </summary>
        /// <param name="viewModel">削除したいViewModel</param>
        public void RemoveViewModel(IViewModel viewModel)
        {
            Type type=viewModel.GetViewModelValueType();

            if (type != null)
            {
                // The value type is known only at run time, so the generic method definition is
                // taken from a closed delegate, closed again over that type and invoked with the
                // model's label, which amounts to RemoveViewModel<type>(label). A model with a
                // null value type is left in place.
                var mi = ((Action<string>)this.RemoveViewModel<object>).Method.GetGenericMethodDefinition();
                var method=mi.MakeGenericMethod(type);

                string label = viewModel.GetViewModelLabel(type);

                method.Invoke(this, new string[] { label});
            }
        }
        /// <summary>
        /// ビューモデルを全て削除する
        /// </summary>
        public void Clear()
        {
            _viewModels.Clear();
        }
    }
}

/*
 * Keeps one WPF NavigationService and a cache of page instances keyed by name, and moves the UI
 * between pages. MovePage is the main path: it turns the page type into a key, drops any cached
 * instance, builds a new one with the given constructor arguments, caches it and navigates to it.
 * The navigation property must be assigned before any navigation call, because every call goes
 * through it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Controls;
using System.Data.Linq;
using System.Windows.Forms;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    public class NavigationManager
    {
        /// <summary>
        /// 画面制御用
        /// </summary>
        private NavigationService _navigation;
        /// <summary>
        /// Each assignment hooks Navigated on the new service, so assigning again adds another
        /// subscription.
        /// </summary>
        public NavigationService navigation
        {
            get { return _navigation; }
            set
            {
                _navigation = value;
                _navigation.Navigated += new NavigatedEventHandler(_navigation_Navigated);
            }
        }

        /// <summary>
        /// インスタンスが生成済みのページのリスト
        /// </summary>
        private Dictionary<string, Page> CreatedPageMap = new Dictionary<string, Page>();


        /// <summary>
        /// 指定したページを画面に表示させる
        /// </summary>
        /// <param name="page">表示させたいページ</param>
        public void NavigatePage(Page page)
        {
            navigation.Navigate(page);
        }

        /// <summary>
        /// ブラウザの戻る操作を行う
        /// </summary>
        public void NavigateBack()
        {
            // Without back history the call does nothing instead of throwing.
            if (navigation.CanGoBack)
            {
                navigation.GoBack();
            }
        }
        /// <summary>
        /// ページ一覧に格納されているか
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public bool IsLoadedPage(string pageName)
        {
            return CreatedPageMap.ContainsKey(pageName);
        }

        /// <summary>
        /// ページ一覧から該当ページを返却
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public Page LoadPage(string pageName)
        {
            // Throws KeyNotFoundException when the name is absent, so callers check IsLoadedPage
            // first.
            return CreatedPageMap[pageName];
        }

        /// <summary>
        /// ページ一覧に格納
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="page"></param>
        public void AddPage(string pageName, Page page)
        {
            // Indexer assignment overwrites an existing entry for the same name instead of
            // throwing.
            CreatedPageMap[pageName] = page;
        }

        /// <summary>
        /// 該当ページが存在すれば削除する
        /// </summary>
        /// <param name="pageName"></param>
        private void TryDeletePage(string pageName)
        {
            if (IsLoadedPage(pageName))
            {
                CreatedPageMap.Remove(pageName);
            }
        }

        /// <summary>
        /// 引数で指定したページを画面に遷移させる
        /// </summary>
        /// <param name="type"></param>
        public void MovePage(Type type, params object[] obj)
        {
            // The key is the type's full name; for example, a page class Foo in namespace A.B
            // gives "A.B.Foo".
            string pageName = type.ToString();

            TryDeletePage(pageName);
            // A fresh instance is always created, so any cached one is replaced. The constructor
            // is chosen to match obj, and a type that is not a Page fails at the cast.
            Page page = (Page)Activator.CreateInstance(type, obj);
            AddPage(pageName, page);
            NavigatePage(page);
        }


        /// <summary>
        /// 戻る・進む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _navigation_Navigated(object sender, NavigationEventArgs e)
        {
        }
    }
}

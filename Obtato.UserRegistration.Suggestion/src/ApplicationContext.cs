using System;
using Obtato.UserRegistration.Suggestion.OpeLog;
using Obtato.UserRegistration.Suggestion.View;
using Obtato.UserRegistration.Suggestion.ViewModel;

namespace Obtato.UserRegistration.Suggestion
{
    /// <summary>
    /// ログイン提案のアプリケーションコンテキスト
    /// </summary>
    public class ApplicationContext
    {
        public System.Windows.Application Owner { get; private set; }

        public ApplicationContext(System.Windows.Application owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// 推測IDリストがあり期限内ならログイン提案画面を出す。ログインできたらリストを消す。
        /// </summary>
        /// <returns>終了コード</returns>
        public int Run()
        {
            var vm = new MainWindowViewModel();
            if (!vm.Initialize())
            {
                return 0;
            }
            if (vm.ExpireDateTime < DateTime.Now)
            {
                vm.DeleteSuggestFile();
                return 0;
            }

            LogOutputContents.Instance.StartDate = DateTime.Now;
            LogOutputContents.Instance.IsDispSuggestView(vm.SuggestedObtatoID);
            var window = new MainWindow { DataContext = vm };
            vm.Parent = window;
            window.ShowDialog();
            LogOutputContents.Instance.EndDate = DateTime.Now;

            if (LogOutputContents.Instance.Item.IsSuccessLogin == 1)
            {
                vm.DeleteSuggestFile();
            }
            return 0;
        }
    }
}

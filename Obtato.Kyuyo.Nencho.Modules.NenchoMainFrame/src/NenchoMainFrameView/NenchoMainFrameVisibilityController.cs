using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoMainFrameView
{
    /// <summary>
    /// Decides what the main screen shows after each user action, in the view model. Whether the
    /// explanation page is up is also kept in ViewUtil.IsNaviDetailVisible, which the form screens
    /// read (no form counts as shown, and nothing prints, while it is up).
    /// </summary>
    public class NenchoMainFrameVisibilityController
    {
        private readonly NenchoMainFrameViewModel _viewModel;

        public NenchoMainFrameVisibilityController(NenchoMainFrameViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>The guide's explanation page covers the input screen, with the guide open.</summary>
        public void 年調ナビ説明表示()
        {
            SetNaviDetailVisible(true);
            _viewModel.IsNaviVisible = true;
            _viewModel.IsExpandButtonVisible = true;
        }

        /// <summary>The main screen is brought back from the payroll program: the guide opens.</summary>
        public void 年調ナビ給与本体呼出表示()
        {
            _viewModel.IsNaviVisible = true;
            _viewModel.IsExpandButtonVisible = true;
        }

        public void 年調ナビ再表示()
        {
            _viewModel.IsNaviVisible = true;
            _viewModel.IsExpandButtonVisible = true;
        }

        public void 年調ナビ隠す()
        {
            _viewModel.IsNaviVisible = false;
        }

        /// <summary>An input screen was opened: it replaces the explanation page.</summary>
        public void 年調入力画面呼び出し()
        {
            SetNaviDetailVisible(false);
        }

        public void 入力画面最大化()
        {
            _viewModel.IsNaviVisible = false;
            _viewModel.IsEmployeeSelectorVisible = false;
            _viewModel.IsExpandButtonVisible = false;
        }

        public void 入力画面を元のサイズに戻す()
        {
            _viewModel.IsNaviVisible = true;
            _viewModel.IsEmployeeSelectorVisible = true;
            _viewModel.IsExpandButtonVisible = true;
        }

        public void 従業員選択再表示()
        {
            _viewModel.IsEmployeeSelectorVisible = true;
            _viewModel.IsExpandButtonVisible = true;
        }

        public void 従業員選択を隠す()
        {
            _viewModel.IsEmployeeSelectorVisible = false;
        }

        private void SetNaviDetailVisible(bool isVisible)
        {
            ViewUtil.IsNaviDetailVisible = isVisible;
            _viewModel.IsNaviDetailVisible = isVisible;
        }
    }
}

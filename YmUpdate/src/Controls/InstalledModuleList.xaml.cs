/*
 * Code-behind for the installed-module list view; its constructor only loads the markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// インストール済みモジュール一覧
    /// </summary>
    public partial class InstalledModuleList : UserControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public InstalledModuleList()
        {
            InitializeComponent();
        }
    }
}

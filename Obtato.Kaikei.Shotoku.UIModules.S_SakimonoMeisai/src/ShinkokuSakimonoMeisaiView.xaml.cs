using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View
{
    /// <summary>
    /// The futures statement's main view: one page, shown in its sub region, with no tabs.
    /// </summary>
    public partial class ShinkokuSakimonoMeisaiView : UserControl, IShinkokuSakimonoMeisaiView
    {
        public ShinkokuSakimonoMeisaiView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always null: the view has no tab items.
        /// </summary>
        public object SelectedTabItem
        {
            get { return null; }
        }
    }
}

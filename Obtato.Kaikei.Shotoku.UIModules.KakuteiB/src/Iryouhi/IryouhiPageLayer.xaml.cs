using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
    /// <summary>
    /// One page of the medical expense statement (binds an IryouhiPageData).
    /// </summary>
    public partial class IryouhiPageLayer : UserControl
    {
        public IryouhiPageLayer(string title, IryouhiPageData data)
        {
            InitializeComponent();
            this.title.Text = title;
            this.DataContext = data;
        }
    }
}

/*
 * Sets the given model as the input layer's data context. The assignment runs inside a
 * DummyFocusManager scope on OuterGroupBox, which is disposed right after it.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView
{
    /// <summary>
    /// inputlayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer
    {
        #region "public"メソッド

        /// <summary>コンストラクタ</summary>
        public InputLayer()
        {
            InitializeComponent();
        }
        
        /// <summary>モデルの値を画面にバインドする</summary>
        /// <param name="model">モデル</param>
        public void BindData(ZenshokuModel model)
        {
            using (new DummyFocusManager(OuterGroupBox))
            {
                DataContext = model;
            }
        }

        #endregion
    }
}

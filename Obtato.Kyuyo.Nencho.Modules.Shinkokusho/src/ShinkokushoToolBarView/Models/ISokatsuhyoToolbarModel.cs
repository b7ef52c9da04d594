/*
 * Toolbar contract declaring its Can flags first, then two commands and a read-only Is flag, plus
 * printing.
 */
namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface ISokatsuhyoToolbarModel : IPrintableToolBarModel
    {
        bool Can集計 { get; }
        bool Can事業所設定 { get; }
        /// <summary>
        /// No Do method in this interface pairs with this flag.
        /// </summary>
        bool Can30万以下チェック { get; }

        void Do集計();
        void Do事業所設定();
        bool Is給与総支給額が30万以下の退職者を含めて表示 { get; }

    }
}

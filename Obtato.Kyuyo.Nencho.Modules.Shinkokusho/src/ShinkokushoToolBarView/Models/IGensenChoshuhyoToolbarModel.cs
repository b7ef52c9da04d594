/*
 * Toolbar contract that adds 事業所設定, gated by a Can flag, and 電子申告出力 to the shared print members.
 */
namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    public interface IGensenChoshuhyoToolbarModel : IPrintableToolBarModel
    {
        bool Can事業所設定 { get; }
        void Do事業所設定();

        /// <summary>
        /// No Can flag gates this command.
        /// </summary>
        void Do電子申告出力();

    }
}

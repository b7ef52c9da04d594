/*
 * Screen identifiers numbered implicitly from 0 in declaration order, with ShinkokushoInput first
 * and HoteiChoshoGoukeiHyo last.
 */
namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// ヘルプ表示の引き数として使用
    /// </summary>
    public enum DispWindow
    {
        ShinkokushoInput = 0,
        GensenChoshu,
        Etsuran,
        KafusokuZeigakuIchiran,
        KinshuHyo,
        SokatsuHyo,
        NenchoIchiranHyo,
        HoteiChoshoGoukeiHyo,
    }
}

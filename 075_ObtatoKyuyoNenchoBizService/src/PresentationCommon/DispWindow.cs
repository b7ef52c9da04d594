namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// ヘルプ表示の引き数として使用
    /// </summary>
    public enum DispWindow
    {
        /// <summary>
        /// Later members are numbered implicitly, so the order of members sets their values.
        /// </summary>
        ShinkokushoInput = 0,
        GensenChoshu,
        Etsuran,
        KafusokuZeigakuIchiran,
        KinshuHyo,
        SokatsuHyo,
        NenchoIchiranHyo,
        HoteiChoshoGoukeiHyo,
        // The names the declaration toolbar's view (part 078) uses.
        None = ShinkokushoInput,
        Payslip = GensenChoshu,
        Employee = Etsuran,
        KofusokuZeigaku = KafusokuZeigakuIchiran,
        Kinsyuhyo = KinshuHyo,
        Sokatsuhyo = SokatsuHyo,
        TCard = NenchoIchiranHyo,
        Hoteichosyo = HoteiChoshoGoukeiHyo,
        // The names the declaration toolbar's model (part 078) uses; Invalid: a declaration input
        // screen or another screen without a print button.
        Invalid = ShinkokushoInput,
        源泉徴収票 = GensenChoshu,
        年調明細_個人別 = Etsuran,
        過不足税額一覧 = KafusokuZeigakuIchiran,
        金種表 = KinshuHyo,
        総括表 = SokatsuHyo,
        年調明細_一覧 = NenchoIchiranHyo,
        法定調書合計表 = HoteiChoshoGoukeiHyo,
    }
}

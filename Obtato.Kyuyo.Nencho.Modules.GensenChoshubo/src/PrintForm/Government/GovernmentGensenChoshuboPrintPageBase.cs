namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government
{
    /// <summary>
    /// 官庁指定用紙の源泉徴収簿の印刷ページの基底クラス
    /// </summary>
    public abstract class GovernmentGensenChoshuboPrintPageBase : GensenChoshuboPrintPageBase
    {
    }
}

using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government
{
    /// <summary>
    /// 官庁指定用紙(罫線有)の源泉徴収簿の印刷フォームの基底クラス。
    /// Printed on plain paper, so the form's lines are printed with the figures.
    /// </summary>
    public abstract class GovernmentGensenChoshuboWithLineFormBase : GovernmentGensenChoshuboPrintFormBase
    {
        public GovernmentGensenChoshuboWithLineFormBase(IUnityContainer container)
            : base(container)
        {
        }

        protected override bool PrintsFormLayer
        {
            get { return true; }
        }
    }
}

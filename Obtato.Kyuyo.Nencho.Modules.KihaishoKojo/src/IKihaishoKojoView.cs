namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView
{
    /// <summary>
    /// The basic, spouse and income amount adjustment deduction form, as its presenter uses it.
    /// </summary>
    public interface IKihaishoKojoView
    {
        void BindData();

        void AddNewUserFusen();
    }
}

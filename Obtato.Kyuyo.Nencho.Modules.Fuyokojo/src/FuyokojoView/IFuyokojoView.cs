/*
 * Contract for a view that can bind its data and add a new user fusen.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView
{
    public interface IFuyokojoView
    {
        void BindData();
        void AddNewUserFusen();
    }
}

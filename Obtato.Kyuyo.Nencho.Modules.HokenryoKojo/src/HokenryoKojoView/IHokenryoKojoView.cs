/*
 * Contract for a view that can bind its data and add a user fusen.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView
{
	public interface IHokenryoKojoView
	{
		void BindData();

		void AddNewUserFusen();
	}
}

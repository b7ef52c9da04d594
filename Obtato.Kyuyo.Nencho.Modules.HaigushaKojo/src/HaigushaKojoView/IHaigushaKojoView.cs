/*
 * Interface for a view with two operations and no arguments or results: BindData and
 * AddNewUserFusen.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
	public interface IHaigushaKojoView
	{
		void BindData();

		void AddNewUserFusen();
	}
}

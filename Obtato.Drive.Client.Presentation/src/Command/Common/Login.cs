/*
 * Runs login by passing the command parameter straight to a new CallLogin and executing it.
 */
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Command;

namespace Obtato.Drive.Client.Presentation.Command.Common
{
	public class Login : CommandBase
	{
		/// <summary>
		/// ログイン用コマンド
		/// </summary>
		public Login()
			: base()
		{
		}

		/// <summary>
		/// 実行部分
		/// </summary>
		/// <param name="parameter"></param>
		public override void Execute(object parameter)
		{
			var callLogin = new CallLogin();
			callLogin.Execute(parameter);
		}
	}
}

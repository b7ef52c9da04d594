/*
 * Contract for the application's login state: log in from a token or an auth code, log out, log in
 * asynchronously with three callbacks, and set or clear login info. It also holds the drive
 * authentication result and IsYDLogin.
 */
using System;

using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	/// <summary>
	/// 業務用ロジッククラス
	/// </summary>
	public interface IAppModel
    {
		LoginInfo LoginInfo { get; }

		bool Login(TokenInfo tokenInfo);

		bool Login(AuthCodeInfo authCodeInfo);

		void Logout();

		void LoginAsync(Action completed, Action loginFailAct, Action noLoginInfo);

        bool IsLoggedIn { get; }

		void UpdateLoginInfo();

		void LoginInfoSet(LoginInfo loginInfo);

		void LoginInfoClear();

		WAStatusCode LoginStatus { get; set; }

		Drive.Bussiness.Entity.Ex.Plain.MyPage.AuthObtatoDriveInfo AuthYDInfo { get; set; }

		bool IsYDLogin { get; }
	}
}

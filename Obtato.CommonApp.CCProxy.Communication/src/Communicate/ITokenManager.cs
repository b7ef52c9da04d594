/*
 * Holds access and refresh tokens with their expiry values as settable properties. It exposes them
 * bundled as a TokenInfo through Data and persists them through Load, Save and SaveDefault.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
	public interface ITokenManager
	{
		string AccessToken { get; set; }

		long AccessTokenExpiresAt { get; set; }

		string RefreshToken { get; set; }

		long RefreshTokenExpiresAt { get; set; }

        //アプリケーションが参照するためのプロパティ
        TokenInfo Data { get; }

		void Load();

		void Save();

        //インストール時の初期Config登録用メソッド
        void SaveDefault();
    }
}

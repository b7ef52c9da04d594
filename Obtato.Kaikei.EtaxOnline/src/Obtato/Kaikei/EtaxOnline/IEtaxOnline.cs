using Obtato.Kaikei.EtaxOnline.DataType;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxOnline
{
	/// <summary>
	/// e-Taxオンラインモジュール
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	[Guid("9EE398BE-E902-44AF-BE2C-F55E1AA45D9C")]
	public interface IEtaxOnline
	{
			/// <summary>
			/// 初期化.
			/// 他のメソッドが呼ばれる前に実行されなければならない
			/// </summary>
			/// <param name="productName">製品名</param>
			/// <param name="productVersion">バージョン</param>
			/// <param name="productInnnerVersion">内部バージョン</param>
			void Initialize(string productName, string productVersion, string productInnnerVersion);


			/// <summary>
			/// 申告データ送信用ブートパラメータを送信する
			/// </summary>
			/// <param name="customerNumber">打ち込みNo</param>
			/// <param name="jigyoshoDataGuidForEtax">事業所データGUID 打ち込みNoを含み12文字</param>
			/// <param name="shotokuzeiXtx">所得税申告書等情報</param>
			/// <param name="shouhizeiXtx">消費税申告書等情報</param>
			BootParamResult SendBootParamForEtaxSend(
				int customerNumber,
				string jigyoshoDataGuidForEtax,
				string shotokuzeiXtx,
				string shouhizeiXtx);


			/// <summary>
			/// メッセージボックスモード設定用ブートパラメータを送信する
			/// </summary>
			/// <param name="customerNumber">打ち込みNo</param>
			/// <param name="jigyoshoDataGuidForEtax">事業所データGUID 打ち込みNoを含み12文字</param>
			BootParamResult SendBootParamForMessageBox(int customerNumber, string jigyoshoDataGuidForEtax);


			/// <summary>
			/// e-Taxオンラインを起動する
			/// </summary>
			/// <param name="sessionGuid">SessionGUID</param>
			EtaxOnlineResponse LaunchEtaxOnline(string sessionGuid);


			/// <summary>
			/// e-TaxオンラインシステムのデフォルトURLを設定する
			/// </summary>
			/// <param name="url">システムのURL</param>
			void SetEtaxOnlineDefaultUrl(string url);


			/// <summary>
			/// e-TaxオンラインシステムのデフォルトURLを取得する
			/// </summary>
			string GetEtaxOnlineDefaultUrl();


			/// <summary>
			/// e-Taxオンラインシステムのベースを取得する
			/// </summary>
			string GetEtaxOnlineUrl();


			/// <summary>
			/// e-Taxオンラインシステムのデフォルトの展開環境名を設定する.
			/// </summary>
			/// <param name="env">展開環境名</param>
			void SetEtaxOnlineDefaultDeploymentEnvironment(string env);


			/// <summary>
			/// e-Taxオンラインシステムのデフォルトの展開環境名を取得する.
			/// </summary>
			/// <returns>展開環境名</returns>
			string GetEtaxOnlineDefaultDeploymentEnvironment();


			/// <summary>
			/// e-Taxオンラインシステムの展開環境名を取得する.
			/// </summary>
			/// <returns>展開環境名</returns>
			string GetEtaxOnlineDeploymentEnvironment();
	}
}

/*
 * Extends I帳票エラー情報 with two read-only strings, エラーメッセージ and 警告情報メッセージ.
 */
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.eTax
{
	public interface IETax帳票エラー情報 : I帳票エラー情報
	{
		string エラーメッセージ { get; }
		string 警告情報メッセージ { get; }
	}
}

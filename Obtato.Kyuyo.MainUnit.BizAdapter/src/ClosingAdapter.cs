/*
 * NenchoModuleClosing resets the native runtime through ObtatoKyuyoSystemLogic.
 */
using Obtato.Kyuyo.DataContract;
using System.Diagnostics.Contracts;


public static class ClosingAdapter
{
	public static void NenchoModuleClosing()
	{
		ObtatoKyuyoSystemLogic.ResetNativeRuntime();
	}
}

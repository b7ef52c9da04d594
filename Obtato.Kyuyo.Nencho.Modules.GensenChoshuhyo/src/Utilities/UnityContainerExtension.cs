/*
 * Adds an IUnityContainer extension that hands out a sample withholding slip model for test
 * printing.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities
{
    /// <summary>
    /// IUnityContainerに対するメソッドを拡張するクラスです。
    /// </summary>
    public static class UnityContainerExtension
    {
        /// <summary>
        /// テスト印刷用の源泉徴収票データモデルを返却します。
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static GensenChoshuhyoModel GetForTestPrintGensenChoshuhyoModel(this IUnityContainer container)
        {
            // Each call builds a fresh GensenChoshuhyoModelForTestPrint and returns it through its
            // GensenChoshuhyoModel base type, so callers never share one test model.
            return new GensenChoshuhyoModelForTestPrint();
        }
    }
}

/*
 * Extension methods on IUnityContainer that resolve the PrintViewModel and scan its
 * GridViewModelCollection. The selection lookups return the first row whose 選択されている flag is set.
 * The printing enumeration yields every row whose 印刷対象である flag is set. Other helpers resolve the
 * event aggregator, one of its events, or the PrintSettingModel registered under the view model's
 * PrintReportName. Each call resolves from the container again rather than caching anything.
 */
using System.Collections.Generic;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities
{
    /// <summary>
    /// IUnityContainer拡張メソッド群です。検索呼び出しを責務とした汎用的メソッド群を記述します。
    /// </summary>
    public static class UnityContainerExtension
    {
        /// <summary>
        /// IModelForPrintのうちselectionControlsで選択されたものを返します。
        /// </summary>
        /// <typeparam name="ModelForPrintType">IModelForPrint型を継承したclass制約の型</typeparam>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合により、this修飾子付き引数の記述が必要です</param>
        /// <returns>抽出条件に合致するModelForPrintType型オブジェクト</returns>
        public static ModelForPrintType GetSelectedModelForPrint<ModelForPrintType>(this IUnityContainer container)
            where ModelForPrintType : class, IModelForPrint
        {
            foreach (var gridViewModel in container.Resolve<PrintViewModel>().GridViewModelCollection)
            {
                // The first selected row wins. A direct cast throws InvalidCastException if its
                // model is not of the requested type. The method returns null when no row is
                // selected or the collection is empty.
                if (gridViewModel.選択されている) return (ModelForPrintType)gridViewModel.ModelForPrint;
            }
            return null;
        }

        /// <summary>
        /// 指定の型のうちselectionControlsで選択されたものを返します。
        /// </summary>
        /// <typeparam name="T">IModelForPrint、IEmployeeModelForPrint、GridViewModelBaseのいずれかの、class制約の型</typeparam>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合により、this修飾子付き引数の記述が必要です</param>
        /// <returns>抽出条件に合致する指定型オブジェクトです</returns>
        public static T GetSelectedModel<T>(this IUnityContainer container)
            where T : class
        {
            foreach (var gridViewModel in container.Resolve<PrintViewModel>().GridViewModelCollection)
            {
                if (gridViewModel.選択されている)
                {
                    // Only IModelForPrint, IEmployeeModelForPrint and GridViewModelBase produce a
                    // result. For any other T, the loop passes over selected rows and ends with
                    // null. Because the method uses 'as', a type mismatch yields null rather than
                    // throwing.
                    if (typeof(T) == typeof(IModelForPrint) || typeof(T) == typeof(IEmployeeModelForPrint))
                    {
                        return gridViewModel.ModelForPrint as T;
                    }

                    if (typeof(T) == typeof(GridViewModelBase))
                    {
                        return gridViewModel as T;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// IModelForPrintのうち印刷対象であるものを列挙型で返します。
        /// </summary>
        /// <typeparam name="ModelForPrintType">IModelForPrint型を継承したclass制約の型</typeparam>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合により、this修飾子付き引数の記述が必要です</param>
        /// <returns>列挙型オブジェクトです</returns>
        public static IEnumerable<ModelForPrintType> GetPrintingModelForPrintEnum<ModelForPrintType>(this IUnityContainer container)
            where ModelForPrintType : class, IModelForPrint
        {
            // Being an iterator, this resolves nothing until enumeration starts. Each new
            // enumeration resolves the view model again and rereads the flags.
            var vm = container.Resolve<PrintViewModel>();
            foreach (var gridViewModel in vm.GridViewModelCollection)
            {
                if (gridViewModel.印刷対象である)
                {
                    // The cast happens during enumeration, so a model of the wrong type throws
                    // only when the caller reaches that row.
                    yield return (ModelForPrintType)gridViewModel.ModelForPrint;
                }
            }
        }

        /// <summary>
        /// ローカルの PrintViewModel オブジェクトを返します
        /// </summary>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合により、this修飾子付き引数の記述が必要です</param>
        /// <returns>ローカルの PrintViewModel オブジェクトです</returns>
        public static PrintViewModel GetPrintViewModel(this IUnityContainer container)
        {
            return container.Resolve<PrintViewModel>();
        }
        
        /// <summary>
        /// ローカルの PrintSettingModel オブジェクトを返します
        /// </summary>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合にため、this修飾子付き引数の記述が必要です</param>
        /// <returns>ローカルの PrintSettingModel オブジェクトです</returns>
        public static PrintSettingModel GetPrintSettingModel(this IUnityContainer container)
        {
            // Settings are looked up by a named registration keyed on the current report name.
            // Changing PrintReportName therefore changes which PrintSettingModel is returned.
            string RegisteredReportKey = container.Resolve<PrintViewModel>().PrintReportName;

            return container.Resolve<PrintSettingModel>(RegisteredReportKey);
        }


        /// <summary>
        /// コンテナからイベントアグリゲーターを取得します。プロパティが存在しないためメソッドの形です。
        /// </summary>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合にため、this修飾子付き引数の記述が必要です</param>
        /// <returns>イベントアグリゲーターオブジェクトです</returns>
        public static IEventAggregator GetEventAggregator(this IUnityContainer container)
        {
            return container.Resolve<IEventAggregator>();
        }
        
        /// <summary>
        /// コンテナからイベントアグリゲーターオブジェクトを取得し、そこからイベントを取得します。
        /// </summary>
        /// <typeparam name="T">EventBase型を継承した、class制約の型</typeparam>
        /// <param name="container">IUnityContainerオブジェクト; 拡張メソッド記述の都合にため、this修飾子付き引数の記述が必要です</param>
        /// <returns>取得したイベントです</returns>
        public static T GetEvent<T>(this IUnityContainer container) where T : EventBase
        {
            // Same as calling GetEventAggregator and then GetEvent<T> on the result.
            return container.Resolve<IEventAggregator>().GetEvent<T>();
        }
    }
}

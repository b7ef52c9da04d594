/*
 * Dispatcher that registers and returns KanjoKamoku and Kessansho logic instances, each in a Main
 * and a Sub variant. Each Get method has a Regist counterpart with the same suffix. Both variants
 * of a pair share one interface type, so only the method chosen tells the two instances apart.
 */
using System;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;

using BL = Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using IObtatoServiceContract = Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer.IInstanceContainer;
namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// Extends IDisposable, which meets the constraint that IInstanceContainer puts on every
    /// interface it registers or resolves.
    /// </summary>
    public interface IBizLogicDispatcher : IDisposable
    {
        /// <summary>
        /// 表処理用の勘定科目設定のインスタンスを取得する
        /// </summary>
        BL.IKanjoKamokuLogic GetKanjoKamokuLogicMain();
        /// <summary>
        /// 裏処理用の勘定科目設定のインスタンスを取得する
        /// </summary>
        BL.IKanjoKamokuLogic GetKanjoKamokuLogicSub();
        /// <summary>
        /// 表処理用の決算書ロジックのインスタンスを取得する
        /// </summary>
        BL.IKessanshoLogic GetKessanshoLogicMain();
        /// <summary>
        /// 裏処理用の決算書ロジックのインスタンスを取得する
        /// </summary>
        BL.IKessanshoLogic GetKessanshoLogicSub();
        /// <summary>
        /// 勘定科目設定のインスタンスを表処理に登録する
        /// </summary>
        void RegistKanjoKamokuLogicMain();

        /// <summary>
        /// 勘定科目設定のインスタンスを裏処理に登録する
        /// </summary>
        void RegistKanjoKamokuLogicSub();

        /// <summary>
        /// 決算書ロジックのインスタンスを表処理に登録する
        /// </summary>
        void RegistKessanshoLogicMain();
        /// <summary>
        /// 決算書ロジックのインスタンスを裏処理に登録する
        /// </summary>
        void RegistKessanshoLogicSub();    
    }
}

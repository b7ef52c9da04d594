/*
 * Combines several Form B check models into one and passes each call on to all of them in list
 * order. The first constructor builds five concrete checks, and four of them share the one notice
 * dictionary. The second constructor takes four prebuilt checks instead. CheckForSumUp,
 * CheckForSumUpExternal and Dispose each loop over the list, so the order of the list is the order
 * in which the checks run.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 申告書B_データチェック_Model : I申告書B_データチェック_Model
    {
        /// <summary>
        /// Holds the checks in the order they run. It is filled only by the constructors.
        /// </summary>
        List<I申告書B_データチェック_Model> _checkModel;

        public 申告書B_データチェック_Model(Iデータチェック_Model_外部共通 otherDataCheck,
                                            IDictionary<お知らせメッセージID, お知らせ項目> messageDic,
                                            I帳票エラー情報 chohyoErr)
        {
            _checkModel = new List<I申告書B_データチェック_Model>();
            _checkModel.Add(new 申告書B_外部データチェック_Model(otherDataCheck));
            _checkModel.Add(new 申告書B_控除額チェック_Model(messageDic));
            _checkModel.Add(new 申告書B_医療費控除区分チェック_Model(messageDic));
            _checkModel.Add(new 申告書B_内部データチェック_Model(messageDic));
            // Added last so that, in the same pass, it reads the notice dictionary after the
            // earlier checks have added or removed their notices.
            _checkModel.Add(new 申告書B_印刷用エラーチェック_Model(chohyoErr, messageDic));
        }

        //所得税申告書Bが渡されないケースもあるので、それようにコンストラクタ作成。
        public 申告書B_データチェック_Model(I申告書B_データチェック_Model 外部データチェック,
                                            I申告書B_データチェック_Model 控除額チェック,
                                            I申告書B_データチェック_Model 内部データチェック,
                                            I申告書B_データチェック_Model 印刷エラーチェック)
        {
            // This list has no medical-deduction check. Every argument must be non-null, because
            // the loops call members on each entry without testing for null.
            _checkModel = new List<I申告書B_データチェック_Model>();
            _checkModel.Add(外部データチェック);
            _checkModel.Add(控除額チェック);
            _checkModel.Add(内部データチェック);
            _checkModel.Add(印刷エラーチェック);
        }

        #region CheckForSumUp

        public void Dispose()
        {
            foreach (var item in _checkModel)
            {
                item.Dispose();
            }
            // The item disposals above run first, then finalization of this object is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 集計時のチェックを行う
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            foreach (var item in _checkModel)
            {
                item.CheckForSumUp(ref data, otherData);
            }
        }

        /// <summary>
        /// 集計時のチェックを行う
        /// </summary>
        /// <param name="data"></param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            foreach (var item in _checkModel)
            {
                item.CheckForSumUpExternal(ref data, otherData);
            }
        }

        #endregion

    }
}

/*
 * Stands in for the statement model where no summing is done. The three summing entry points leave
 * the passed data untouched. Only ChangeModel does any work: it picks the main and sub models from
 * the business-type flags, then clears the notice lists that the checks fill.
 */
using log4net;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    public class Dummy収支内訳書Model : 収支内訳書Model
    {
        public void SumUpExternal(ref 所得税申告書 data)
        {
            #region New処理

            // ダミーなので何もしない

            #endregion
        }

        public void SumUpExternal(ref 所得税申告書 data, bool isEtax)
        {
            #region New処理

            // ダミーなので何もしない

            #endregion
        }

        public void SumUp(ref 所得税申告書 data)
        {
            #region New処理

            // ダミーなので何もしない

            #endregion
        }

        public override void ChangeModel()
        {
            #region New処理

            // The flags are tested one after another, not as else-if. If both IsIppan and
            // IsFudosan are true, the real-estate model wins. If neither is true, MainModel keeps
            // whatever it held before.
            if (Container.JigyoshoAdp.IsIppan)
            {
                // 一般用
                MainModel = IppanModel;
            }
            if (Container.JigyoshoAdp.IsFudosan)
            {
                // 不動産用
                MainModel = FudosanModel;
                // Only the real-estate model has its proxy initialized here. The general model is
                // assigned without that call.
                MainModel.InitializeProxy();
            }
            // SubModel is assigned on both branches, so it always holds either the real-estate
            // model or DummyModel after this block.
            if (Container.JigyoshoAdp.IsFudosanKengyo)
            {
                SubModel = FudosanModel;
                SubModel.InitializeProxy();
            }
            else
            {
                SubModel = DummyModel;
            }

            // The notice lists are cleared after the models are swapped, so messages from the
            // previous selection do not carry over.
            控除額チェック.お知らせメッセージ一覧.Clear();
            対応モジュールチェック.お知らせメッセージ一覧.Clear();

            // MainModel can still be null when neither business flag was set, so it is guarded.
            // SubModel was just assigned and is not.
            if (MainModel != null)
            {
                MainModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
                MainModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();
            }

            SubModel.KessanshoDataCheck.お知らせメッセージ一覧.Clear();
            SubModel.KessanshoDataCheck.前年度のデータが存在するか判定結果クリア();

            #endregion
        }
    }
}

/*
 * Converts the two fixed JigyoNushi accounts between send-side IDs, built from StaticString GUID
 * texts, and real IDs supplied at run time. SetupList fills in RealKanjoId for a KamokuType, and
 * until then that entry keeps its initial value. The SetFixedToKamokuList overloads replace real
 * IDs with send IDs in an account list and in the DCSides of each item in the two DTO types.
 * RecoverKamokuIDonShiwakeData does the reverse on one dealing's detail array.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Resources.StaticString;

namespace Obtato.Kaikei.SmartRelation.Biz {
  /// <summary>
  /// 固定勘定科目Managerクラス
  /// </summary>
  public class KoteiKanjoManager {
    private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();
    /// <summary>
    /// Holds one entry per fixed type, and each manager instance has its own list, so real IDs set
    /// through SetupList apply only to this instance.
    /// </summary>
    List<KoteiKamokuData> koteiKamokuList = new List<KoteiKamokuData>  {
        new KoteiKamokuData(new Guid(StaticString.GUID_JigyoNushiKari), KoteiKamokuType.JigyoNushi_Kari),
        new KoteiKamokuData(new Guid(StaticString.GUID_JigyoNushiKashi), KoteiKamokuType.JigyoNushi_Kashi),
    };

    /// <summary>
    /// 仕訳書き出しデータリストの該当する勘定科目IDを差し替える
    /// </summary>
    public void RecoverKamokuIDonShiwakeData(TorihikiDataContract data) {
      int counter = data.DealingDetailArray.Count;
      for (var i = 0; i < counter; i++) {
        // KanjoId is a string here, so both sides are compared as upper-case text, and a
        // lower-case GUID text still matches its send ID. Only the first matching entry is used.
        var koteiKanjoData = this.koteiKamokuList.Find(m => m.SendKanjoId.ToString().ToUpper() == data.DealingDetailArray[i].KanjoId.ToUpper());
        if (null == koteiKanjoData) {
          continue;
        }
        Log.DebugFormat("変更前[{0}]", data.DealingDetailArray[i].KanjoId);
        // Writes the real ID back as upper-case GUID text, the same form used for the comparison
        // above.
        data.DealingDetailArray[i].KanjoId = koteiKanjoData.RealKanjoId.ToString().ToUpper();
        Log.DebugFormat("変更後[{0}]", data.DealingDetailArray[i].KanjoId);
      }
    }

    /// <summary>
    /// 固定科目リストを設定する
    /// </summary>
    public void SetupList(KoteiKamokuType koteiKanjoId, Guid dsGuid) {
      // An unknown type is ignored without error, and calling again for the same type overwrites
      // the earlier real ID.
      var data = this.koteiKamokuList.Find(x => x.KamokuType == koteiKanjoId);
      if (null == data) {
        return;
      }
      data.RealKanjoId = dsGuid;
      Log.DebugFormat("RealKanjoId[{0}]", data.RealKanjoId);
      Log.DebugFormat("SendKanjoId[{0}]", data.SendKanjoId);
      Log.DebugFormat("KamokuType[{0}]", data.KamokuType);
    }

    /// <summary>
    /// 事業主借方、貸方科目をセットする
    /// </summary>
    public void SetFixedToKamokuList(List<KanjoKamokuDataContract> list) {
      foreach (var rcvdKamoku in list) {
        // Compares by Guid equality. Accounts that match no real ID are left as they are, and
        // matching ones are changed in place in the caller's list.
        var data = this.koteiKamokuList.Find(x => x.RealKanjoId == rcvdKamoku.KanjoId);
        if (null == data) {
          continue;
        }
        Log.DebugFormat("変更前[{0}]", rcvdKamoku.KanjoId);
        Log.DebugFormat("変更後[{0}]", data.SendKanjoId);
        rcvdKamoku.KanjoId = data.SendKanjoId;
      }
    }

    /// <summary>
    /// 事業主借方、貸方科目をセットする
    /// </summary>
    public void SetFixedToKamokuList(FeedbackDto list) {
      foreach (var item in list.Items) {
        foreach (var dcSide in item.DCSides) {
          // Each entry in DCSides is checked on its own and replaced in place, so the two sides of
          // one item can each be changed.
          var data = this.koteiKamokuList.Find(x => x.RealKanjoId == dcSide.KanjoId);
          if (null == data) {
            continue;
          }
          dcSide.KanjoId = data.SendKanjoId;
        }
      }
    }

    /// <summary>
    /// 事業主借方、貸方科目をセットする
    /// </summary>
    public void SetFixedToKamokuList(ShiwakeRuleDto list) {
      foreach (var item in list.Items) {
        foreach (var dcSide in item.DCSides) {
          var data = this.koteiKamokuList.Find(x => x.RealKanjoId == dcSide.KanjoId);
          if (null == data) {
            continue;
          }
          dcSide.KanjoId = data.SendKanjoId;
        }
      }
    }
  }
}

/*
 * Checks each received dealing against accounting settings read through ISmartManager, and throws
 * BizException at the first failure. For each dealing it checks that the date lies within the
 * period from GetBOP to GetEOP. When input restriction is on, the date must also be after the
 * restriction date. When shiwake approval is in use, the dealing must not already be admitted. It
 * then writes real account IDs back into the dealing's details through KoteiKanjoManager, and
 * finally checks the dealing kind.
 */
using System;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.DataDef;
using Obtato.Kaikei.SmartRelation.Interop;
using Obtato.Kaikei.SmartRelation.Utility;
using Obtato.Kaikei.SmartRelation.UI.Utility;

namespace Obtato.Kaikei.SmartRelation.Biz {
  /// <summary>
  /// 受信データチェッククラス
  /// </summary>
  public static class RecieveDataValidator {
    private static readonly log4net.ILog Log = Obtato.Kaikei.Logger.Logger.GetLogger();

    /// <summary>
    /// SVのNativeメソッドＩＦを使ったチェック
    /// </summary>
    public static void Validate(ISmartManager smartManager, KoteiKanjoManager koteiKanjoManager, ShiwakeRelationDataContract recv) {
      // Dealings are handled in array order. If one throws, the loop stops, and the IDs already
      // rewritten in earlier dealings stay rewritten.
      var counter = recv.Result.DealingArray.Count;
      for (var i = 0; i < counter; i++) {
        ValidateEngine(smartManager, koteiKanjoManager, recv.Result.DealingArray[i]);
      }
    }

    /// <summary>
    /// SVのNativeメソッドＩＦを使ったチェック
    /// </summary>
    private static void ValidateEngine(ISmartManager smartManager, KoteiKanjoManager koteiKanjoManager, TorihikiDataContract data) {
      // The date text is parsed separately for each of the two date checks. IDs are rewritten
      // before ValidateDealingKind, so a dealing rejected for its kind has already been changed in
      // place.
      Log.DebugFormat("Date:{0}", data.DealingDate);
      Log.DebugFormat("Id:{0}", data.DealinglId);
      // 会計期間内文
      ValidateKaikeiKikian(smartManager, DateTimeUtil.ParseWestern(data.DealingDate));

      // 入力制限
      ValidateNyuryokuSeigenDate(smartManager, DateTimeUtil.ParseWestern(data.DealingDate));

      // 上書き承認
      ValidateOverwriteShonin(smartManager, new Guid(data.DealinglId));

      // 固定科目IDを書き戻す
      koteiKanjoManager.RecoverKamokuIDonShiwakeData(data);

      // 対象の処理区分は「未処理」「仕訳書き出し」「ユーザー区分」「根拠付き試算」のいずれかであること
      ValidateDealingKind(data);
    }

    /// <summary>
    /// 上書き承認
    /// </summary>
    private static void ValidateOverwriteShonin(ISmartManager smartManager, Guid id) {
      // 仕訳承認を使うか使わないか
      if (!ComUtil.GetValue<bool>(smartManager.IsUseShiwakeShonin)) {
        return;
      }
      // 仕訳承認取得
      if (ComUtil.GetValue<Guid, bool>(smartManager.IsShiwakeAdmitted, id)) {
        // Reached only when approval is in use, so an admitted dealing ID is rejected with MSG024.
        throw new BizException(ErrMsgID.MSG024);
      }
    }

    /// <summary>
    /// 入力制限日
    /// </summary>
    private static void ValidateNyuryokuSeigenDate(ISmartManager smartManager, DateTime date) {
      Log.DebugFormat("Date:{0}", date);

      var restricted = ComUtil.GetValue<bool>(smartManager.IsShiwakeInputRestricted);
      Log.DebugFormat("IsShiwakeInputRestricted:{0}", restricted);
      if (!restricted) {
        return;
      }

      var ristrictedDate = ComUtil.GetValue<DateTime>(smartManager.GetShiwakeRestrictDate);
      Log.DebugFormat("ristrictedDate:{0}", ristrictedDate);
      // Compares dates only, and the restriction date itself is blocked. If the restriction date
      // is day 10, a dealing on day 10 throws MSG018 and one on day 11 passes.
      if (date.Date <= ristrictedDate.Date) {
        throw new BizException(ErrMsgID.MSG018);
      }
    }

    /// <summary>
    /// 会計期間内文
    /// </summary>
    private static void ValidateKaikeiKikian(ISmartManager smartManager, DateTime date) {
      var bop = ComUtil.GetValue<DateTime>(smartManager.GetBOP);
      var eop = ComUtil.GetValue<DateTime>(smartManager.GetEOP);

      Log.DebugFormat("Date:{0}", date);
      Log.DebugFormat("Date:{0}", bop);
      Log.DebugFormat("Date:{0}", eop);

      // Both bounds are inclusive and the time of day is ignored. A dealing on the last day of the
      // period passes, and one on the next day throws MSG999.
      if (date.Date < bop.Date || date.Date > eop.Date) {
        Log.Debug("invalid");
        throw new BizException(ErrMsgID.MSG999);
      }
    }

    /// <summary>
    /// 対象の処理区分は「未処理」「仕訳書き出し」「ユーザー区分」「根拠付き試算」のいずれかであること
    /// </summary>
    private static void ValidateDealingKind(TorihikiDataContract data) {
      // Any kind outside these four values is rejected with the same MSG999 used for a date
      // outside the period.
      if (data.DealingKind != SmartDealingKind.SDK_Manual
         && data.DealingKind != SmartDealingKind.SDK_Shiwakegata
         && data.DealingKind != SmartDealingKind.SDK_ChangedByUser
         && data.DealingKind != SmartDealingKind.SDK_Reasoning
      ) {
        throw new BizException(ErrMsgID.MSG999);
      }
    }
  }
}

/*
 * Pairs a fixed send-side account ID and its KoteiKamokuType with a real account ID, which starts
 * as Guid.Empty until it is set later.
 */
using System;

namespace Obtato.Kaikei.SmartRelation.Biz {
  /// <summary>
  /// 固定科目データ
  /// </summary>
  public class KoteiKamokuData {
    public Guid RealKanjoId { get; set; }
    public Guid SendKanjoId { get; private set; }
    public KoteiKamokuType KamokuType { get; private set; }
    public KoteiKamokuData(Guid sendKanjoId, KoteiKamokuType kamokuType) {
      this.SendKanjoId = sendKanjoId;
      this.KamokuType = kamokuType;
      this.RealKanjoId = Guid.Empty;
    }
  }
}

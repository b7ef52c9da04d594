using System.Collections.Generic;
using System.Linq;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// The payslip items and the withholding ledger's column settings (源泉徴収簿設定項目) read from
    /// the payroll service. Both are read on first use, and again by the Load methods.
    /// </summary>
    public class MeisaiKomokuModelManager
    {
        /// <summary>
        /// The ledger columns, one per member of 源泉徴収簿設定項目, under the names the ledger's
        /// own models use.
        /// </summary>
        public enum MeisaiKomokuKind
        {
            支給1, 支給2, 支給3, 支給4, 支給5,
            労働日数_休日, 諸休暇_有暇, 諸休暇_特別, 諸休暇_他, 諸休暇_代休, 欠勤_上, 欠勤_下,
            労働時間_早出残業, 労働時間_深夜, 労働時間_休日出勤, 労働時間_空欄上, 労働時間_空欄下,
        }

        private readonly IKyuyoService _service;
        private List<MeisaiKomokuModel> _all;
        private List<MeisaiKomokuModel> _明細項目_支給;
        private List<MeisaiKomokuModel> _明細項目_勤怠日数;
        private List<MeisaiKomokuModel> _明細項目_勤怠時間;
        private 源泉徴収簿設定項目 _gensenSettei;

        public MeisaiKomokuModelManager(IKyuyoService service)
        {
            _service = service;
        }

        /// <summary>支給の金額項目</summary>
        public List<MeisaiKomokuModel> 明細項目_支給
        {
            get { EnsureMeisaiKomokuList(); return _明細項目_支給; }
        }

        /// <summary>勤怠の日数項目</summary>
        public List<MeisaiKomokuModel> 明細項目_勤怠日数
        {
            get { EnsureMeisaiKomokuList(); return _明細項目_勤怠日数; }
        }

        /// <summary>勤怠の時間数項目</summary>
        public List<MeisaiKomokuModel> 明細項目_勤怠時間
        {
            get { EnsureMeisaiKomokuList(); return _明細項目_勤怠時間; }
        }

        /// <summary>
        /// Reads the payslip items, in their display order.
        /// </summary>
        public void LoadMeisaiKomokuList()
        {
            var items = (_service.GetMeisaiKomokuContainerData().明細項目リスト ?? new List<明細項目>())
                .OrderBy(i => i.画面表示順).ToList();
            _all = items.Select(i => new MeisaiKomokuModel(i)).ToList();
            _明細項目_支給 = Select(items, 明細項目.PayItemKind.支給, 明細項目.PayItemValType.金額項目);
            _明細項目_勤怠日数 = Select(items, 明細項目.PayItemKind.勤怠, 明細項目.PayItemValType.日数項目);
            _明細項目_勤怠時間 = Select(items, 明細項目.PayItemKind.勤怠, 明細項目.PayItemValType.時間数項目);
        }

        /// <summary>
        /// Reads which payslip item each ledger column shows.
        /// </summary>
        public void LoadGensenSetteiItems()
        {
            var data = _service.GetWithholdingDataContainerData();
            _gensenSettei = (data != null ? data.源泉徴収簿設定項目 : null) ?? new 源泉徴収簿設定項目();
        }

        /// <summary>
        /// The payslip item set for a ledger column, or null when the column is not used or its
        /// item no longer exists.
        /// </summary>
        public MeisaiKomokuModel Get明細項目(MeisaiKomokuKind kind)
        {
            if (_gensenSettei == null)
            {
                LoadGensenSetteiItems();
            }
            EnsureMeisaiKomokuList();

            long id = GetSetteiId(kind);
            if (id == MeisaiKomokuModel.NullMeisaiId)
            {
                return null;
            }
            return _all.FirstOrDefault(m => m.明細項目ID == id);
        }

        private void EnsureMeisaiKomokuList()
        {
            if (_all == null)
            {
                LoadMeisaiKomokuList();
            }
        }

        private static List<MeisaiKomokuModel> Select(List<明細項目> items, 明細項目.PayItemKind group, 明細項目.PayItemValType valType)
        {
            return items.Where(i => i.項目グループ == group && i.項目値区分 == valType)
                .Select(i => new MeisaiKomokuModel(i)).ToList();
        }

        private long GetSetteiId(MeisaiKomokuKind kind)
        {
            var s = _gensenSettei;
            switch (kind)
            {
                case MeisaiKomokuKind.支給1: return s.支給1;
                case MeisaiKomokuKind.支給2: return s.支給2;
                case MeisaiKomokuKind.支給3: return s.支給3;
                case MeisaiKomokuKind.支給4: return s.支給4;
                case MeisaiKomokuKind.支給5: return s.支給5;
                case MeisaiKomokuKind.労働日数_休日: return s.休日;
                case MeisaiKomokuKind.諸休暇_有暇: return s.有給;
                case MeisaiKomokuKind.諸休暇_特別: return s.特別;
                case MeisaiKomokuKind.諸休暇_他: return s.その他;
                case MeisaiKomokuKind.諸休暇_代休: return s.代休;
                case MeisaiKomokuKind.欠勤_上: return s.欠勤1;
                case MeisaiKomokuKind.欠勤_下: return s.欠勤2;
                case MeisaiKomokuKind.労働時間_早出残業: return s.早出残業;
                case MeisaiKomokuKind.労働時間_深夜: return s.深夜;
                case MeisaiKomokuKind.労働時間_休日出勤: return s.休日出勤;
                case MeisaiKomokuKind.労働時間_空欄上: return s.労働1;
                case MeisaiKomokuKind.労働時間_空欄下: return s.労働2;
                default: return MeisaiKomokuModel.NullMeisaiId;
            }
        }
    }
}

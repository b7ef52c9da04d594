/*
 * Wraps a 小規模企業共済情報 record in an editable copy for binding. The constructor copies the scalar
 * fields and builds exactly one certificate entry per fixed kind, each wired so any change
 * recomputes 掛金合計. Edits stay on the copy until ApplyChanges writes them back, so the wrapped
 * record is untouched before then.
 */
using System.Linq;
using System.Collections.ObjectModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyokiboKigyoSlidingBoard
{
    /// <summary>
    /// 小規模企業共済情報のバインド用データ
    /// </summary>
    public class SyokiboKigyoViewModel : 小規模企業共済情報
    {
        /// <summary>
        /// バインド元のデータ
        /// </summary>
        private 小規模企業共済情報 _original;

        /// <summary>掛金合計</summary>
        private decimal? _掛金合計;

        /// <summary>
        /// 掛金の種別
        /// </summary>
        private static string[] 掛金の種類 =
        {
            "中小機構共済",
            "企業型・個人型年金",
            "心身障害者扶養共済",
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="original">バインド元のデータ</param>
        public SyokiboKigyoViewModel(小規模企業共済情報 original)
        {
            源泉徴収票の金額 = original.源泉徴収票の金額;
            提出省略 = original.提出省略;

            foreach (var 種類 in 掛金の種類)
            {
                // The original list must not be null here; a kind missing from it yields an entry
                // with an empty amount.
                var 掛金 = original.証明書記載事項.FirstOrDefault(x => x.種類 == 種類);
                var vm = new 小規模企業共済支払証明書()
                {
                    種類 = 種類,
                    支払掛金 = (掛金 != null ? 掛金.支払掛金 : null),
                };
                // Any property change on an entry, not only 支払掛金, triggers a full recompute.
                vm.PropertyChanged += (s, e) => Sumup();
                証明書記載事項.Add(vm);
            }
            Sumup();

            _original = original;
        }

        /// <summary>
        /// 掛金合計
        /// </summary>
        public decimal? 掛金合計
        {
            get { return _掛金合計; }
            set
            {
                if (value != _掛金合計)
                {
                    _掛金合計 = value;
                    OnPropertyChanged("掛金合計");
                }
            }
        }

        /// <summary>
        /// 掛金合計計算
        /// </summary>
        private void Sumup()
        {
            // With no amounts entered the total stays null rather than 0; otherwise Sum skips
            // nulls, so 1000, null and 500 give 1500.
            if (証明書記載事項.Any(x => x.支払掛金.HasValue))
            {
                掛金合計 = 証明書記載事項.Sum(x => x.支払掛金);
            }
            else
            {
                掛金合計 = null;
            }
        }

        /// <summary>
        /// 編集結果を元データに反映させる
        /// </summary>
        public void ApplyChanges()
        {
            _original.源泉徴収票の金額 = 源泉徴収票の金額;
            _original.提出省略 = 提出省略;
            if (_original.証明書記載事項 == null)
            {
                _original.証明書記載事項 = new ObservableCollection<小規模企業共済支払証明書>();
            }
            // Clearing drops every previous entry, including any kind outside the fixed three;
            // only entries with an amount are re-added, as fresh objects, so the original holds
            // none of the subscribed copies.
            _original.証明書記載事項.Clear();
            foreach (var vm in 証明書記載事項)
            {
                if (vm.支払掛金 != null)
                {
                    _original.証明書記載事項.Add(new 小規模企業共済支払証明書()
                    {
                        種類 = vm.種類,
                        支払掛金 = vm.支払掛金,
                    });
                }
            }
        }
    }
}

/*
 * Edits the futures-trading income section through a working copy that derives from the data class
 * itself. Initialize copies the original's five values, sets the enable flags and backgrounds, and
 * computes the totals. After that, every PropertyChanged event reruns Sumup, which fills in the
 * derived amounts either from the user's entries or from the schedule and statement figures in
 * FuhyoInfo. ApplyChanges copies the five values back to the original, which the presenter then
 * stores.
 */
using System;
using System.Windows.Media;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    public class BunriKazeiSakimonoShotokuViewModel : 分離課税の先物取引の所得等金額の計算
    {
        private 分離課税の先物取引の所得等金額の計算 _original;
        private FuhyoInfo _info;

        private Brush _EditableFieldBackgroundColor;
        private Brush _ReadOnlyFieldBackgroundColor;

        public BunriKazeiSakimonoShotokuViewModel(分離課税の先物取引の所得等金額の計算 original, FuhyoInfo info)
        {
            _info = info;
            _original = original;

            _EditableFieldBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 196, 213, 234));
            _ReadOnlyFieldBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 217, 217, 217));
            // Sumup is hooked to every property change, including changes to the flag and brush
            // properties below, so the totals are recomputed after each edit.
            this.PropertyChanged += (s, e) => this.Sumup();
        }

        public void Initialize()
        {
            this.転記 = _original.転記;
            this.収入金額 = _original.収入金額;
            this.必要経費等 = _original.必要経費等;
            this.差引金額 = _original.差引金額;
            this.所得金額 = _original.所得金額;

            // The flag and color steps run after 転記 is copied because they read it; Sumup runs
            // last so that the derived amounts reflect the copied inputs.
            SetTenkiValidCheck();
            SetShunyuKingakuValidCheck();
            ChangeShunyukingakuBackgroundColor();
            SetHitsuyokeihiValidCheck();
            ChangeHitsuyokeihiBackgroundColor();
            Sumup();
        }

        private void Sumup()
        {
            var 選択されている帳票 = this._info.sentakuFuhyo;
            // Nulls count as absent, not as zero: (1000, 300) gives 700, (1000, null) gives 1000,
            // (null, 300) gives -300 and (null, null) gives null.
            Func<decimal?, decimal?, decimal?> 差し引き = (amount1, amount2) => {
                if (amount1 == null) {
                    return amount2 == null ? default(decimal?) : -amount2;
                } else {
                    return amount2 == null ? amount1 : amount1 - amount2;
                }
            };

            // With transfer off, the selected forms are ignored and the amounts are computed only
            // from what the user typed.
            if (!転記) {
                選択されている帳票 = SentakuFuhyo.NotSelect;
            }

            switch (選択されている帳票) {
                case SentakuFuhyo.NotSelect:
                    差引金額 = 差し引き(収入金額, 必要経費等);
                    break;

                case SentakuFuhyo.OnlySakimonoFuhyo:
                    差引金額 = _info.sakimonoFuhyo_Sashihiki;

                    // Expenses are derived backwards so that the three amounts stay consistent: an
                    // income of 1000 with a schedule difference of 600 gives expenses of 400.
                    必要経費等 = 差し引き(収入金額, 差引金額);
                    break;

                case SentakuFuhyo.OnlySakimonoMeisai:
                    // With only the statement selected, all three amounts come from it and nothing
                    // is calculated here.
                    収入金額 = _info.sakimonoMeisai_Syunyu;
                    必要経費等 = _info.sakimonoMeisai_Hituyokehi;
                    差引金額 = _info.sakimonoMeisai_Sashihiki;

                    break;

                case SentakuFuhyo.UseBoth:
                    収入金額 = _info.sakimonoMeisai_Syunyu;
                    差引金額 = _info.sakimonoFuhyo_Sashihiki;

                    必要経費等 = 差し引き(収入金額, 差引金額);
                    break;
            }

            //所得金額判定
            所得金額 = 差引金額 == null ? default(decimal?) : 差引金額 > 0 ? 差引金額 : 0;
        }

        public override bool 転記
        {
            get
            {
                return base.転記;
            }
            set
            {
                // The backing field is written directly, and the enable flags and backgrounds are
                // recomputed on each real change; setting the same value again does nothing.
                if (_転記 == value)
                    return;
                _転記 = value;
                OnPropertyChanged("転記");
                //切り替わったので不可能・可能の判定取り直し
                SetShunyuKingakuValidCheck();
                ChangeShunyukingakuBackgroundColor();
                SetHitsuyokeihiValidCheck();
                ChangeHitsuyokeihiBackgroundColor();
            }
        }

        #region 転記_有効チェック

        bool _転記_有効チェック = false;
        public bool 転記_有効チェック
        {
            get { return _転記_有効チェック; }
            set
            {
                if (_転記_有効チェック == value)
                    return;
                _転記_有効チェック = value;
                OnPropertyChanged("転記_有効チェック");
            }
        }
        private void SetTenkiValidCheck()
        {
            // Transfer can be offered only when at least one of the schedule or the statement is
            // selected.
            if (_info.sentakuFuhyo == SentakuFuhyo.NotSelect) {
                転記_有効チェック = false;
            } else {
                転記_有効チェック = true;
            }
        }
        #endregion

        #region 収入金額_入力可

        bool _収入金額入力可 = false;
        public bool 収入金額入力可
        {
            get { return _収入金額入力可; }
            set
            {
                if (_収入金額入力可 == value)
                    return;
                _収入金額入力可 = value;
                OnPropertyChanged("収入金額入力可");
            }
        }
        private void SetShunyuKingakuValidCheck()
        {
            //分離課税の先物取引に係る雑所得のみ選択時は編集可。ほか編集不可
            if (_info.sentakuFuhyo == SentakuFuhyo.OnlySakimonoFuhyo
                || _info.sentakuFuhyo == SentakuFuhyo.NotSelect || !this.転記) {
                収入金額入力可 = true;
            } else {
                収入金額入力可 = false;
            }
        }
        #endregion

        #region 収入金額背景色

        Brush _収入金額背景色 = null;
        public Brush 収入金額背景色
        {
            get { return _収入金額背景色; }
            set
            {
                if (_収入金額背景色 == value)
                    return;
                _収入金額背景色 = value;
                OnPropertyChanged("収入金額背景色");
            }
        }
        private void ChangeShunyukingakuBackgroundColor()
        {
            //分離課税の先物取引に係る雑所得のみ選択時は編集可。ほか編集不可
            if (_info.sentakuFuhyo == SentakuFuhyo.OnlySakimonoFuhyo
                || _info.sentakuFuhyo == SentakuFuhyo.NotSelect || !this.転記) {
                収入金額背景色 = this._EditableFieldBackgroundColor;
            } else {
                収入金額背景色 = this._ReadOnlyFieldBackgroundColor;
            }
        }
        #endregion

        #region 必要経費等_入力可

        bool _必要経費等入力可 = false;
        public bool 必要経費等入力可
        {
            get { return _必要経費等入力可; }
            set
            {
                if (_必要経費等入力可 == value)
                    return;
                _必要経費等入力可 = value;
                OnPropertyChanged("必要経費等入力可");
            }
        }
        private void SetHitsuyokeihiValidCheck()
        {
            //明細書が選択されているかどうか
            if (_info.sentakuFuhyo == SentakuFuhyo.NotSelect || !this.転記) {
                必要経費等入力可 = true;
            } else {
                必要経費等入力可 = false;
            }
        }
        #endregion

        #region 必要経費等背景色

        Brush _必要経費等背景色 = null;
        public Brush 必要経費等背景色
        {
            get { return _必要経費等背景色; }
            set
            {
                if (_必要経費等背景色 == value)
                    return;
                _必要経費等背景色 = value;
                OnPropertyChanged("必要経費等背景色");
            }
        }
        private void ChangeHitsuyokeihiBackgroundColor()
        {
            //明細書が選択されているかどうか
            if (_info.sentakuFuhyo == SentakuFuhyo.NotSelect || !this.転記) {
                必要経費等背景色 = this._EditableFieldBackgroundColor;
            } else {
                必要経費等背景色 = this._ReadOnlyFieldBackgroundColor;
            }
        }
        #endregion

        public void ApplyChanges()
        {
            _original.転記 = this.転記;
            _original.収入金額 = this.収入金額;
            _original.必要経費等 = this.必要経費等;
            _original.差引金額 = this.差引金額;
            _original.所得金額 = this.所得金額;

        }
    }
}

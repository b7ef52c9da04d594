using System;
using System.Linq;
using System.Drawing;
using Obtato.CommonApp.Print.Frame;
using Obtato.CommonApp.Print.RW;

namespace Obtato.CommonApp.Print.Device
{
    /// <summary>
    /// This is the base for all output targets. Subclasses provide drawing, paging and device
    /// details. The coordinate conversions here depend on MScale, BScale and the subclass's Dpi().
    /// </summary>
    public abstract class OutputDevice
    {
        #region メンバ変数宣言
        /// <summary>
        /// 用紙サイズ
        /// </summary>
        protected FrameSize papersize;

        /// <summary>
        /// 改行出力を行うかどうか
        /// </summary>
        protected bool isputlf;

        /// <summary>
        /// Hatching
        /// </summary>
        protected bool hatching;

        /// <summary>
        /// 用紙に設定されたフォーム固定情報
        /// </summary>
        protected DefaultFormProperty defaultForm;
        #endregion

        /// <summary>
        /// ドキュメント出力開始処理
        /// </summary>
        /// <param name="str">タイトル名</param>
        /// <param name="num">ページ数</param>
        public abstract void BeginDocument(string str, int num);

        /// <summary>
        /// ドキュメント出力終了処理
        /// </summary>
        /// <param name="flg">全てのドキュメント出力終了の場合はtrue(簡易Preview時)、予備出力時はfalse</param>
        public abstract void EndDocument(bool flg);

        /// <summary>
        /// ページ出力開始処理
        /// </summary>
        /// <param name="num">ページ番号</param>
        /// <param name="flg">テストプリント中はtrue、別スレッドで出力中はfalse</param>
        public abstract void BeginPage(int num, bool flg);

        /// <summary>
        /// ページ出力を終了する
        /// </summary>
        /// <returns>ページの改頁が発生時はtrue,通常はfalse</returns>
        public abstract bool FinishPage();
        /// <summary>
        /// １件のレイアウト終了時に呼ばれる
        /// </summary>
        public abstract void OneBlockLayouted();
        /// <summary>
        /// Eject発行後の次のBandSizeを取得する
        /// ラインプリンタデバイスの場合に使用する
        /// </summary>
        /// <param name="frame">次のページのバンド</param>
        public abstract void GetNextBand(FrameRectangle frame);

        /// <summary>
        /// Eject発行前のBandSizeを取得する
        /// ラインプリンタデバイスの場合に使用する
        /// </summary>
        /// <param name="flame">レイアウト中のバンド</param>
        public abstract void GetLayoutBand(FrameRectangle flame);

        /// <summary>
        /// 印刷開始処理
        /// </summary>
        public abstract void StartPrint();

        /// <summary>
        /// 印刷終了処理
        /// </summary>
        public abstract void EndPrint();

        #region デバイスの描画処理

        /// <summary>
        /// テキスト描画
        /// </summary>
        /// <param name="frame">描画テキストの描画定義位置とサイズ</param>
        /// <param name="str">描画文字列</param>
        /// <param name="prop">文字列プロパティ</param>
        public abstract void DrawText(FrameRectangle frame, string str, frTextProperty prop);
        /// <summary>
        /// 線を描画する
        /// </summary>
        /// <param name="sx">開始X座標(ドット)</param>
        /// <param name="sy">開始Y座標(ドット)</param>
        /// <param name="ex">終了X座標(ドット)</param>
        /// <param name="ey">終了Y座標(ドット)</param>
        /// <param name="prop">線プロパティ</param>
        public abstract void DrawLine(int sx, int sy, int ex, int ey, frLineProperty prop);
        /// <summary>
        /// 四角形を描画する
        /// </summary>
        /// <param name="rect">描画四角形</param>
        /// <param name="prop">四角形プロパティ</param>
        public abstract void DrawRectangle(FrameRectangle rect, frRectProperty prop);
        /// <summary>
        /// 地紋を描画する
        /// </summary>
        /// <param name="frame">出力四角形</param>
        /// <param name="image">地紋(ビットマップ)</param>
        /// <param name="mode">出力モード</param>
        public abstract void DrawBitMap(FrameRectangle frame, Bitmap image, PrintMode mode);

        #endregion

        #region デバイス属性取得関数

        /// <summary>
        /// 出力可能な最大のy座標
        /// </summary>
        /// <returns>出力可能な最大のY座標</returns>
        public abstract int MaxHeight();
        /// <summary>
        /// プリンタ名称を取得する
        /// </summary>
        /// <returns>プリンタ名称</returns>
        public abstract string PrinterName();
        /// <summary>
        /// 文書のタイトル名を取得する
        /// </summary>
        /// <returns>文書のタイトル名称</returns>
        public abstract string DocumentTitle();
        /// <summary>
        /// 現在の用紙サイズを取得する
        /// </summary>
        /// <returns>出力用紙サイズ</returns>
        public abstract FrameSize PaperSizeUnitBase();
        /// <summary>
        /// プリンタ印刷可能エリアの取得
        /// </summary>
        /// <param name="rect">印刷可能エリア</param>
        public abstract void MaxPrintableArea(FrameRectangle rect);

        /// <summary>
        /// 中断してよいかの判定
        /// </summary>
        /// <returns>True(中断してよい) False(中断しない)</returns>
        public abstract bool IsAbort();

        /// <summary>
        /// バンドサイズが無限高デバイスかどうかのチェック
        /// </summary>
        /// <returns>True(無限高デバイスの時) False(通常デバイス)</returns>
        public abstract bool IsInfinityBandDevice();

        /// <summary>
        /// 部分印刷のサポートがないデバイスかどうかのチェック
        /// IsVirtualSpaceDeviceでTrueの時、部分印刷はサポートされない
        /// </summary>
        /// <returns>True(部分印刷をサポートしない)False(部分印刷がサポートされる)</returns>
        public abstract bool IsVirtualSpaceDevice();

        /// <summary>
        /// バンドサイズを使用するデバイスかどうかのチェック
        /// その際部分印刷はできない
        /// </summary>
        /// <returns>True(バンドサイズを使用するデバイス)False(バンドサイズを使用しないデバイス)</returns>
        public abstract bool IsUseBandDevice();

        /// <summary>
        /// ページプリンタデバイスクラスのプリンタ属性を設定する
        /// </summary>
        /// <param name="prn">プリンタ名称</param>
        public abstract void SetPrinter(string prn);

        /// <summary>
        /// ページプリンタデバイスクラスのプリンタ向きを設定
        /// </summary>
        /// <param name="num">用紙の向き</param>
        public abstract void SetPrinterOrientation(RW.Orientation num);

        #endregion

        /// <summary>
        /// This passes device-specific settings to a subclass. The base class does not read them.
        /// </summary>
        public abstract void SetDeviceData(IDeviceData str);
        /// <summary>
        /// Yayoi座標をデバイスのドット座標に変換する
        /// </summary>
        /// <param name="to">変換後ドット座標</param>
        /// <param name="from">変換元Yayoi座標</param>
        public abstract void ConvertFramePoint(ref FramePoint to, FramePoint from);
        /// <summary>
        /// Yayoi座標系からデバイスドット座標系へ変換を行う
        /// </summary>
        /// <param name="to">変換後ドット矩形</param>
        /// <param name="from">変換元Yayoi矩形</param>
        public abstract void ConvertFrameRect(FrameRectangle to, FrameRectangle from);

        /// <summary>
        /// デバイスドット座標系からYayoi座標系矩形へ変換する
        /// </summary>
        /// <param name="to">変換後Yayoi矩形</param>
        /// <param name="from">変換元ドット矩形</param>
        public abstract void AntiConvertFrameRect(FrameRectangle to, FrameRectangle from);
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OutputDevice()
        {
            // By default, positions are in tenths of a millimetre. MScale 10 means 10 units per
            // mm.
            MScale = 10; // 既定値は10分の1mm
            // A BScale of 0 turns the large-form scale off. Every conversion checks this value to
            // choose its formula.
            BScale = 0;
            // Line feeds are output until SetPutLF(false) is called.
            isputlf = true;
            NonLineDraw = false;
            // Colour output and hatching start enabled. Callers turn them off through ColorPrint
            // and SetHatching.
            ColorPrint = true;
            hatching = true;
        }

        #endregion

        #region 座標・サイズ変換メソッド

        /// <summary>
        /// 座標値を丸める
        /// </summary>
        /// <param name="p">座標値</param>
        /// <param name="dpi">ドット数/インチ</param>
        /// <returns>丸めた座標値</returns>
        public double FrexRound(double p, int dpi)
        {
            // Two rounding rules. At 254 dpi or below, any fraction rounds up, so a coordinate is
            // never moved short. Above that, halves round away from zero. For example, 3.1 gives 4
            // in the first case and 3 in the second. A dpi of 0, the base Dpi() value, takes the
            // round-up branch.
            if (dpi <= 254)
                return Math.Ceiling(p);
            else
                return Math.Round(p, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// ドット単位からフォーム単位に変換
        /// </summary>
        /// <param name="pos">ドット単位の座標値</param>
        /// <param name="dpi">解像度</param>
        /// <param name="mscale">mmスケール線形値</param>
        /// <param name="bscale">巨大帳票サポートmmスケール値</param>
        /// <returns>フォーム単位の座標値</returns>
        protected int DotToBaseUnit(long pos, int dpi, int mscale, int bscale)
        {
            if (bscale != 0)
            {
                // Large-form scale: the result is pos * 720000 / (bscale * dpi). For example, pos
                // 100, dpi 600 and bscale 7200 give 16.67.
                double v1;
                v1 = pos * 7200.0 * 100.0;
                v1 = v1 / (1.0 * bscale * dpi);
                // The value is rounded twice, each time dividing by 10, which leaves one decimal
                // place. This keeps a dot value rounded earlier from turning into a form value one
                // step off. In the example, 16.67 becomes 17, then 1.7, then 2, then 0.2.
                v1 = Math.Round(v1, MidpointRounding.AwayFromZero);
                v1 = v1 / 10.0;      /* ドット単位で四捨五入した値を再度さやへ変換する場合、	*/
                v1 = Math.Round(v1, MidpointRounding.AwayFromZero);
                v1 = v1 / 10.0;      /* 算出値に誤差が発生することに対する対策 (小数1位で丸める) */
                // The final rounding rule depends on the device's own Dpi(), not on the dpi
                // argument.
                return (int)FrexRound(v1, Dpi()); /* ドット算出値切り上げになる座標値の場合も含める	*/
            }
            // 通常スケール
            int mscalet1;
            // An mscale of 0 means the default of 10, so the unit is tenths of a millimetre.
            if (mscale != 0) mscalet1 = mscale;
            else mscalet1 = 10; /* baseUnitStotus:0 の場合10がデフォルト */

            double v0;
            // The result is pos * 25.4 * mscale / dpi. For example, 600 dots at 600 dpi with
            // mscale 10 give 254, which is 25.4 mm.
            v0 = pos / (dpi / (25.4 * mscalet1));
            // The final rounding rule depends on Dpi(), not on the dpi argument.
            return (int)FrexRound(v0, Dpi()); /* ドット算出値切り上げになる座標値の場合も含める	*/
        }

        /// <summary>
        /// フォーム単位からドット単位に変換
        /// </summary>
        /// <param name="p">フォーム単位の座標値</param>
        /// <param name="dpi">解像度</param>
        /// <param name="mscale">mmスケール線形値</param>
        /// <param name="bscale">巨大帳票サポートmmスケール値</param>
        /// <returns>ドット単位の座標値</returns>
        protected int BaseUnittoDot(int p, int dpi, int mscale, int bscale)
        {
            if (bscale != 0)
            {
                double v2;
                // Large-form scale: the value is p * bscale * dpi * 100 / 7200, which is 100 times
                // the dot count. The two rounding steps that follow bring it back to dots with one
                // decimal place.
                v2 = 1.0 * p * bscale * dpi * 100.0;
                v2 = v2 / 7200;
                // Rounding at hundredths and then at tenths removes floating-point noise before
                // the final rounding. This keeps values like 599.9999 from being pushed up to the
                // next dot.
                v2 = Math.Round(v2, MidpointRounding.AwayFromZero);
                v2 = v2 / 10.0;      /* フォーム単位座標値をドット単位へ変換後、	*/
                v2 = Math.Round(v2, MidpointRounding.AwayFromZero);
                v2 = v2 / 10.0;      /* 誤差を伴う場合の対策 (小数1位で丸める)		*/
                return (int)FrexRound(v2, Dpi()); /* ドット算出値切り上げになる座標値の場合も含める	*/
            }

            double v1;
            // This is 100 times the dot count, p * dpi * 100 / (25.4 * mscale). Unlike
            // DotToBaseUnit, mscale is used as given here, with no default of 10. For example, p
            // 254, dpi 600 and mscale 10 give 60000, which rounds to 600.0 and then to 600 dots.
            v1 = p * (dpi * 10000.0 / (25.4 * mscale * 100.0));
            v1 = Math.Round(v1, MidpointRounding.AwayFromZero);
            v1 = v1 / 10.0;      /* フォーム単位座標値をドット単位へ変換後、	*/
            v1 = Math.Round(v1, MidpointRounding.AwayFromZero);
            v1 = v1 / 10.0;      /* 誤差を伴う場合の対策 (小数1位で丸める)		*/
            // With 600.0, both rounding rules give 600. With 600.1, a device at 254 dpi or below
            // gets 601.
            return (int)FrexRound(v1, Dpi()); /* ドット算出値切り上げになる座標値の場合も含める	*/
        }
        /// <summary>
        /// フォーム単位可変変換チェック
        /// </summary>
        /// <param name="n">フォーム単位座標値</param>
        /// <returns>ベースセルサイズ値</returns>
        public virtual int CheckBaseUnit(int n)
        {
            // Form values are rescaled only when the large-form scale is active. Otherwise n is
            // returned unchanged.
            if (BScale != 0)
            {
                double div;
                // An MScale of 0 or less falls back to 10, matching the default in DotToBaseUnit.
                div = (MScale > 0) ? MScale : 10;

                double k1;
                k1 = (n * 7200.0 * 100.0);
                // The result is n * 720000 / (25.4 * BScale * div).
                k1 = k1 / (25.4 * BScale * div);
                k1 = Math.Round(k1, MidpointRounding.AwayFromZero);
                k1 = k1 / 10.0;      /* ドット単位で四捨五入した値を再度さやへ変換する場合、	*/
                k1 = Math.Round(k1, MidpointRounding.AwayFromZero);
                k1 = k1 / 10.0;      /* 算出値に誤差が発生することに対する対策 (小数1位で丸める) */
                // The last step always rounds halves away from zero, whatever the dpi, unlike the
                // conversions that use FrexRound.
                k1 = Math.Round(k1, MidpointRounding.AwayFromZero);
                n = (int)k1;
            }
            return n;
        }
        #endregion

        /// <summary>
        /// The base does nothing. Devices that scale fonts to fit override this and change
        /// textproperty in place.
        /// </summary>
        public virtual void RecalcFontSize(Frame.Frame frame, String context, int id, ref frTextProperty textproperty)
        {
        }

        /// <summary>
        /// デバイスの横物理サイズ取得
        /// </summary>
        /// <returns>デバイスの横物理サイズ</returns>
        public virtual int Horzsize()
        {
            // Physical size and resolution are 0 unless a device overrides them.
            return (0);
        }

        /// <summary>
        /// デバイスの横解像度取得
        /// </summary>
        /// <returns>デバイスの横解像度</returns>
        public virtual int Horzres()
        {
            return (0);
        }

        /// <summary>
        /// デバイスの縦物理サイズ取得
        /// </summary>
        /// <returns>デバイスの縦物理サイズ</returns>
        public virtual int Vertsize()
        {
            return (0);
        }

        /// <summary>
        /// デバイスの縦解像度取得
        /// </summary>
        /// <returns>デバイスの縦解像度</returns>
        public virtual int Vertres()
        {
            return (0);
        }

        /// <summary>
        /// デバイスの縦解像度(DPI)取得
        /// </summary>
        /// <returns>デバイスの縦解像度</returns>
        public virtual int Dpi()
        {
            // The base returns 0. The conversion methods pass Dpi() to FrexRound, so a device that
            // does not override this always gets round-up behaviour.
            return (0);
        }

        /// <summary>
        /// デバイスの横解像度(DPI)取得
        /// </summary>
        /// <returns>デバイスの横解像度</returns>
        public virtual int DpiH()
        {
            // The base returns 0, so a device must override this to report a real horizontal
            // resolution.
            return (0);
        }

        /// <summary>
        /// The base does nothing. A device that can measure text overrides this.
        /// </summary>
        public virtual void GetStringToRectSize(Frame.Frame frame, string str, frTextProperty prop)
        {

        }


        /// <summary>
        /// mmスケール値
        /// </summary>
        public int MScale
        {
            get;
            set;
        }
        /// <summary>
        /// This is the large-form mm scale. Any value other than 0 switches DotToBaseUnit,
        /// BaseUnittoDot and CheckBaseUnit to the 7200-based formulas.
        /// </summary>
        public int BScale
        {
            get;
            set;
        }

        /// <summary>
        /// The size is stored as passed. A later change to the same FrameSize object is seen here
        /// too.
        /// </summary>
        public void SetPaperSize(FrameSize size)
        {
            papersize = size;
        }

        public void SetDefaultForm(DefaultFormProperty value)
        {
            defaultForm = value;
        }

        /// <summary>
        /// NonLineDrawプロパティの取得設定用
        /// </summary>
        public bool NonLineDraw { get; set; }

        /// <summary>
        /// 改行を行うようになる
        /// </summary>
        /// <param name="set">設定値</param>
        public void SetPutLF(bool set)
        {
            isputlf = set;
        }

        /// <summary>
        /// 紙サイズが設定されているか判定
        /// </summary>
        /// <returns>true(正常に設定されている)/false(設定されていない)</returns>
        public bool IsPaperSizeSet()
        {
            // This relies on SetPaperSize having stored a size first.
            return !papersize.IsNonSize();
        }
        /// <summary>
        /// ColorPrintプロパティの取得用
        /// </summary>
        public bool ColorPrint { get; set; }

        /// <summary>
        /// 地紋を印刷するかどうか設定する
        /// </summary>
        /// <param name="set">設定値</param>
        public void SetHatching(bool set)
        {
            hatching = set;
        }

        /// <summary>
        /// 細線モードを行っているか
        /// </summary>
        /// <returns>細線モードの場合true</returns>
        public virtual bool IsNarrowFontPaper()
        {
            return false;
        }

        /// <summary>
        /// 帳票として細線モードを利用する
        /// この場合 <see cref="Frame.Frame.UseNarrowMode"/> を経由しして
        /// 細線モードとなる
        /// </summary>
        /// <param name="narrow">細線モードを行う場合true,
        /// 細線モードを行わない場合false</param>
        public virtual void NarrowFontPaper(bool narrow)
        {
            // 何もなし
        }

        /// <summary>
        /// 退避などの理由で，一時的に細線モードを解除させる場合
        /// にTrueを設定する。
        /// </summary>
        /// <remarks>
        /// 在庫NET移行対応で 内部用語は **はみ出し** としている。
        /// ここで言う はみ出しは 一般的にははみ出すという意味ではない。
        /// 在庫番固有の 退避モード を意味して使用している
        /// </remarks>
        /// <param name="narrow">一時的に細線モードを解除する場合true</param>
        public virtual void NarrowFontItem(bool narrow)
        {
            // 何もなし
        }

        /// <summary>
        /// IsUseRequestEntryDataWithNarrowModeホルダーのプロパティアクセス用
        /// </summary>
        /// <returns>設定値</returns>
        public virtual bool IsUseRequestEntryDataWithNarrowMode()
        {
            return false;
        }

        /// <summary>
        /// IsUseRequestEntryDataWithNarrowModeホルダーのプロパティアクセス用
        /// </summary>
        /// <param name="use">設定値</param>
        public virtual void UseRequestEntryDataWithNarrowMode(bool use)
        {
            // NOP
        }
        /// <summary>
        /// 用紙のサイズにあわせてフォントを縮小して出力する
        /// </summary>
        /// <returns>縮小して出力する場合true</returns>
        public virtual bool IsAdjustFontSizePaper()
        {
            return false;
        }
        /// <summary>
        /// 用紙のサイズにあわせてフォントを縮小して出力する
        /// </summary>
        /// <param name="adjust">縮小して出力する場合true</param>
        public virtual void AdjustFontSizePaper(bool adjust)
        {
            //NOP
        }
        /// <summary>
        /// The base ignores this flag.
        /// </summary>
        public virtual void CallFromDynamicText(Boolean dynamicText)
        {
            //NOP
        }
    }
}

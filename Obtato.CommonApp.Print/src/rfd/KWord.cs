using System;

namespace Obtato.CommonApp.Print.rfd
{
    /// <summary>
    /// RFD用キーワードリスト（アアプリケーションに含めない）
    /// </summary>
    public class KWord
    {
        /// <summary>
        /// 用紙サイズキーワード
        /// </summary>
        public const string _PaperSize = "PaperSize";

        /// <summary>
        /// フォントのスケール基準値キーワード
        /// </summary>
        public const string _FontBaseScale = "FontBaseScale";

        /// <summary>
        /// 外部からスケーリングする基準となる値
        /// </summary>
        public const string _MScale = "MScale";
        #region Frame

        /// <summary>
        /// インクルードキーワード
        /// </summary>
        public const string _Include = "Include";

        /// <summary>
        /// RFD属定義情報のキーワード
        /// </summary>
        public const string _IncludeRFD = "IncludeRFD";

        /// <summary>
        /// pch属定義情報（外部定義）のキーワード
        /// </summary>

        public const string _IncludePCH = "IncludePCH";

        /// <summary>
        /// 属性定義キーワード
        /// </summary>
        public const string _Define = "Define";

        /// <summary>
        /// 属性定義デフォルトキーワード
        /// </summary>

        public const string _Default = "Default";

        /// <summary>
        /// 不定罫線指定キーワード
        /// </summary>
        public const string _ImmortalLine = "ImmortalLine";

        /// <summary>
        /// 不定罫線用ページキーワード
        /// </summary>
        public const string _Page = "Page";

        /// <summary>
        /// 不定罫線用ページ内タイトルキーワード
        /// </summary>
        public const string _Title = "Title";

        /// <summary>
        /// 自動横配置可能行設定キーワード
        /// </summary>
        public const string _AutoHorizonControll = "AutoHorizonControll";

        /// <summary>
        /// 左枠線キーワード
        /// </summary>
        public const string _LeftLine = "LeftLine";

        /// <summary>
        /// 右枠線キーワード
        /// </summary>
        public const string _RightLine = "RightLine";

        /// <summary>
        /// 上枠線キーワード
        /// </summary>
        public const string _TopLine = "TopLine";

        /// <summary>
        /// 下枠線キーワード
        /// </summary>
        public const string _BottomLine = "BottomLine";

        /// <summary>
        /// 左枠線色キーワード
        /// </summary>
        public const string _LeftLineColor = "LeftLineColor";

        /// <summary>
        /// 右枠線色キーワード
        /// </summary>
        public const string _RightLineColor = "RightLineColor";

        /// <summary>
        /// 上枠線色キーワード
        /// </summary>
        public const string _TopLineColor = "TopLineColor";

        /// <summary>
        /// 下枠線色キーワード
        /// </summary>
        public const string _BottomLineColor = "BottomLineColor";

        /// <summary>
        /// 不定罫線の有無フラグキーワード
        /// </summary>
        public const string _HaveImmortalLine = "HaveImmortalLine";

        /// <summary>
        /// 不定罫線の外枠線情報キーワード
        /// </summary>
        public const string _OutLine = "OutLine";

        /// <summary>
        /// スイッチ・ケース用小文字case状態キーワード
        /// </summary>
        public const string _case = "case";

        /// <summary>
        /// スイッチ・ケース用大文字Case状態キーワード
        /// </summary>
        public const string _Case = "Case";

        /// <summary>
        /// スイッチ・ケース用DefaultSwitchキーワード
        /// </summary>
        public const string _DefaultSwitch = "DefaultSwitch";

        /// <summary>
        /// スイッチ・ケース用DefaultSelectキーワード
        /// </summary>
        public const string _DefaultSelect = "DefaultSelect";

        /// <summary>
        /// スイッチ・ケース用SwitchCondition
        /// </summary>
        public const string _SwitchCondition = "SwitchCondition";

        /// <summary>
        /// フレーム・ヘッダ用キーワード
        /// </summary>
        public const string _Header = "Header";

        /// <summary>
        /// フレーム・ボディ用キーワード
        /// </summary>
        public const string _Body = "Body";

        /// <summary>
        /// フレーム・フッタ用キーワード
        /// </summary>
        public const string _Footer = "Footer";

        /// <summary>
        /// 横ヘッダキーワード
        /// </summary>
        public const string _HorizonHeader = "HorizonHeader";

        /// <summary>
        /// 横ボディキーワード
        /// </summary>
        public const string _HorizonBody = "HorizonBody";

        /// <summary>
        /// 横フッタキーワード
        /// </summary>
        public const string _HorizonFooter = "HorizonFooter";

        /// <summary>
        /// 表示単位用フレームキーワード
        /// </summary>
        public const string _LayoutFrame = "LayoutFrame";

        /// <summary>
        /// 横方向表示単位用繰り返し矩形配置用キーワード
        /// </summary>
        public const string _LayoutHorizontalRepeat = "LayoutHorizontalRepeat";

        /// <summary>
        /// 縦方向表示単位用繰り返し矩形配置用キーワード
        /// </summary>
        public const string _LayoutRepeat = "LayoutRepeat";

        /// <summary>
        /// 表示制御用スイッチ矩形配置用キーワード
        /// </summary>
        public const string _LayoutSwitch = "LayoutSwitch";

        /// <summary>
        /// 表示制御用セレクト矩形配置用キーワード
        /// </summary>
        public const string _LayoutSelect = "LayoutSelect";
        #endregion
        #region Paint
        /// <summary>
        /// 矩形描画用キーワード
        /// </summary>
        public const string _Box = "Box";

        /// <summary>
        /// フリー描画用キーワード
        /// </summary>
        public const string _FreePaint = "FreePaint";

        /// <summary>
        /// ビットマップ描画用キーワード
        /// </summary>
        public const string _Bitmap = "Bitmap";

        /// <summary>
        /// ライン描画用キーワード
        /// </summary>
        public const string _Line = "Line";

        /// <summary>
        /// 固定文字列描画用キーワード
        /// </summary>
        public const string _StaticText = "StaticText";

        /// <summary>
        /// 可変文字列描画ようキーワード
        /// </summary>
        public const string _DynamicText = "DynamicText";

        /// <summary>
        /// 文字列描画サイズ設定用キーワード
        /// </summary>
        public const string _LimitSize = "LimitSize";

        /// <summary>
        /// テンポラリ用高さ設定用キーワード
        /// </summary>
        public const string _TmpBodySize = "TmpBodySize";

        /// <summary>
        /// 網掛用キーワード
        /// </summary>
        public const string _NetDotHatching = "NetDotHatching";

        /// <summary>
        /// ハッチング用キーワード
        /// </summary>
        public const string _Hatching = "Hatching";

        /// <summary>
        /// ハッチング色用キーワード
        /// </summary>
        public const string _HatchingColor = "HatchingColor";

        /// <summary>
        /// グループ描画用キーワード
        /// </summary>
        public const string _Group = "Group";

        /// <summary>
        /// プリントモードスイッチ用キーワード
        /// </summary>
        public const string _PrintMode = "PrintMode";
        #endregion
        #region Paint属性
        /// <summary>
        /// ビットマップのパス指定用属性キーワード
        /// </summary>
        public const string _BitmapPath = "BitmapPath";

        /// <summary>
        /// ラインの図形方法用属性キーワード
        /// </summary>
        public const string _LineShape = "LineShape";

        /// <summary>
        /// ラインと文字列で使用する仲色指定属性キーワード
        /// </summary>
        public const string _LineColor = "LineColor";

        /// <summary>
        /// ライン始点指定属性キーワード
        /// </summary>
        public const string _StartPosition = "StartPosition";

        /// <summary>
        /// ライン終点指定属性キーワード
        /// </summary>
        public const string _EndPosition = "EndPosition";

        /// <summary>
        /// 文字列指定属性キーワード
        /// </summary>
        public const string _Text = "Text";

        /// <summary>
        /// フォントの入力用属性キーワード
        /// </summary>
        public const string _FontName = "FontName";

        /// <summary>
        /// フォントのサイズ用属性キーワード
        /// </summary>
        public const string _FontSize = "FontSize";

        /// <summary>
        /// フォントスタイル用属性キーワード
        /// </summary>
        public const string _FontStyle = "FontStyle";

        /// <summary>
        /// ダイナミックフォントスタイル用属性キーワード
        /// </summary>
        public const string _DynamicFont = "DynamicFont";

        /// <summary>
        /// テキストスタイル用属性キーワード
        /// </summary>
        public const string _TextStyle = "TextStyle";

        /// <summary>
        /// 文字色用属性キーワード
        /// </summary>
        public const string _Color = "Color";

        /// <summary>
        /// 文字出力方向用属性キーワード
        /// </summary>
        public const string _Direction = "Direction";

        /// <summary>
        /// 文字列描画位置用属性キーワード
        /// </summary>
        public const string _Position = "Position";

        /// <summary>
        /// 文字列描画幅用属性キーワード
        /// </summary>
        public const string _MarginWidth = "MarginWidth";

        /// <summary>
        /// 文字列描画高さ用属性キーワード
        /// </summary>
        public const string _MarginHeight = "MarginHeight";

        /// <summary>
        /// 字間補正用属性キーワード
        /// </summary>
        public const string _CharExtraLen = "CharExtraLen";

        /// <summary>
        /// 行間補正用属性キーワード
        /// </summary>
        public const string _LineFeed = "LineFeed";

        /// <summary>
        /// 文字列のリージョン用描画指定用属性キーワード
        /// </summary>
        public const string _DrawTextUseRegeon = "DrawTextUseRegeon";

        /// <summary>
        /// 文字列のリージョン用描画指定用属性キーワード
        /// </summary>
        public const string _DrawTextUseRegeonClip = "DrawTextUseRegeonClip";

        /// <summary>
        /// １データ表示用IDモード用属性キーワード
        /// </summary>
        public const string _DataID = "DataID";

        /// <summary>
        /// フォントスタイル属性で使用するBold属性キーワード
        /// </summary>
        public const string _Bold = "Bold";
        /// <summary>
        /// フォントスタイル属性で使用するItalic属性キーワード
        /// </summary>
        public const string _Italic = "Italic";
        /// <summary>
        /// フォントスタイル属性で使用するShadow属性キーワード
        /// </summary>
        public const string _Shadow = "Shadow";
        /// <summary>
        /// フォントスタイル属性で使用するUnderline属性キーワード
        /// </summary>
        public const string _Underline = "Underline";
        /// <summary>
        /// フォントスタイル属性で使用するStrikeOut属性キーワード
        /// </summary>
        public const string _StrikeOut = "StrikeOut";
        /// <summary>
        /// 文字出力方向属性で使用する左から右属性キーワード
        /// </summary>
        public const string _LeftToRight = "LeftToRight";
        /// <summary>
        /// 文字出力方向属性で使用する右から左属性キーワード
        /// </summary>
        public const string _RightToLeft = "RightToLeft";
        /// <summary>
        /// 文字出力方向属性で使用する上から下へ属性キーワード
        /// </summary>
        public const string _UpToDown = "UpToDown";
        /// <summary>
        /// 文字出力方向属性で使用する下から上へ属性キーワード
        /// </summary>
        public const string _DownToUp = "DownToUp";

        /// <summary>
        /// 文字列表示位置属性で使用する和文キーワード
        /// </summary>
        public const string _Japanese = "Japanese";
        /// <summary>
        /// 文字列表示位置属性で使用する左寄せキーワード
        /// </summary>
        public const string _Left = "Left";
        /// <summary>
        /// 文字列表示位置属性で使用する右寄せキーワード
        /// </summary>
        public const string _Right = "Right";
        /// <summary>
        /// 文字列表示位置属性で使用する両端揃えキーワード
        /// </summary>
        public const string _Bothends = "Bothends";
        /// <summary>
        /// 文字列表示位置属性で使用する均等割り付けキーワード
        /// </summary>
        public const string _Uniform = "Uniform";
        /// <summary>
        /// 文字列表示位置属性で使用する中央寄せキーワード
        /// </summary>
        public const string _Center = "Center";
        /// <summary>
        /// 文字列表示位置属性で使用する上詰めキーワード
        /// </summary>
        public const string _Up = "Up";
        /// <summary>
        /// 文字列表示位置属性で使用する下詰めキーワード
        /// </summary>
        public const string _Bottom = "Bottom";
        /// <summary>
        /// 文字列表示位置属性で使用する縦中央寄せキーワード
        /// </summary>
        public const string _Middle = "Middle";
        /// <summary>
        /// 文字列表示位置属性で使用する行末そろえキーワード
        /// </summary>
        public const string _VBothends = "VBothends";
        /// <summary>
        /// 文字列表示位置属性で使用する等幅指定キーワード
        /// </summary>
        public const string _VUniform = "VUniform";


        /// <summary>
        /// ライン図形方法用属性で使用する線無しキーワード
        /// </summary>
        public const string _None = "None";
        /// <summary>
        /// ライン図形方法用属性で使用する通常線キーワード
        /// </summary>
        public const string _Normal = "Normal";
        /// <summary>
        /// ライン図形方法用属性で使用する細線キーワード
        /// </summary>
        public const string _SemiFat = "SemiFat";
        /// <summary>
        /// ライン図形方法用属性で使用する太線キーワード
        /// </summary>
        public const string _Fat = "Fat";
        /// <summary>
        /// ライン図形方法用属性で使用する細太破線キーワード
        /// </summary>
        public const string _DottedFat = "DottedFat";
        /// <summary>
        /// ライン図形方法用属性で使用する攻太キーワード
        /// </summary>
        public const string _Heavy = "Heavy";
        /// <summary>
        /// ライン図形方法用属性で使用する極太キーワード
        /// </summary>
        public const string _Bob_ONeal = "Bob_O'Neal";
        /// <summary>
        /// ライン図形方法用属性で使用する実線キーワード
        /// </summary>
        public const string _Solid = "Solid";
        /// <summary>
        /// ライン図形方法用属性で使用する点線キーワード
        /// </summary>
        public const string _Dotted = "Dotted";
        /// <summary>
        /// ライン図形方法用属性で使用する破線キーワード
        /// </summary>
        public const string _Broken = "Broken";
        /// <summary>
        /// ライン図形方法用属性で使用する二重線キーワード
        /// </summary>
        public const string _Double = "Double";

        /// <summary>
        /// 網かけハッチング属性で使用する横線キーワード
        /// </summary>
        public const string _Horizontal = "Horizontal";
        /// <summary>
        /// 網かけハッチング属性で使用する縦線キーワード
        /// </summary>
        public const string _Vertical = "Vertical";
        /// <summary>
        /// 網かけハッチング属性で使用する右上がり斜線キーワード
        /// </summary>
        public const string _Fdiagonal = "Fdiagonal";
        /// <summary>
        /// 網かけハッチング属性で使用する右下がり斜線キーワード
        /// </summary>
        public const string _Bdiagonal = "Bdiagonal";
        /// <summary>
        /// 網かけハッチング属性で使用する格子キーワード
        /// </summary>
        public const string _Cross = "Cross";
        /// <summary>
        /// 網かけハッチング属性で使用するクロス線キーワード
        /// </summary>
        public const string _Diagcross = "Diagcross";
        /// <summary>
        /// 網かけハッチング属性で使用する細かいドット網キーワード
        /// </summary>
        public const string _Lightnet = "Lightnet";
        /// <summary>
        /// 網かけハッチング属性で使用する網ドットキーワード
        /// </summary>
        public const string _Netdot = "Netdot";
        /// <summary>
        /// 網かけハッチング属性で使用する濃い網ドットキーワード
        /// </summary>
        public const string _SemiDarknet = "SemiDarknet";
        /// <summary>
        /// 網かけハッチング属性で使用する黒網ドットキーワード
        /// </summary>
        public const string _Darknet = "Darknet";
        /// <summary>
        /// 網かけハッチング属性で使用する独自パターンキーワード
        /// </summary>
        public const string _OriginalBrush = "OriginalBrush";

        /// <summary>
        /// プリントモード継承属性のデフォルト値指定キーワード
        /// </summary>
        public const string _UserDecision = "UserDecision";
        #endregion
        #region Layout系属性
        /// <summary>
        /// スイッチ判別用属性固定値キーワード
        /// </summary>
        public const string _FixedThis = "FixedThis";
        /// <summary>
        /// 繰り返し配置のリピート用属性キーワード
        /// </summary>
        public const string _FixLineRepeat = "FixLineRepeat";
        /// <summary>
        /// 繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _FirstPage = "FirstPage";
        /// <summary>
        /// 繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _DataEndPage = "DataEndPage";

        /// <summary>
        /// 横方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _Fix = "Fix";

        /// <summary>
        /// 横方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _HCenter = "HCenter";

        /// <summary>
        /// 縦方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _Floating = "Floating";

        /// <summary>
        /// 縦方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _PaperLeft = "PaperLeft";

        /// <summary>
        /// 縦方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _PaperRight = "PaperRight";

        /// <summary>
        /// 縦方向繰り返し配置の終了条件用属性キーワード
        /// </summary>
        public const string _PaperCenter = "PaperCenter";

        /// <summary>
        /// フレームの表示条件用属性キーワード
        /// </summary>
        public const string _Top = "Top";

        /// <summary>
        /// V方向の配置条件用属性キーワード
        /// </summary>
        public const string _VCenter = "VCenter";

        /// <summary>
        /// V方向の配置条件用属性キーワード
        /// </summary>
        public const string _PaperTop = "PaperTop";

        /// <summary>
        /// 用紙の下に配置条件用属性キーワード
        /// </summary>
        public const string _PaperBottom = "PaperBottom";
        #endregion
        #region  RFD反映用ヘッダ情報
        /// <summary>
        /// RFD反映用ヘッダ情報文字列
        /// </summary>
        public const string _RFDHeader = "#RFDHeader";
        #endregion
        #region Pch_Include用キーワード
        /// <summary>
        /// Pch_Include用キーワード
        /// </summary>
        public const string _PCHBEGIN = "pch_begin";

        /// <summary>
        /// Pch_Include用キーワード
        /// </summary>
        public const string _PCHEND = "pch_end";
        #endregion
    }
}

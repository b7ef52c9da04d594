namespace Obtato.Kaikei.eTax {
    using System;
    
    
    /// <summary>
    ///   ローカライズされたリソースなどを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Res() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obtato.Kaikei.eTax.Res", typeof(Res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   {File}のエラー件数：{errors}件 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_Chohyo_Error {
            get {
                return ResourceManager.GetString("Emsg_Chohyo_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {File}の情報件数：{infos}件 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_Chohyo_Info {
            get {
                return ResourceManager.GetString("Emsg_Chohyo_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {File}の警告件数：{warns}件 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_Chohyo_Warn {
            get {
                return ResourceManager.GetString("Emsg_Chohyo_Warn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emsg_File に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File {
            get {
                return ResourceManager.GetString("Emsg_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（引数の値が不正）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_Argument {
            get {
                return ResourceManager.GetString("Emsg_File_Argument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（指定されたディレクトリが見つかりません）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_DirectoryNotFound {
            get {
                return ResourceManager.GetString("Emsg_File_DirectoryNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（指定されたドライブが見つかりません）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_DriveNotFound {
            get {
                return ResourceManager.GetString("Emsg_File_DriveNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（I/O エラーが発生しました）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_IO {
            get {
                return ResourceManager.GetString("Emsg_File_IO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（パス名が長すぎます）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_PathTooLong {
            get {
                return ResourceManager.GetString("Emsg_File_PathTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（アクセス許可がありません）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_Security {
            get {
                return ResourceManager.GetString("Emsg_File_Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\n（ファイルの操作を行う権限がありません）
        ///\n{0} に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_File_UnauthorizedAccess {
            get {
                return ResourceManager.GetString("Emsg_File_UnauthorizedAccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emsg_Internal に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Emsg_Internal {
            get {
                return ResourceManager.GetString("Emsg_Internal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アスキー文字で指定された口座番号は{0}桁で入力してください[{1}桁で入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_AccountNumerLength {
            get {
                return ResourceManager.GetString("Err_AccountNumerLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カンマが入力されています。[記号＋番号のみ入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Comma {
            get {
                return ResourceManager.GetString("Err_Comma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   改行が入力されています。[何も入力しない] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_CrLf {
            get {
                return ResourceManager.GetString("Err_CrLf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字が入力されていません。[文字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Empty {
            get {
                return ResourceManager.GetString("Err_Empty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字が入力されていません。[最低 {0} 桁を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_EmptyLength {
            get {
                return ResourceManager.GetString("Err_EmptyLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字が入力されていません。[数字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_EmptyNumber {
            get {
                return ResourceManager.GetString("Err_EmptyNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数が入力されています。[整数のみ入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_IntegerOnly {
            get {
                return ResourceManager.GetString("Err_IntegerOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   重大なエラーが発生しました。\nxsdファイルおよび申告書が正しく読み込まれているのかご確認下さい。 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Internal {
            get {
                return ResourceManager.GetString("Err_Internal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   E-Tax で入力出来ない文字が入力されています。[正しい文字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_InvalidChar {
            get {
                return ResourceManager.GetString("Err_InvalidChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力できないデータが入力されています。[正しい文字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_InvalidElement {
            get {
                return ResourceManager.GetString("Err_InvalidElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された番号は{0}桁で入力して下さい[{1}桁で入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_InvalidLength {
            get {
                return ResourceManager.GetString("Err_InvalidLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列が一致しません。[{0} で入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_InvalidValue {
            get {
                return ResourceManager.GetString("Err_InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   " _ " が入力されています。[記号＋番号のみ入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_KigoBango {
            get {
                return ResourceManager.GetString("Err_KigoBango", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値は {0} より小さい値で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MaxExclusive {
            get {
                return ResourceManager.GetString("Err_MaxExclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数桁数は {0} 以下で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MaxFraction {
            get {
                return ResourceManager.GetString("Err_MaxFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値は {0} 以下の値で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MaxInclusive {
            get {
                return ResourceManager.GetString("Err_MaxInclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字は {0} 文字以内で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MaxLength {
            get {
                return ResourceManager.GetString("Err_MaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値は {0} より大きい値で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MinExclusive {
            get {
                return ResourceManager.GetString("Err_MinExclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値は {0} 以上の値で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MinInclusive {
            get {
                return ResourceManager.GetString("Err_MinInclusive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字は {0} 文字以上で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_MinLength {
            get {
                return ResourceManager.GetString("Err_MinLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイナスが入力されています。[記号＋番号のみ入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Negative {
            get {
                return ResourceManager.GetString("Err_Negative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字が入力されています。[数字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_NotANumber {
            get {
                return ResourceManager.GetString("Err_NotANumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   番号は数字で入力して下さい。[数字を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_NumericOnly {
            get {
                return ResourceManager.GetString("Err_NumericOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Err_OneAccountAllowed に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_OneAccountAllowed {
            get {
                return ResourceManager.GetString("Err_OneAccountAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   桁数が桁数オーバーしています。[正しい桁数を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Overflow {
            get {
                return ResourceManager.GetString("Err_Overflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プラスが入力されています。[記号＋番号のみ入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Plus {
            get {
                return ResourceManager.GetString("Err_Plus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未入力の項目があります。[必須項目を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_RequiredElement {
            get {
                return ResourceManager.GetString("Err_RequiredElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Err_Tab に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_Tab {
            get {
                return ResourceManager.GetString("Err_Tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字数が多すぎます。[指定された文字数を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_TooLong {
            get {
                return ResourceManager.GetString("Err_TooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字数が足りません。[指定された文字数を入力] の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_TooShort {
            get {
                return ResourceManager.GetString("Err_TooShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   値は {0} 桁以下の値で入力 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Err_TotalDigits {
            get {
                return ResourceManager.GetString("Err_TotalDigits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}
        ///\n値が{1}であるメンバーが見つかりません。 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ex_MemberNotFound {
            get {
                return ResourceManager.GetString("Ex_MemberNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ページ枚目 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Chohyo {
            get {
                return ResourceManager.GetString("Header_Chohyo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   の の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Separator {
            get {
                return ResourceManager.GetString("Header_Separator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_エラー {
            get {
                return ResourceManager.GetString("Header_エラー", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ページ名 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_ページ名 {
            get {
                return ResourceManager.GetString("Header_ページ名", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_情報 {
            get {
                return ResourceManager.GetString("Header_情報", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_警告 {
            get {
                return ResourceManager.GetString("Header_警告", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目名:( の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_項目名 {
            get {
                return ResourceManager.GetString("Header_項目名", resourceCulture);
            }
        }
        
        /// <summary>
        ///   帳票設定チェック中... の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Process_ChohyoCheck {
            get {
                return ResourceManager.GetString("Process_ChohyoCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Validation 中です... の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Process_Validation {
            get {
                return ResourceManager.GetString("Process_Validation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Xslt 変換中です... の型に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string Process_Xslt {
            get {
                return ResourceManager.GetString("Process_Xslt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProductName に一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Byte[] 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static byte[] UnicodeTable {
            get {
                object obj = ResourceManager.GetObject("UnicodeTable", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}

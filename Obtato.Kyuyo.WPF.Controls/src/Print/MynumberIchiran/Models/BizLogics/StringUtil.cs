/*
 * Helpers that measure text by its Shift_JIS byte count and cut, join or check strings against
 * byte limits, so that text fits into fixed-width cells. SplitMulitLineString does the main work:
 * it returns one cell for each entry of a byte-limit array. It uses GetSubstring to trim each
 * piece to its limit and GetByteOfString to measure it. InsertCarriageReturn joins that result
 * with CRLF, while RemoveCarriageReturn and ConcatMultiLineString strip or add the breaks on their
 * own.
 */
using System;
using System.Collections.Generic;
using System.Text;



namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    /// <summary>
    /// 文字列操作ユーティリティ
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// The two-character CRLF sequence decides which split path runs and is what the join and
        /// remove helpers add or strip; its length of 2 is what the leading-break loop removes each
        /// time.
        /// </summary>
        public const string returnCode = "\r\n";  

        /// <summary>
        /// 姓・名からフルネームを作る
        /// </summary>
        /// <param name="bFullwidth">全角スペースで連結するか(初期値:半角スペースで連結する)</param>
        public string CombineName( string familyName, string personalName, bool bFullwidth = false )
        {
            if ( bFullwidth )
            {
                return familyName + "　" + personalName;
            }
            else
            {
                return familyName + " " + personalName;
            }
        }
        public static bool CheckIsByteOfString( String checking, int minByte, int maxByte )
        {
            bool ret = false;
            if ( checking != null )
            {
                Int32 convertByte = GetByteOfString( checking );
                // Null gives false; otherwise both bounds are inclusive, so 3 bytes passes for a
                // range of 1 to 3.
                ret = ( convertByte >= minByte ) && ( convertByte <= maxByte );
            }
            return ret;
        }
        public static Int32 GetByteOfString( String checking )
        {
            return Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( checking );
        }

        public static string InsertCarriageReturn( string target, int[] maxLength )
        {
            if ( target == null )
            {
                return null;
            }
            // Trailing breaks are trimmed, so empty trailing cells vanish: cells "ab", "", "" join
            // to just "ab".
            return string.Join( returnCode, SplitMulitLineString( target, maxLength ) ).TrimEnd( new char[] { '\r', '\n' } );
        }

        public static string RemoveCarriageReturn( string target )
        {
            if ( target == null )
            {
                return null;
            }

            return target.Replace( returnCode, string.Empty );
        }

        /// <exception cref="ArgumentException"></exception>
        public static string[] SplitMulitLineString( string target, int[] maxLength )
        {
            // Each limit entry yields exactly one output cell, so a null or empty limit array
            // throws ArgumentException.
            if ( maxLength == null || maxLength.Length == 0 )
            {
                throw new ArgumentException();
            }

            // 出力値のセット
            string[] rc = new String[maxLength.Length];

            if ( target.Contains( returnCode ) )
            {
                // 改行で区切った文字列

                List<string> splitString = new List<string>();
                // Leading CRLFs become empty cells here because the Split below drops empty
                // entries.
                while ( target.StartsWith( returnCode ) )
                {
                    // 空行の場合は空文字列セル
                    target = target.Remove( 0, 2 );
                    splitString.Add( string.Empty );
                }
                // RemoveEmptyEntries also drops blank lines after the first text; CR and LF are
                // separators one by one.
                splitString.AddRange( target.Split( new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries ) );
             
                // For example, "\r\nab\r\ncdefg" with limits {3,3,3} gives pieces "", "ab",
                // "cdefg"; the third is cut to "cde", and "fg" is appended past the last limit, so
                // it is not output.
                for ( int i = 0; i < maxLength.Length; i++ )
                {
                    if ( i >= splitString.Count )
                    {
                        // 不足分はNULLでなく空文字列で
                        rc[i] = string.Empty;
                        continue;
                    }

                    // byte数
                    int length = GetByteOfString( splitString[i] );

                    // 出力するセルにセットするbyte数決定
                    int cutLength = ( length > maxLength[i] ) ? maxLength[i] : length;
                    string lineStr = GetSubstring( splitString[i], 0, cutLength );

                    // Text that overflows its limit goes to the front of the next piece, which can
                    // push later text further down.
                    if ( GetByteOfString( splitString[i] ) > maxLength[i] )
                    {
                        string removedStr = splitString[i].Substring( lineStr.Length );
                        if ( i + 1 < splitString.Count )
                        {
                            // 次の行に 出力しきれなかった分の文字列を放り込んで処理を続ける
                            splitString[i+1] = removedStr + splitString[i+1];
                        }
                        else
                        {
                            // もう次の行がないからここで処理を終える
                            splitString.Add( removedStr );
                        }
                    }
                    rc[i] = lineStr;
                }
            }
            else
            {                
                // Without CRLF the text is cut in sequence: "abcdef" with limits {4,4,4} gives
                // "abcd", "ef" and "", with the extra cell left empty.
                int sptStart = 0;
                for (int i = 0; i < rc.Length; i++)
                {
                    int length = GetByteOfString(target) - sptStart;

                    // 出力するセルにセットするbyte数決定
                    int cutLength = (length > maxLength[i] ) ? maxLength[i] : length;                
                    rc[i] = StringUtil.GetSubstring( target, sptStart, cutLength );
                    // sptStart moves forward by the number of characters taken, which is the
                    // character start index that GetSubstring expects.
                    sptStart += rc[i].Length;
                }
            }
            return rc;
        }

        public static string GetSubstring( string target, int charStartIndex, int countByte )
        {
            if ( target == null )
            {
                return null;
            }
            if ( countByte < 0 || charStartIndex < 0 )
            {
                return target;
            }

            // charStartIndex counts characters while countByte counts bytes; Remove throws if the
            // start index is past the end of the string.
            string rc = target.Remove( 0, charStartIndex );

            // Characters are dropped from the end one at a time until the rest fits, so a two-byte
            // character that would cross the limit is left out entirely; a 1-byte limit on one
            // two-byte character gives an empty string.
            while ( GetByteOfString( rc ) > countByte )
            {
                rc = rc.Remove( rc.Length - 1 );
            }
            return rc;
        }

        /// <summary>
        /// 複数の文字列を配列を改行して連結します
        /// </summary>
        public static string ConcatMultiLineString( string[] targets )
        {
            string retString = string.Empty;
            
            // A null array, or one whose entries are all null or empty, gives an empty string.
            if ( CheckIsAllNullOrEmpty( targets ) )
            {
                return retString;
            }
            
            int count = 0;
            foreach ( string str in targets )
            {
                // Null entries add nothing, but a separator follows every non-null entry except
                // the one at the last index, so both {"a", null} and {"a", ""} give "a" plus CRLF.
                if ( str != null )
                {
                    retString += str;
                    if ( count != targets.Length - 1 )
                    {
                        retString += StringUtil.returnCode;
                    }
                }
                count++;
            }
            return retString;
        }

        private static bool CheckIsAllNullOrEmpty( string[] targets )
        {
            if ( targets == null ) { return true; }

            foreach ( string str in targets )
            {
                if ( string.IsNullOrEmpty( str ) == false )
                {
                    return false;
                }
            }
            return true;
        }
    }

}

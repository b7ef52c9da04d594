/*
 * Int32 format IDs in which portrait and landscape reuse the values 2 to 4, so an ID alone does
 * not show orientation; only landscape has a 5.
 */
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    //入力操作ログ記録用
    public class OpeLogShoshikiId
    {
        public const Int32 A4_TATE_COLOR            = 2;
        public const Int32 A4_TATE_MONO             = 3;
        public const Int32 A4_TATE_OCR              = 4;
        public const Int32 A4_YOKO_COLOR            = 2;
        public const Int32 A4_YOKO_MONO             = 3;
        public const Int32 A4_YOKO_OCR_WO_NENBUN    = 4;
        public const Int32 A4_YOKO_OCR_W_NENBUN     = 5;
    }
}

/*
 * Static helpers that read paper size from a PrintTicket, whose media size is in 1/96-inch units.
 * SetPageSize converts that size to millimetres for a PrintPage. GetPageMediaSize returns it
 * unconverted. Both methods swap width and height for non-portrait orientations and fall back to a
 * PaperSize value when the ticket or its media size is null.
 */
using System;
using System.Windows;
using System.Printing;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities
{
    /// <summary>
    /// PrintPageに従属するユーティリティです。ここには単純な汎用的な手続きのみを記述してください。
    /// </summary>
    public class PrintPageUtility
    {

        #region ユーティリティメソッド

        /// <summary>用紙サイズにPrintTicketのそれを設定します</summary>
        /// <param name="ticket">用紙サイズのソースとなるPrintTicketオブジェクト</param>
        /// <param name="page">用紙サイズを設定するPrintPageオブジェクト</param>
        /// <param name="paperSizeForNullTicket">PrintTicketがnullだったときのための標準用紙サイズ。デフォルトではA4横</param>
        public static void SetPageSize(PrintTicket ticket, PrintPage page, PaperSize paperSizeForNullTicket = PaperSize.A4_LANDSCAPE)
        {
            // A null page throws ArgumentException, which carries no parameter name.
            if (page == null)
            {
                throw new ArgumentException();
            }

            if (ticket != null && ticket.PageMediaSize != null)
            {
                double portaitWidth, portaitHeight;
                // Dividing by 96 gives inches, and multiplying by 2.54 and then 10 gives
                // millimetres. For example, 793.7 units becomes about 210 mm. A null dimension
                // becomes 0.
                portaitWidth = ticket.PageMediaSize.Width / 96 * 2.54 * 10 ?? 0;
                portaitHeight = ticket.PageMediaSize.Height / 96 * 2.54 * 10 ?? 0;
                // A missing orientation counts as portrait. Any other orientation puts the
                // ticket's height in PaperWidth and its width in PaperHeight.
                page.PaperWidth = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? portaitWidth : portaitHeight;
                page.PaperHeight = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? portaitHeight : portaitWidth;
            }
            else page.PaperSize = paperSizeForNullTicket;
        }

        /// <summary>実際の用紙サイズを取得します</summary>
        /// <param name="ticket">用紙サイズのソースとなるPrintTicketオブジェクト</param>
        /// <param name="sizeForNullTicket">PrintTicketがnullだったときのための標準用紙サイズのEnumメンバー</param>
        /// <returns>長辺が、用紙タテサイズならばSize.Height、用紙ヨコサイズならばSize.Widthに表される値です</returns>
        public static Size GetPageMediaSize(PrintTicket ticket, PaperSize sizeForNullTicket = PaperSize.A4)
        {
            Size pageMediaSize = new Size();

            if (ticket != null && ticket.PageMediaSize != null)
            {
                // The orientation rule is the same as in SetPageSize, but the values stay in
                // 1/96-inch units.
                pageMediaSize.Width = ((ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? ticket.PageMediaSize.Width : ticket.PageMediaSize.Height) ?? 0;
                pageMediaSize.Height = ((ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? ticket.PageMediaSize.Height : ticket.PageMediaSize.Width) ?? 0;
            }
            else
            {
                // 793 × 1122 is A4 at 96 units per inch (210 × 297 mm). The default fallback here
                // is portrait A4, unlike SetPageSize, and any other PaperSize throws
                // NotSupportedException.
                switch (sizeForNullTicket)
                {
                    case PaperSize.A4:
                        pageMediaSize.Width = 793;
                        pageMediaSize.Height = 1122;
                        break;
                    case PaperSize.A4_LANDSCAPE:
                        pageMediaSize.Width = 1122;
                        pageMediaSize.Height = 793;
                        break;
                    default:
                        throw new NotSupportedException("用紙サイズの分岐必要");
                }
            }
            return pageMediaSize;
        }

        #endregion ユーティリティメソッド

    }
}

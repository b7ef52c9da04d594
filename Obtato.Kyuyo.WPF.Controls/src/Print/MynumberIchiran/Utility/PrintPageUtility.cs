/*
 * Fits PrintPage and layout sizes to a PrintTicket's media size and orientation, and uses fixed
 * fallback sizes when there is no ticket or no media size.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using System;
    using System.Collections.Generic;
    using System.Printing;
    using System.Runtime.InteropServices;
    using System.Windows;

    /// <summary>
    /// PrintPageUtility
    /// </summary>
    [ComVisible(false)]
    public class PrintPageUtility
    {
        /// <summary>
        /// SetPageSize
        /// </summary>
        /// <param name="ticket"></param>
        /// <param name="page"></param>
        public static void SetPageSize(PrintTicket ticket, PrintPage page, PaperSize paperSizeForNullTicket = PaperSize.A3H)
        {
            // A null page is rejected with ArgumentException before the ticket is read.
            if (page == null) throw new ArgumentException();
            if (ticket != null && ticket.PageMediaSize != null)
            {
                // ここでの幅X高さはmm単位
                double widthMM = ticket.PageMediaSize.Width.GetValueOrDefault() / 96 * 2.54 * 10d;
                double heightMM = ticket.PageMediaSize.Height.GetValueOrDefault() / 96 * 2.54 * 10d;
                // Width and height are swapped unless the orientation is Portrait, and a missing
                // orientation counts as Portrait.
                page.PaperWidth = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? widthMM : heightMM;
                page.PaperHeight = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? heightMM : widthMM;
            }
            else
            {
                // UT用
                page.PaperSize = paperSizeForNullTicket;
            }
        }

        /// <summary>
        /// GetPageMediaSize
        /// </summary>
        /// <param name="ticket"></param>
        /// <returns></returns>
        public static Size GetPageMediaSize(PrintTicket ticket, PaperSize sizeForNullTicket = PaperSize.A4H)
        {
            var result = new Size();
            if (ticket != null && ticket.PageMediaSize != null)
            {
                // Uses the same orientation swap as SetPageSize, but the values stay in 1/96-inch
                // units.
                result.Width = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? ticket.PageMediaSize.Width.GetValueOrDefault() : ticket.PageMediaSize.Height.GetValueOrDefault();
                result.Height = (ticket.PageOrientation ?? PageOrientation.Portrait) == PageOrientation.Portrait ? ticket.PageMediaSize.Height.GetValueOrDefault() : ticket.PageMediaSize.Width.GetValueOrDefault();
            }
            else
            {
                // UT用               
                switch (sizeForNullTicket)
                {
                    // Fallback sizes are in 1/96-inch units. The A3H case returns the A4H numbers
                    // swapped, and any other paper size throws NotSupportedException.
                    case PaperSize.A4H:
                        result.Width = 793; result.Height = 1122;
                        break;
                    case PaperSize.A3H:
                        result.Width = 1122; result.Height = 793;
                        break;
                    default:
                        throw new NotSupportedException("用紙サイズの分岐必要");
                }
            }

            return result;
        }
    }
}

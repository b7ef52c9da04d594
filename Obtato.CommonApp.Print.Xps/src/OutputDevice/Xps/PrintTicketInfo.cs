/*
 * Adapts a System.Printing PrintTicket to IOutputDeviceInfo. Copy count and orientation read and
 * write the ticket directly. The ticket can be saved as a Base64 string of its XML, and the string
 * constructor rebuilds it from that string.
 */
using System.IO;
using System.Printing;

namespace Obtato.CommonApp.Print.OutputDevice.Xps
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// PrinticketをIOutputDeviceInfoに実装する
    /// </summary>
    public class PrintTicketInfo : IOutputDeviceInfo
    {
        #region IOutputDeviceInfo メンバ

        private PrintTicket _ticket;

        public int Copy
        {
            get
            {
                // A ticket with no copy count reports 1.
                return _ticket.CopyCount ?? 1;
            }
            set
            {
                _ticket.CopyCount = value;
            }
        }

        public PageOrientation? PageOrientation
        {
            get
            {
                return _ticket.PageOrientation;
            }
            set
            {
                _ticket.PageOrientation = value;
            }
        }

        /// <summary>
        /// Range is held only in this object and is not stored in the ticket, so SerializedObject
        /// does not carry it.
        /// </summary>
        public IEnumerable<int> Range { get; set; }

        public object InternalObject
        {
            get
            {
                return _ticket;
            }
            set
            {
                // Values that are not PrintTickets, null included, are ignored and the current
                // ticket stays.
                if (value is PrintTicket)
                {
                    _ticket = value as PrintTicket;
                }
            }
        }

        public string SerializedObject()
        {
            return Convert.ToBase64String(_ticket.GetXmlStream().ToArray());
        }

        #endregion IOutputDeviceInfo メンバ

        internal PrintTicketInfo()
        {
            _ticket = new PrintTicket();
            _ticket.PageOrientation = null; // 指定しない
        }

        public PrintTicketInfo(PrintQueue printer)
        {
            if (printer == null)
            {
                throw new System.ArgumentNullException("printer");
            }
            _ticket = null;
            // The queue's default ticket becomes the starting settings.
            _ticket = printer.DefaultPrintTicket;
        }

        /// <summary>
        /// シリアライズしたPrinticketを使って初期化する（Stream -> Base64String）
        /// </summary>
        public PrintTicketInfo(string savedString)
        {
            // Invalid Base64 or invalid ticket XML throws here; XpsPrinter.SetOutputDeviceInfo
            // catches this and keeps its previous ticket.
            var bytes = Convert.FromBase64String(savedString);
            using (var ms = new MemoryStream(bytes))
            {
                _ticket = new PrintTicket(ms);
            }
        }
    }
}

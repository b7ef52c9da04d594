/*
 * Builds the JSON payload that reports booked dealings back for one company. Each interop
 * FeedbackRecord becomes a FeedbackItem, its debit and credit halves become FeedbackDCSide
 * entries, and FeedbackDto wraps the items with the company token. Serialization goes through
 * DataContractJsonSerializer, so the wire names come from the DataMember attributes. The item's
 * OnSerializing hook must run to fill its private string members before they are written. Dump
 * writes the whole object to a fresh temporary file and returns its path.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Obtato.Kaikei.Common;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    [DataContract]
    public class FeedbackDto
    {
        [DataMember(Name="company_token")]
        public Guid CompanyToken { get; set; }

        [DataMember(Name="dealing_array")]
        public List<FeedbackItem> Items { get; set; }

        /// <summary>
        /// Serializes this object into a newly created temporary file and returns the path, leaving
        /// the file on disk. FileMode.Open is enough because GetTempFileName has already created
        /// the file empty, so there is nothing to truncate.
        /// </summary>
        public string Dump()
        {
            string fileName = System.IO.Path.GetTempFileName();
            var json = new DataContractJsonSerializer(this.GetType());
            using (var stream = File.Open(fileName, FileMode.Open))
            {
                json.WriteObject(stream, this);
            }
            return fileName;
        }
    }

    [DataContract]
    public class FeedbackItem
    {
        /// <summary>
        /// Leaves DCSides null; only the record-based constructor creates the list.
        /// </summary>
        public FeedbackItem()
        {
        }

        public FeedbackItem(Obtato.Kaikei.SmartRelation.Interop.FeedbackRecord feedbackRec)
        {
            this.DCSides = new List<FeedbackDCSide>();

            this.DealingDate = feedbackRec.torihikiDate;
            this.DealingSummary = feedbackRec.tekiyo;
            this.DealingId = feedbackRec.dsGUID;

            this.InvoiceKBN = feedbackRec.invoiceKBN;

            // A side is added only when its account id is not Guid.Empty, so DCSides can hold
            // zero, one or two entries, with debit always ahead of credit.
            if (feedbackRec.debitKanjoId != Guid.Empty)
            {
                FeedbackDCSide dcSide = new FeedbackDCSide();
                this.DCSides.Add(dcSide);

                // Flag 1 marks the debit side; the credit block below uses 2.
                dcSide.DebitCreditFlag = 1;
                dcSide.KanjoId = feedbackRec.debitKanjoId;
                // An empty sub-account id becomes null, so the JSON carries null instead of
                // Guid.Empty.
                dcSide.HojoId = (feedbackRec.debitHojoId != Guid.Empty) ? (Guid?)feedbackRec.debitHojoId : null;

                // SmartZeiKBNManager.Get takes the record's three tax codes together as one key
                // and yields the tax type and rate type written for this side.
                SmartZeiKBN zeiKBN = SmartZeiKBNManager.Get(new KaikeiZeiKBN(feedbackRec.debitKazeiKBN, feedbackRec.debitJigyoKBN, feedbackRec.debitRateKBN));
                dcSide.TaxType = zeiKBN.zeiKBN;
                dcSide.TaxRateType = zeiKBN.rateKBN;
                // The record amount is converted to decimal so the serializer writes it as a plain
                // JSON number.
                dcSide.Amount = System.Convert.ToDecimal(feedbackRec.debitAmount);
            }

            if (feedbackRec.creditKanjoId != Guid.Empty)
            {
                FeedbackDCSide dcSide = new FeedbackDCSide();
                this.DCSides.Add(dcSide);

                dcSide.DebitCreditFlag = 2;
                dcSide.KanjoId = feedbackRec.creditKanjoId;
                dcSide.HojoId = (feedbackRec.creditHojoId != Guid.Empty) ? (Guid?)feedbackRec.creditHojoId : null;

                SmartZeiKBN zeiKBN = SmartZeiKBNManager.Get(new KaikeiZeiKBN(feedbackRec.creditKazeiKBN, feedbackRec.creditJigyoKBN, feedbackRec.creditRateKBN));
                dcSide.TaxType = zeiKBN.zeiKBN;
                dcSide.TaxRateType = zeiKBN.rateKBN;
                dcSide.Amount = System.Convert.ToDecimal(feedbackRec.creditAmount);
            }
        }

        [DataMember(Name="dealing_id")]
        public Guid DealingId { get; set; }
        /// <summary>
        /// Wire form of DealingDate, a private member that the serializer still reads.
        /// OnSerializing fills it just before each write, while DealingDate itself has no
        /// DataMember and is never written.
        /// </summary>
        [DataMember(Name="dealing_date")]
        private string dealing_date { get; set; }
        public DateTime DealingDate { get; set; }
        [DataMember(Name="dealing_summary")]
        private string dealing_summary { get; set; }
        public string DealingSummary { get; set; }
        [DataMember(Name="invoice_type")]
        public Obtato.Kaikei.SmartRelation.Biz.InvoiceKBN InvoiceKBN { get; set; }

        [DataMember(Name="dealing_detail_array")]
        public List<FeedbackDCSide> DCSides { get; set; }

        /// <summary>
        /// Runs before each write. It formats the date as a four-digit year, two-digit month and
        /// two-digit day using a fixed en-US culture. It also turns a null or empty summary into
        /// null, so the JSON holds null rather than an empty string.
        /// </summary>
        [OnSerializing]
        void OnSerializing(StreamingContext context)
        {
            System.Globalization.CultureInfo provider = new System.Globalization.CultureInfo("en-US", true);
            string dateFormatString = "yyyy-MM-dd";
            this.dealing_date = DealingDate.ToString(dateFormatString, provider);

            if (string.IsNullOrEmpty(this.DealingSummary) == true)
            {
                this.dealing_summary = null;
            }
            else
            {
                this.dealing_summary = this.DealingSummary;
            }
        }
    }

    [DataContract]
    public class FeedbackDCSide
    {
        [DataMember(Name="debit_credit_flag")]
        public int DebitCreditFlag { get; set; }
        [DataMember(Name="kanjo_id")]
        public Guid KanjoId { get; set; }
        [DataMember(Name="hojo_id")]
        public Guid? HojoId { get; set; }
        [DataMember(Name="tax_type")]
        public int TaxType { get; set; }
        [DataMember(Name="tax_rate_type")]
        public int TaxRateType { get; set; }
        [DataMember(Name="amount")]
        public decimal Amount { get; set; }
    }
}

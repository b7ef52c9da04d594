/*
 * Converts an interop ShiwakeRuleRecord into the JSON contract for one journal rule.
 * ShiwakeRuleItem holds the dealing id, summary, invoice type and a list of ShiwakeRuleDCSide
 * entries for the debit and credit sides. Unlike FeedbackItem, it carries no date or amounts and
 * always builds both sides.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Obtato.Kaikei.Common;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Obtato.Kaikei.Logger;
using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.DataDef
{
    [DataContract]
    public class ShiwakeRuleItem
    {
        /// <summary>
        /// Leaves DCSides null; only the record-based constructor creates the list.
        /// </summary>
        public ShiwakeRuleItem()
        {
        }

        public ShiwakeRuleItem(Obtato.Kaikei.SmartRelation.Interop.ShiwakeRuleRecord shiwakeRuleRec)
        {
            this.DCSides = new List<ShiwakeRuleDCSide>();

            // An empty summary is stored as null at construction time, so the JSON gets null
            // rather than an empty string.
            if (string.IsNullOrEmpty(shiwakeRuleRec.tekiyo) == true)
            {
                this.DealingSummary = null;
            }
            else
            {
                this.DealingSummary = shiwakeRuleRec.tekiyo;
            }

            this.DealingId = shiwakeRuleRec.saasTorihikiId;

            this.InvoiceKBN = shiwakeRuleRec.invoiceKBN;

            // Both sides are added unconditionally, debit with flag 1 first and then credit with
            // flag 2. DCSides therefore always holds exactly two entries, even when an account id
            // is Guid.Empty.
            List<ShiwakeRuleDCSide> dcSideList = this.DCSides;

            {
                ShiwakeRuleDCSide dcSide = new ShiwakeRuleDCSide();
                dcSideList.Add(dcSide);

                dcSide.DebitCreditFlag = 1;
                dcSide.KanjoId = shiwakeRuleRec.debitKanjoId;
                // Only the sub-account id is turned into null when empty; the account id is
                // written as it is.
                dcSide.HojoId = (shiwakeRuleRec.debitHojoId != Guid.Empty) ? (Guid?)shiwakeRuleRec.debitHojoId : null;

                // The tax type and rate type come from passing the record's three tax codes
                // together to SmartZeiKBNManager.Get.
                SmartZeiKBN zeiKBN = SmartZeiKBNManager.Get(new KaikeiZeiKBN(shiwakeRuleRec.debitKazeiKBN, shiwakeRuleRec.debitJigyoKBN, shiwakeRuleRec.debitRateKBN));
                dcSide.TaxType = zeiKBN.zeiKBN;
                dcSide.TaxRateType = zeiKBN.rateKBN;
            }

             {
                ShiwakeRuleDCSide dcSide = new ShiwakeRuleDCSide();
                dcSideList.Add(dcSide);

                dcSide.DebitCreditFlag = 2;
                dcSide.KanjoId = shiwakeRuleRec.creditKanjoId;
                dcSide.HojoId = (shiwakeRuleRec.creditHojoId != Guid.Empty) ? (Guid?)shiwakeRuleRec.creditHojoId : null;

                SmartZeiKBN zeiKBN = SmartZeiKBNManager.Get(new KaikeiZeiKBN(shiwakeRuleRec.creditKazeiKBN, shiwakeRuleRec.creditJigyoKBN, shiwakeRuleRec.creditRateKBN));
                dcSide.TaxType = zeiKBN.zeiKBN;
                dcSide.TaxRateType = zeiKBN.rateKBN;
            }
        }

        [DataMember(Name = "dealing_id")]
        public Guid DealingId { get; set; }
        [DataMember(Name = "dealing_summary")]
        public string DealingSummary { get; set; }
        [DataMember(Name = "invoice_type")]
        public Obtato.Kaikei.SmartRelation.Biz.InvoiceKBN InvoiceKBN { get; set; }

        [DataMember(Name="dealing_detail_array")]
        public List<ShiwakeRuleDCSide> DCSides { get; set; }
    }

    [DataContract]
    public class ShiwakeRuleDCSide
    {
        [DataMember(Name = "debit_credit_flag")]
        public int DebitCreditFlag { get; set; }
        [DataMember(Name = "kanjo_id")]
        public Guid KanjoId { get; set; }
        [DataMember(Name = "hojo_id")]
        public Guid? HojoId { get; set; }
        [DataMember(Name = "tax_type")]
        public int TaxType { get; set; }
        [DataMember(Name = "tax_rate_type")]
        public int TaxRateType { get; set; }
    }
}

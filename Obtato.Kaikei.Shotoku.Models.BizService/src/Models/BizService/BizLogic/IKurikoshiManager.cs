using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// Carry-over contract in which each method copies values from a previous-year object (oldData)
    /// into the current one (data). Several methods take a newer target type with an older source
    /// type, such as a V2_0 dialog filled from the unversioned one, so each method bridges one pair
    /// of form versions. Unlike the other logic contracts it does not extend IDisposable, so
    /// IInstanceContainer, whose methods require IDisposable, cannot register or resolve it.
    /// </summary>
    public interface IKurikoshiManager
    {
        /// <summary>
        /// Nullable, so the kind can be left unset.
        /// </summary>
        申告書B申告区分? ShinkokuKind { get; set; }

        void 第一表の繰越_H23以降(申告書BPage1 data, 申告書BPage1 oldData);
        void 本人該当事項の繰越_H23以降(申告書B_ダイアログ本人該当事項等_V2_0 data, 申告書B_ダイアログ本人該当事項等 oldData);
        void 本人該当事項の繰越_H28以降(申告書B_ダイアログ本人該当事項等_V2_0 data, 申告書B_ダイアログ本人該当事項等 oldData);
        void 本人該当事項の繰越_H30以降(申告書B_ダイアログ本人該当事項等_V2_0 data, 申告書B_ダイアログ本人該当事項等 oldData);
        void 第一表の繰越_R02以降(申告書BPage1 data, 申告書BPage1 oldData);
        void 本人該当事項の繰越_R02以降(申告書B_ダイアログ本人該当事項等_V2_0 data, 申告書B_ダイアログ本人該当事項等 oldData);
        void 第一表の繰越_R03以降(申告書BPage1 data, 申告書BPage1 oldData);
        void 還付金受取場所の繰越_R03(申告書B_V10 data, 申告書B oldData);
        void 還付金受取場所の繰越_R04以降(申告書B_V10 data, 申告書B_V10 oldData);
        void 還付金受取場所の繰越_R05以降(申告書B_V10 data, 申告書B_V10 oldData);
        /// <summary>
        /// Two old pages, page 1 and page 2, feed a single new page 2.
        /// </summary>
        void 第四表第2面データの繰越(申告書BShinkoku4Page2 data, 申告書BShinkoku4Page1 oldDataP1, 申告書BShinkoku4Page2 oldDataP2);
        /// <summary>
        /// As with the fourth form, the old attachment's first and second pages both feed the new
        /// second page.
        /// </summary>
        void 株式損失付表第2面データの繰越(申告書BFuhyoPage2_V2_0 data, 申告書BFuhyoPage1 oldDataP1, 申告書BFuhyoPage2 oldDataP2);
        void 所得の内訳書繰越_H24(申告書BShotoku data, 申告書BShotoku oldData);
        void 医療費の明細繰越_H24(申告書BIryouhi data, 申告書BIryouhi oldData);
        void 第一表の繰越_R04以降(申告書BPage1_V10 data, 申告書BPage1_V10 oldData);
        void 本人該当事項の繰越_R05以降(申告書B_ダイアログ本人該当事項等_V2_0 data, 申告書B_ダイアログ本人該当事項等 oldData);
        void OCR印刷オプションの繰越_R05以降(申告書B_V11 data, 申告書B_V11 oldData);
        void OCR印刷オプションの繰越_R06以降(申告書B_V11 data, 申告書B_V11 oldData);
    }
}

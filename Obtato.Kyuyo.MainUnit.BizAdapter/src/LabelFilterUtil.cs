/*
 * Maps the three filter enums (condition kind, attached item kind and attach destination) to
 * integer codes and back. Each enum has a CnvToLong overload that produces the code and a CnvTo
 * method that reads it back. The two tables agree, so a listed member survives a round trip
 * unchanged. Unknown values on either side fall back to code 0 or to the member that code maps to,
 * so no method here throws.
 */
using Obtato.Kyuyo.DataContract;

public static class LabelFilterUtil
{
    /// <summary>
    /// Codes run 0 to 3 in the order of the cases; for example TABLE gives 3, and CnvToItemKind(3)
    /// gives TABLE back.
    /// </summary>
    public static int CnvToLong(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind Kind){
        switch (Kind){
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.ALL:  return 	    0;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.HAS_TEXT:    return 	1;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.NOT_HAS_TEXT:    return 	2;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.TABLE:  return 	3;
        }
        // Reached only for a value outside the four named cases, such as an arbitrary integer cast
        // to the enum; it is stored as 0, the same code as ALL, so the difference is lost.
        return 	0;
    }
    /// <summary>
    /// Destination codes run 0 to 6; for example BASIC_SURVEY gives 5, and
    /// CnvToAttachDestination(5) returns BASIC_SURVEY.
    /// </summary>
    public static int CnvToLong(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination Kind){
        switch (Kind){
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.MEISAIKOMOKU:  return 	    0;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.NENKAN_SHIHARAISHOBUN_HAKKO:  return 	    1;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.NENKAN_SHIHARAISHOBUN_SAKUSEI:    return 	2;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.JUMIN_BILLING:	return 	3;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.KOJIN_BILLING:	return 	4;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.BASIC_SURVEY:  return 	5;
            case LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.SHINKOKUSHO:  return 	6;
        }
        // Any unlisted destination is written as 0 and reads back as MEISAIKOMOKU.
        return 	0;
    }
    /// <summary>
    /// DISP_ALL, SHOW and HIDE map to 0, 1 and 2.
    /// </summary>
    public static int CnvToLong(LabelFilterContainerData.FilteringConditionData.ConditionKind Kind){
        switch (Kind){
            case LabelFilterContainerData.FilteringConditionData.ConditionKind.DISP_ALL:    return 	0;
            case LabelFilterContainerData.FilteringConditionData.ConditionKind.SHOW:	return 	1;
            case LabelFilterContainerData.FilteringConditionData.ConditionKind.HIDE:	return 	2;
        }
        return 	0;
    }
    /// <summary>
    /// Inverse of the ConditionKind overload of CnvToLong; a stored code outside 0 to 2, such as -1
    /// or 5, reads as DISP_ALL instead of raising an error.
    /// </summary>
    public static LabelFilterContainerData.FilteringConditionData.ConditionKind CnvToConditionKind (int nKind)
    {
        switch (nKind){
        case 0: 	return 	LabelFilterContainerData.FilteringConditionData.ConditionKind.DISP_ALL;
        case 1:	return 	LabelFilterContainerData.FilteringConditionData.ConditionKind.SHOW;
        case 2:	return 	LabelFilterContainerData.FilteringConditionData.ConditionKind.HIDE;
        }
        return 	LabelFilterContainerData.FilteringConditionData.ConditionKind.DISP_ALL;
    }
    /// <summary>
    /// Inverse of the AttachDestination overload; a code of 7 or a negative code yields
    /// MEISAIKOMOKU, the same result as 0.
    /// </summary>
    public static LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination CnvToAttachDestination (int nKind)
    {
        switch (nKind){
        case	0:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.MEISAIKOMOKU;
        case	1:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.NENKAN_SHIHARAISHOBUN_HAKKO;
        case	2:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.NENKAN_SHIHARAISHOBUN_SAKUSEI;
        case	3:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.JUMIN_BILLING;
        case	4:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.KOJIN_BILLING;
        case	5:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.BASIC_SURVEY;
        case	6:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.SHINKOKUSHO;
        }
        return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.MEISAIKOMOKU;
    }
    /// <summary>
    /// Inverse of the ItemKind overload; any code other than 1, 2 or 3 returns ALL, so 0 and an
    /// out-of-range value both mean ALL.
    /// </summary>
    public static LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind CnvToItemKind (int nKind)
    {
        switch (nKind){
        case	0:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.ALL;
        case	1:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.HAS_TEXT;
        case	2:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.NOT_HAS_TEXT;
        case	3:	return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.TABLE;
        }
        return 	LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.ItemKind.ALL;
    }
}

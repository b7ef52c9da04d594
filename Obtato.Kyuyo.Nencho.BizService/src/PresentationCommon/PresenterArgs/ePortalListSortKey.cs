/*
 * Sort keys for the list order; only the two date keys have both ascending and descending
 * variants.
 */
namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon.PresenterArgs
{
    //! ポータル、進捗一覧画面の並び順を指定するキ－のenum
    public enum ePortalListSortKey
    {
        EmployeeCode,
        NameRuby,
        NyushaDateASC,
        NyushaDateDESC,
        TashokuDateASC,
        TashokuDateDESC,
    }
}

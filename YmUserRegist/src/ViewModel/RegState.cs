/*
 * Ordered wizard steps; the view picks animations and focus by value and logs names by numeric
 * index.
 */
namespace Obtato.UserRegistration.ViewModel
{
    /// <summary>
    /// ユーザー登録の進捗状況を表す列挙型です。
    /// </summary>
    public enum RegState
    {
        Begin,

        Registration,

        Contact,

        Enquete,

        OptionalEnquete_1,

        OptionalEnquete_2,

        Confirm,

        Complete,

        None
    }
}

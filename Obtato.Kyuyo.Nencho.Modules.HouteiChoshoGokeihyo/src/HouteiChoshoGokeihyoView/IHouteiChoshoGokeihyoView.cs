namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView
{
    /// <summary>
    /// The statutory report totals screen, as its presenter and the module know it; the presenter
    /// calls nothing on it.
    /// </summary>
    public interface IHouteiChoshoGokeihyoView
    {
    }
}

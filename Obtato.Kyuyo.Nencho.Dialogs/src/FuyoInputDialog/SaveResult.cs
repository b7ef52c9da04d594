/*
 * Three outcomes of a save attempt: saved, not saved, or canceled.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    public enum SaveResult
    {
        Saved,
        NotSaved,
        Canceled
    }
}

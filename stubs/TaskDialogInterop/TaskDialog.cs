// Stand-in for TaskDialogInterop: the library's namespace. Its one caller (the import dialog's
// view model) names the namespace in a using and calls none of its members, so the task dialog
// itself is not written here.
namespace TaskDialogInterop
{
    /// <summary>The task dialog of the library; no caller shows one.</summary>
    public static class TaskDialog
    {
    }
}

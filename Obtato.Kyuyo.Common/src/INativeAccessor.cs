namespace Obtato.Kyuyo.Common
{
    /// <summary>
    /// The native edition query behind UrlManager; NativeAccessor calls ptools.dll, a test may
    /// pass its own.
    /// </summary>
    public interface INativeAccessor
    {
        bool IsProfessionalGrade();
    }
}

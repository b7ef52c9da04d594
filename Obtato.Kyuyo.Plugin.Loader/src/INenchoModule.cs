/*
 * Describes a module by help id, years it can handle, primary year, directory and executable path.
 */
namespace Obtato.Kyuyo.Plugin.Loader
{
    public interface INenchoModule
    {
        void SetHelpId( int nNenchoHelpId );

        int GetHelpId();

        bool CanHandle( long year );

        long GetPrimaryTargetYear();

        string GetDirectoryPath();

        string GetExePath();
    }
}

/*
 * Declares the COM-visible loader contract, with a fixed interface GUID, through which a caller
 * initializes from a root path, loads a module by year, and gets per-year facades.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.Plugin.Loader
{
    [ComVisible(true)]
    [Guid( "E060E0B2-4884-4D49-9761-92D6D762F6B1" )]
    public interface ILoader
    {
        void Initialize( string rootPath );

        bool Load( long loadTargetNenchoNendo, bool doLoadProperVersionIfNot, int windowType, long employeeId );

        INenchoFacade GetCurrentFacade( bool doWaitForLoad );

        INenchoFacade GetFacadeByYear( long nenchoNendo );

        void SetNendoCheckHelpId( int helpId );

        bool HasModuleLoaded ( long loadModuleNendo, bool DoCheckAsProperVersion );
    }
}

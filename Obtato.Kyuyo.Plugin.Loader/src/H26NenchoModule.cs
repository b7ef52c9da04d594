/*
 * Serves only the year 2014: it accepts no other year, reports 2014 as its main year, and resolves
 * its folder under the module root.
 */
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Plugin.Loader
{
    public class H26NenchoModule : ModuleBase
    {
        public H26NenchoModule( string moduleRoot ) :
            base( moduleRoot )
        {

        }

        public override bool CanHandle( long year )
        {
            return ( ( 2014 == year ) );
        }

        public override long GetPrimaryTargetYear()
        {
            return 2014;
        }

        public override string GetDirectoryPath()
        {
            // The root is used as given, so a root of C:\m yields C:\m\Ver2014.
            return ( ModuleRoot + @"\Ver2014" );
        }

    }

}

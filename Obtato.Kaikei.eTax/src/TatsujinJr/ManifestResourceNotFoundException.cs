/*
 * A FileNotFoundException for an absent embedded resource. MakeMessage builds its text before the
 * base constructor runs. The message names the namespace and resource searched for, then lists
 * every resource the type's assembly does contain.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Obtato.Kaikei.eTax.TatsujinJr
{
	public class ManifestResourceNotFoundException : FileNotFoundException
	{
		public ManifestResourceNotFoundException( Type t, string resName )
			:base( MakeMessage ( t, resName ) )
		{
		}

		static private string MakeMessage( Type t, string resName )
		{
			StringBuilder messageSb = new StringBuilder ();
			messageSb.AppendFormat ( "名前空間 {0} に、マニフェストリソース {1} が見つかりません。"
				, t.Namespace, resName );
			messageSb.AppendLine ();
			messageSb.AppendFormat ( "アセンブリ {0} に含まれるマニフェストリソースは以下の通りです。", t.Assembly.FullName );

			// Each name is followed by a line break; an assembly with no resources leaves the
			// message ending at the heading.
			foreach( string name in t.Assembly.GetManifestResourceNames() ){
				messageSb.AppendLine (name);
			}
			return messageSb.ToString();
		}

	}
}

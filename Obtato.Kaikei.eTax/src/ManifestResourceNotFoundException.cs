/*
 * A FileNotFoundException whose message reports a resource missing from a type's namespace and
 * lists every manifest resource name in that type's assembly.
 */
using System;
using System.IO;
using System.Text;

namespace Obtato.Kaikei.eTax {
    public class ManifestResourceNotFoundException : FileNotFoundException {
        public ManifestResourceNotFoundException(Type t, string resName)
            : base(MakeMessage(t,resName)) {
        }

        static string MakeMessage(Type t , string resName) {
            var sb = new StringBuilder();
            sb.AppendFormat("名前空間 {0} に、マニフェストリソース {1} が見つかりません。", t.Namespace, resName);
            sb.AppendLine();
            sb.AppendFormat("アセンブリ {0} に含まれるマニフェストリソースは以下の通りです。", t.Assembly.FullName);
            // AppendFormat adds no line break, so the first name follows the sentence on the same
            // line and each later name gets its own line.
            foreach (var name in t.Assembly.GetManifestResourceNames())
            {
                sb.AppendLine(name);
            }
            return sb.ToString();
        }
    }
}

// Stand-in for the XSLT compiler of the .NET Framework SDK (xsltc.exe), which is no package: it
// compiles a stylesheet into a class of a new assembly, which XslCompiledTransform.Load(Type)
// loads. Takes the options the builds here pass: /class:<full type name>, /out:<assembly file>
// and the stylesheet file (its xsl:include and xsl:import are read relative to it).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml;
using System.Xml.Xsl;

namespace Xsltc
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string className = Option(args, "/class:");
            string output = Option(args, "/out:");
            string stylesheet = args.FirstOrDefault(a => !a.StartsWith("/"));
            if (className == null || output == null || stylesheet == null)
            {
                Console.Error.WriteLine("usage: xsltc /class:<type name> /out:<assembly.dll> <stylesheet.xslt>");
                return 1;
            }

            output = Path.GetFullPath(output);
            var name = new AssemblyName(Path.GetFileNameWithoutExtension(output));
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, Path.GetDirectoryName(output));
            var module = assembly.DefineDynamicModule(name.Name, Path.GetFileName(output));
            var type = module.DefineType(className, TypeAttributes.Public | TypeAttributes.Abstract | TypeAttributes.Sealed);

            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit };
            using (var reader = XmlReader.Create(Path.GetFullPath(stylesheet), settings))
            {
                var errors = XslCompiledTransform.CompileToType(reader, XsltSettings.Default, new XmlUrlResolver(), false, type, null);
                foreach (var error in errors)
                {
                    Console.Error.WriteLine(error);
                }
                if (errors.HasErrors)
                {
                    return 1;
                }
            }

            type.CreateType();
            // Mono saves into the current directory whatever directory the assembly was defined with.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(output));
            assembly.Save(Path.GetFileName(output));
            return 0;
        }

        private static string Option(string[] args, string prefix)
        {
            var arg = args.FirstOrDefault(a => a.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            return arg == null ? null : arg.Substring(prefix.Length);
        }
    }
}

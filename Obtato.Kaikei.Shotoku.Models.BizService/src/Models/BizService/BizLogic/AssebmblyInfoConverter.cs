/*
 * Rewrites assembly-qualified type names so that they point at the assembly named by
 * obtatoAssemblyName. It first replaces a VelleVex11 reference with any four-part version, then
 * replaces a reference to another version of the target assembly itself.
 */
using System;
using System.Text.RegularExpressions;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
	//対象アセンブリが指定期に合致する場合、置き換える文字列を返す
    public static class AssebmblyInfoConverter
    {
        const string regForm11AsmName = "Obtato.App.Kaikei.VelleVex11";
        const string regFormVersion = @"Version=\d+\.\d+\.\d+\.\d+";
        const string regFormFormat = "{0}, {1}, Culture=neutral, PublicKeyToken=null";

        /// <summary>
        /// Pattern for the VelleVex11 name followed by a Version of four dot-separated digit groups
        /// and neutral culture, rebuilt on each read.
        /// </summary>
        static string regForm11
        {
            get
            {
                return string.Format(regFormFormat, regForm11AsmName, regFormVersion);
            }
        }

        //VelleVex11のアセンブリ名称を、declarationDataで保持した
        //declarationYayoiのアセンブリ名称に置き換える
        public static string ConvertVelleVex11ToObtatoAssemblyName(
            string typeName, 
            string obtatoAssemblyName)
        {
            //VelleVex11 -> 指定アセンブリ
            typeName = ConvertIfMatch(regForm11, typeName, obtatoAssemblyName);
            //指定アセンブリの別バージョン -> 指定アセンブリ
            var asmName = obtatoAssemblyName.Split(new char [] {','}, StringSplitOptions.RemoveEmptyEntries)[0];
	        typeName = ConvertIfMatch(
                string.Format(regFormFormat, asmName, regFormVersion), 
                typeName, 
                obtatoAssemblyName);

            return typeName;
        }
        
        private static string ConvertIfMatch(string regFormat, string target, string convertItem)
        {
            var regexForm = new Regex(regFormat);
            var match = regexForm.Match(target);
            if (match.Success)
            {
                // Replace swaps every occurrence of the matched text, not only the first one.
                target = target.Replace(match.Value, convertItem);
            }
            return target;
        }
    }
}

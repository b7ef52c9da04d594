/*
 * COM-visible naming contract for a module: a full name, a base name, a year name and a numeric
 * year, with ordering between names.
 */
namespace Obtato.Kaikei.Plugin
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("EB09DD18-E4AF-4DFE-877E-0D1D331125AF")]
    [ComVisible(true)]
    public interface IModuleName : IComparable<IModuleName>
    {
        string FullName
        {
            get;
        }

        string BaseName
        {
            get;
        }

        string NendoName
        {
            get;
        }

        int Nendo
        {
            get;
        }
    }
}

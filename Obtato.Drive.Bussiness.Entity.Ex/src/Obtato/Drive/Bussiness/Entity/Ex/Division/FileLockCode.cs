/*
 * Declares a code type derived from CodeBase that adds no members, so any value or behaviour it
 * has comes from the base class, and only its type tells it apart from other CodeBase subclasses.
 */
namespace Obtato.Drive.Bussiness.Entity.Ex.Division {

    /// <summary>
    /// <para>
    /// <see cref="CodeBase"/>の継承クラス。
    /// </para>
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [global::System.SerializableAttribute()]
    [global::System.Runtime.Serialization.DataContractAttribute()]
    public class FileLockCode
        : CodeBase
    {
        /// <summary>
        /// Runs only the parameterless base constructor and sets nothing else.
        /// </summary>
        public FileLockCode() : base() { }
    }
}

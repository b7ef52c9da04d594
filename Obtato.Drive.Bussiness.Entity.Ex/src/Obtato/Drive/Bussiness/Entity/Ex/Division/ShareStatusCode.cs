/*
 * Declares another member-less CodeBase subclass; it repeats the Serializable attribute because
 * that attribute is not inherited, so each subclass needs its own to be serializable.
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

    public class ShareStatusCode
        : CodeBase
    {
        /// <summary>
        /// Adds no setup of its own: constructing one is the same as running the base class's
        /// parameterless constructor.
        /// </summary>
        public ShareStatusCode() : base() { }
    }
}

// Stand-in for Prism 2 (Microsoft.Practices.Composite): the interface of objects that are told
// when they become the active one (regions set it on their views).
using System;

namespace Microsoft.Practices.Composite
{
    /// <summary>An object that knows whether it is active and tells when that changes.</summary>
    public interface IActiveAware
    {
        /// <summary>Whether the object is active.</summary>
        bool IsActive { get; set; }

        /// <summary>Raised after <see cref="IsActive"/> changed.</summary>
        event EventHandler IsActiveChanged;
    }
}

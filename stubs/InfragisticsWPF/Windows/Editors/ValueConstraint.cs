// Stand-in for Infragistics WPF (Infragistics.Windows.Editors): the constraints an editor's value must meet.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Infragistics.Windows.Editors
{
    /// <summary>Validation rules, maximum length and null acceptance for an editor value.</summary>
    public class ValueConstraint
    {
        private readonly Collection<ValidationRule> _validationRules = new Collection<ValidationRule>();

        /// <summary>Rules the value is checked against.</summary>
        public Collection<ValidationRule> ValidationRules
        {
            get { return _validationRules; }
        }

        /// <summary>Maximum text length; null means no limit.</summary>
        public int? MaxLength { get; set; }

        /// <summary>Whether an empty value is accepted; null leaves it to the editor.</summary>
        public bool? Nullable { get; set; }
    }
}

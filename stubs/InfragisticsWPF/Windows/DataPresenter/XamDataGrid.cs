// Stand-in for Infragistics WPF (Infragistics.Windows.DataPresenter): the grid and tree grid controls.
using System;
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>A grid of records; ViewSettings.Orientation chooses records in rows (Vertical) or in columns.</summary>
    public class XamDataGrid : DataPresenterBase
    {
        private GridViewSettings _viewSettings;

        public XamDataGrid()
        {
            ViewSettings = new GridViewSettings();
        }

        public GridViewSettings ViewSettings
        {
            get { return _viewSettings; }
            set
            {
                if (_viewSettings != null)
                {
                    _viewSettings.Changed -= OnViewSettingsChanged;
                }
                _viewSettings = value ?? new GridViewSettings();
                _viewSettings.Changed += OnViewSettingsChanged;
                OnViewSettingsChanged();
            }
        }

        internal override Orientation ViewOrientation
        {
            get { return _viewSettings == null ? Orientation.Vertical : _viewSettings.Orientation; }
        }

        private void OnViewSettingsChanged(object sender, EventArgs e)
        {
            OnViewSettingsChanged();
        }
    }

    /// <summary>A grid showing hierarchical data; child collections appear under their expanded parent records.</summary>
    public class XamTreeGrid : DataPresenterBase
    {
    }
}

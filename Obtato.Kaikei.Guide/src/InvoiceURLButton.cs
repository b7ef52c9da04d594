/*
 * Button that carries a URL string and a native parent handle as dependency properties, so XAML
 * can set, style or bind them. This class itself does not act on either value.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Obtato.Kaikei.Guide
{
    public class InvoiceURLButton : Button
    {
        public static readonly DependencyProperty strURLProperty =
            DependencyProperty.Register("strURL",
            typeof(string),
            typeof(InvoiceURLButton));

        public string strURL
        {
            get { return GetValue(strURLProperty) as string; }
            set { SetValue(strURLProperty, value); }
        }

        public static readonly DependencyProperty ParentHwndProperty =
            DependencyProperty.Register("ParentHwnd",
            typeof(IntPtr),
            typeof(InvoiceURLButton));

        /// <summary>
        /// The getter unboxes the stored value, so it returns IntPtr.Zero when the property was
        /// never set.
        /// </summary>
        public IntPtr ParentHwnd
        {
            get { return (IntPtr)GetValue(ParentHwndProperty); }
            set { SetValue(ParentHwndProperty, value); }
        }
    }
}

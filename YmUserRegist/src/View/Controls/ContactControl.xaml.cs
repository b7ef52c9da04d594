/*
 * Enables serchPost only while PostText1 and PostText2 together hold exactly seven characters, and
 * checks this again after every change to either box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// ContactControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ContactControl : UserControl
    {
        public ContactControl()
        {
            InitializeComponent();
        }

        private void PostText1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Tests the combined length, so 3 + 4 = 7 enables the control while 3 + 3 or 3 + 5
            // disables it; neither box decides on its own.
            if (this.PostText1.Text.Length + this.PostText2.Text.Length == 7)
                this.serchPost.IsEnabled = true;
            else
                this.serchPost.IsEnabled = false;
        }

        private void PostText2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.PostText1.Text.Length + this.PostText2.Text.Length == 7)
                this.serchPost.IsEnabled = true;
            else
                this.serchPost.IsEnabled = false;
        }
    }
}

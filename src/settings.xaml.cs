/*
 * Shows the product name and version when the window loads, and closes the window when button1 is
 * clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace mivaNor
{
    public partial class Settings : Window
    {
        public Settings()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both values are read through the Windows Forms Application class and joined by one
            // space.
            label1.Content = System.Windows.Forms.Application.ProductName + " " + System.Windows.Forms.Application.ProductVersion;
        }
    }
}

/*
 * Shows and toggles a boolean "Lock" value under the machine-wide SOFTWARE\Pritezo registry key.
 * The constructor reads it once to set the label and button text. Each click inverts the value,
 * writes it back and refreshes both controls through the same method.
 */
namespace RaltaTo
{
    using Microsoft.Win32;
    using System;
    using System.Windows;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            LoadOrToggleLock(false);
        }

        private void but_Click(object sender, RoutedEventArgs e)
        {
            LoadOrToggleLock(true);
        }

        private void LoadOrToggleLock(bool toggleLock)
        {
            string licenseLock = null;
            try
            {
                // Opened writable even when only reading, so missing write permission is already
                // reported at startup through the access-denied handler.
                using (var key = Registry.LocalMachine.OpenSubKey(
                                   @"SOFTWARE\Pritezo", true))
                {
                    if (key == null)
                    {
                        MessageBox.Show("Pritezo installation not found");
                    }
                    else
                    {
                        licenseLock = key.GetValue("Lock", null) as string;
                        bool locked;
                        // A missing, non-string or unparsable value counts as unlocked. SetValue
                        // stores a bool as the string "True" or "False", which TryParse reads
                        // back.
                        if (!bool.TryParse(licenseLock, out locked))
                            locked = false;

                        if (toggleLock)
                        {
                            locked = !locked;
                            key.SetValue("Lock", locked);
                        }

                        tb.Text = locked ? "License is Locked"
                                         : "License is Editable";

                        but.Content = locked ? "Unlock" : "Lock";
                    }
                }
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show("Access denied. Please run from an administrator account");
            }
            catch (Exception ex)
            {
                // Only the exception's type name is shown, not its message.
                MessageBox.Show("Error. Please Contact Support. Error: " + ex.GetType().ToString());
            }
        }
    }
}

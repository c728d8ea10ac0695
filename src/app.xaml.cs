/*
 * Starts the app in a mode picked by its command-line argument. The configure switch opens the
 * Settings window. The screensaver switch, or no argument at all, builds one Window1 per monitor
 * and shows them. The preview switch or any other argument shuts the app down. Window1 then ends
 * the whole app on input.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace mivaNor
{
    public partial class App : System.Windows.Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            // With no arguments, as when the executable is launched directly, the screensaver runs
            // as if "/s" were given.
            if (e.Args.Length > 0)
            {
                // Only the first two characters are compared, so forms like "/c:1234" with a
                // trailing handle still match; a shorter argument is padded and ends the app.
                switch (e.Args[0].ToLower(System.Globalization.CultureInfo.InvariantCulture).Trim().PadRight(2).Substring(0, 2))
                {
                    case "/c":
                        Settings settings = new Settings();
                        settings.Show();
                        break;
                    case "/p":
                        // No preview is drawn; the app exits at once.
                        System.Windows.Application.Current.Shutdown();
                        break;
                    case "/s":
                        ShowScreensaver();
                        break;
                    default:
                        System.Windows.Application.Current.Shutdown();
                        break;
                }
            }
            else
                this.ShowScreensaver();

         }

        private void ShowScreensaver()
        {
            Window1 screensaver = new Window1();
            screensaver.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // The primary window gets no explicit position; it is maximized instead.
            screensaver.WindowState = WindowState.Maximized;

            //for each screen create a screensaver window
            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (screen != System.Windows.Forms.Screen.PrimaryScreen)
                {
                    Window1 tempScreensaver = new Window1();
                    tempScreensaver.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                    bounds = screen.Bounds;
                    // Each secondary window overlaps its screen by 7 pixels on every side: for
                    // bounds at X=1920 with Width=1280, Left becomes 1913 and Width 1294.
                    tempScreensaver.Left = bounds.X - 7;
                    tempScreensaver.Top = bounds.Y - 7;
                    tempScreensaver.Width = bounds.Width + 14;
                    tempScreensaver.Height = bounds.Height + 14;
                }
            }

            //display all windows at once
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                // Creating a Window1 registers it in Application.Current.Windows, so this loop
                // reaches each secondary window built above, and the primary one is shown last.
                if (window != screensaver) window.Show();
            }
            screensaver.Show();

        }

    }
}

/*
 * Entry point for the WPF app: Main builds the App, points its StartupUri at MainWindow.xaml, then
 * runs the message loop until the application shuts down.
 */
using System;
using System.Windows;

namespace Amorphous_With_Pixie_Dust {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            Amorphous_With_Pixie_Dust.App app = new Amorphous_With_Pixie_Dust.App();
            // This must come before Run, since Run opens the startup window named in StartupUri.
            app.InitializeComponent();
            app.Run();
        }
    }
}

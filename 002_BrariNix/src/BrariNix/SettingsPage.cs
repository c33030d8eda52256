using System;
using Xamarin.Forms;
using Urho;
using Urho.Resources;

namespace BrariNix
{
    public class SettingsPage : ContentPage
    {
        EntryCell default_baro_cell;

        public SettingsPage()
        {
            Title = "Settings";

            var table_view_settings = new TableView { Intent = TableIntent.Data };
            
            TableRoot table_root_settings = new TableRoot();

            // settings section
            TableSection table_section_settings_A = new TableSection();

            // barometer reference
            default_baro_cell = new EntryCell { Label = "Default Barometric Pressure PSI  ", Text = String.Format("{0:N1}", AppSettings.DefaultBaroValue), Keyboard = Keyboard.Numeric };
            table_section_settings_A.Add(default_baro_cell);

            table_view_settings.Root = table_root_settings;
            table_root_settings.Add(table_section_settings_A);

            StackLayout layout = new StackLayout();
            layout.Children.Add(table_view_settings);
            Content = layout;
        }
        void saveSettings()
        {
            double baroValue;
            if (Double.TryParse(default_baro_cell.Text, out baroValue))
            {
                AppSettings.DefaultBaroValue = baroValue;
            }
        }

        protected override void OnDisappearing()
        {
            saveSettings();
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }
}

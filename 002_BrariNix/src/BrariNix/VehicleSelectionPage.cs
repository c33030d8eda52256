using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Urho;
using Urho.Resources;
using aces_browser;

namespace BrariNix
{
    class VehicleSelectionPage : ContentPage
    {
        AcesSelector m_aces;
        aces_browser_ui m_aces_browser_ui;
        public VehicleSelectionPage()
        {
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, true);
            NavigationPage.SetBackButtonTitle(this, "Cancel");

            Title = "Vehicle Selection";

            m_aces = new AcesSelector(Globals.AcesDBFilePath);

            aces_browser_ui.FontSize = 18;
            m_aces_browser_ui = new aces_browser_ui(m_aces, VehicleSelectedCallback);

            Content = m_aces_browser_ui;
        }

        void VehicleSelectedCallback(List<Dictionary<string, int>> idlist)
        {
            // get selection list from aces browser.
            string userSelectionString = m_aces.GetUserSelectionList();
            // post async save. who cares if it fails or succeeds. if the app is shutdown before async stored then no changes to the selection.
            Task.Run(() => { VehicleSelectionData.saveVehicleSelection(userSelectionString); }); ;

            // to clear the ui. it currently appears to be frozen on the next launch. this could maybe help it clear up or not appear.
            Globals.Navigation.PopAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }
}

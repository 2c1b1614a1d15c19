/*
 * Main window that looks up slideshow services through a discovery SOAP service and sends start,
 * next and previous commands to the one picked. The text box holds the discovery URL and is
 * prefilled from the first line that FileAccess reads, when that read succeeds. Search fills the
 * combo box with URLs parsed from the discovery reply, and each command button points the shared
 * slideshow proxy at the selected URL before it calls.
 */
using System;
using PowerPointCtrl.WebReference;
using PowerPointCtrl.WebReference1;
using System.Windows.Forms;

namespace PowerPointCtrl
{
    public partial class Form1 : Form
    {
        private DiscoveryImplService discService;
        private SlideshowImplService slideShowService;
        
        public Form1()
        {
            InitializeComponent();
            discService = new DiscoveryImplService();
            slideShowService = new SlideshowImplService();
            FileAccess fromFile = new FileAccess();
            String fileUrl = fromFile.ReadLineAndClose();
            // A null result means the read failed and a message box has already shown why, so the
            // designer's default URL stays.
            if(fileUrl != null)
                dsUrl.Text = fileUrl;
            
        }
        
        public string GetDiscServiceUrl()
        {
            return dsUrl.Text;
        }

        private string[] searchForPPTServices()
        {
            try
            {
                discService.Url = dsUrl.Text;
                // This call blocks on the UI thread, so the window does not respond until the
                // service answers or the request fails.
                String services = discService.getService("name:slideShowService");
                // Known text replies and null or empty replies all give an empty list. Equals is
                // called on the literals, so a null reply reaches the null test without throwing.
                if ("No matching services".Equals(services) ||
                    "Error: Unknown service protocol".Equals(services) ||
                    services == null || services.Length == 0)
                    return new String[0];
                // Split result in one entry per service
                String[] serviceEntries = services.Split(' ');

                // Get just the service URLs
                String[] serviceUrls = new String[(serviceEntries.Length + 1)/2];
                // Entries alternate a URL and a second field; only even indexes are kept. Example:
                // "u1 a u2 b" gives four entries and {"u1", "u2"}; a lone last URL is kept too.
                for (int i = 0; i < serviceEntries.Length; i += 2)
                    serviceUrls[i/2] = serviceEntries[i];
                
                return serviceUrls;
            }
            catch(Exception e)
            {
                // Any failure, such as a bad URL or an unreachable host, is shown in three boxes
                // and gives an empty list, which clears the combo box.
                MessageBox.Show("Could not search for ppt services");
                MessageBox.Show(e.Message);
                MessageBox.Show(e.StackTrace);
                return new String[0];
            }
        }
        
        private void searchButton_Click(object sender, EventArgs e)
        {
            // Binding the array replaces the previous list. An empty array leaves SelectedItem
            // null, so the command buttons then do nothing.
            deviceList.DataSource = searchForPPTServices();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            if (deviceList.SelectedItem != null)
            {
                // The cast holds because the list is bound to a string array.
                slideShowService.Url = (String)deviceList.SelectedItem;
                try
                {
                    slideShowService.startSlideshow();
                }
                catch (Exception ex)
                {
                    // An unreachable service or a SOAP fault is shown; the window stays.
                    MessageBox.Show("Could not start the slideshow: " + ex.Message);
                }
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            if (deviceList.SelectedItem != null)
            {
                slideShowService.Url = (String)deviceList.SelectedItem;
                try
                {
                    slideShowService.nextSlide();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Could not go to the next slide: " + ex.Message);
                }
            }
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            if (deviceList.SelectedItem != null)
            {
                slideShowService.Url = (String)deviceList.SelectedItem;
                try
                {
                    slideShowService.previousSlide();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Could not go to the previous slide: " + ex.Message);
                }
            }
        }
    }
}

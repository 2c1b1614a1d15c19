/*
 * Tests drive Form1 through its named controls, clicking its buttons and reading its device list.
 * Each test writes the address file, builds and shows the form, then deletes the file. Services
 * come from StandIns.Start, which is given free loopback ports: in these tests the first port
 * serves discovery, and any further ports serve slideshow services in the same order. Assertions
 * check the device list, the slideshow state in StandIns, or the error boxes shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PowerPointCtrl.Stubs;
using PowerPointCtrl.WebReference;
using Xunit;

namespace PowerPointCtrl.Tests
{
    /// <summary>
    /// Drives Form1 as Program.Main creates it, against the stand-ins of stubs/. All tests share
    /// the address file, so they stay in this one class and run one after another.
    /// </summary>
    public class Form1Tests
    {
        // The path FileAccess's default constructor reads.
        const String urlFile = "\\discoveryServiceUrl.txt";

        /// <summary>
        /// Form1 must read the file while it is constructed or shown, because the file is gone by
        /// the time this returns; StartShowsFirstLineOfAddressFile checks both the first line and
        /// the deletion.
        /// </summary>
        static Form1 NewForm(String fileText)
        {
            File.WriteAllText(urlFile, fileText);
            try
            {
                Form1 form = new Form1();
                form.Show();
                return form;
            }
            finally
            {
                // Deleting in finally means a constructor that throws still leaves no file behind
                // for the next test.
                File.Delete(urlFile);
            }
        }

        /// <summary>
        /// Port 0 lets the system pick a port. Every listener stays open until all ports are
        /// picked, so the ports differ from each other. They are then stopped so StandIns can bind
        /// them.
        /// </summary>
        static int[] FreePorts(int count)
        {
            int[] ports = new int[count];
            TcpListener[] listeners = new TcpListener[count];
            for (int i = 0; i < count; i++)
            {
                listeners[i] = new TcpListener(IPAddress.Loopback, 0);
                listeners[i].Start();
                ports[i] = ((IPEndPoint)listeners[i].LocalEndpoint).Port;
            }
            foreach (TcpListener listener in listeners)
                listener.Stop();
            return ports;
        }

        static String DiscoveryUrl(int port)
        {
            return "http://localhost:" + port + "/axis/services/discoveryService";
        }

        static String SlideshowUrl(int port)
        {
            return "http://localhost:" + port + "/axis/services/slideshowService";
        }

        /// <summary>
        /// A form pointed at the discovery stand-in on port through its address box, as a user
        /// would edit it.
        /// </summary>
        static Form1 FormFor(int port)
        {
            // The file line only has to exist for construction. The address box text set next is
            // the one the search button uses.
            Form1 form = NewForm("http://localhost:1/unused\n");
            form.Controls["dsUrl"].Text = DiscoveryUrl(port);
            return form;
        }

        /// <summary>
        /// PerformClick runs the button's handler on this thread before returning, so assertions
        /// can follow straight after.
        /// </summary>
        static void Click(Form1 form, String button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        static ComboBox DeviceList(Form1 form)
        {
            return (ComboBox)form.Controls["deviceList"];
        }

        [Fact]
        public void StartShowsFirstLineOfAddressFile()
        {
            using (Form1 form = NewForm("http://localhost:8080/axis/services/discoveryService\nsecond line\n"))
            {
                Assert.Equal("http://localhost:8080/axis/services/discoveryService", form.GetDiscServiceUrl());
            }
            Assert.False(File.Exists(urlFile));
        }

        [Fact]
        public void SearchListsSlideshowServicesInOrder()
        {
            int[] ports = FreePorts(3);
            StandIns.Start(ports);
            using (Form1 form = FormFor(ports[0]))
            {
                Click(form, "searchButton");
                ComboBox list = DeviceList(form);
                // The list must hold exactly the two slideshow addresses, in port order.
                Assert.Equal(new Object[] { SlideshowUrl(ports[1]), SlideshowUrl(ports[2]) }, list.Items.Cast<Object>());
            }
        }

        [Fact]
        public void CommandsGoToSelectedServiceOnly()
        {
            int[] ports = FreePorts(3);
            StandIns standIns = StandIns.Start(ports);
            using (Form1 form = FormFor(ports[0]))
            {
                Click(form, "searchButton");
                // Index 1 selects the slideshow on ports[2], which appears as Slideshows[1].
                DeviceList(form).SelectedIndex = 1;
                Click(form, "startButton");
                Click(form, "nextButton");
                Click(form, "nextButton");
                Click(form, "previousButton");
            }
            // Start, two nexts and a previous must leave this service running at slide 2. The
            // unselected service must stay stopped at slide 0.
            Assert.True(standIns.Slideshows[1].Running);
            Assert.Equal(2, standIns.Slideshows[1].Slide);
            Assert.False(standIns.Slideshows[0].Running);
            Assert.Equal(0, standIns.Slideshows[0].Slide);
        }

        [Fact]
        public void CommandToUnreachableServiceIsShownAndFormStays()
        {
            using (Form1 form = NewForm("http://localhost:1/unused\n"))
            {
                // Nothing listens on a freshly freed port, so every command fails to connect.
                // Setting DataSource skips the search entirely.
                DeviceList(form).DataSource = new String[] { SlideshowUrl(FreePorts(1)[0]) };
                // The error box is modal: a timer running inside its loop closes it.
                int boxes = 0;
                // A Windows Forms Timer ticks on the UI thread, including inside the modal loop of
                // a message box.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += delegate
                {
                    // ToArray takes a copy because closing a form changes Application.OpenForms
                    // during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                        if (open != form)
                        {
                            boxes++;
                            open.Close();
                        }
                };
                closer.Start();
                foreach (String button in new String[] { "startButton", "nextButton", "previousButton" })
                    Click(form, button);
                // The timer is disposed before the checks so it closes nothing afterwards.
                closer.Dispose();
                // One box per button, and the form itself is never closed.
                Assert.Equal(3, boxes);
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void SearchWithNoServicesGivesEmptyList()
        {
            int[] ports = FreePorts(1);
            StandIns.Start(ports);
            using (Form1 form = FormFor(ports[0]))
            {
                Click(form, "searchButton");
                Assert.Empty(DeviceList(form).Items);
            }
        }

        [Fact]
        public void RegisteredServiceAppearsInSearchUntilRemoved()
        {
            int[] ports = FreePorts(1);
            StandIns.Start(ports);
            DiscoveryImplService discovery = new DiscoveryImplService();
            discovery.Url = DiscoveryUrl(ports[0]);
            // A service registered directly must be found by a name query as its address followed
            // by " -".
            Assert.True(discovery.registerService("tag", "uu", "slideShowService", "ppt", "soap", "", "http://localhost:2/s"));
            Assert.Equal("http://localhost:2/s -", discovery.EndgetService(discovery.BegingetService("name:slideShowService", null, null)));
            using (Form1 form = FormFor(ports[0]))
            {
                Click(form, "searchButton");
                Assert.Equal(new Object[] { "http://localhost:2/s" }, DeviceList(form).Items.Cast<Object>());
                // Removing the service while the form is open must leave the next search empty.
                Assert.True(discovery.removeService("http://localhost:2/s"));
                Click(form, "searchButton");
                Assert.Empty(DeviceList(form).Items);
            }
        }
    }
}

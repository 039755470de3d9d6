using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EthernetScannnerDemo.Tests
{
    public class weCat3D_SDK_Tests
    {
        [Fact]
        public void Window_opens_with_the_library_version()
            {
            // Passing false starts no scanner process, so only the window's state at startup,
            // without a connection, is checked.
            using (Demo demo = new Demo(false))
                {
                // The builder is filled with 1024 spaces and passed with that same capacity, and
                // its full text after the call must match the version box.
                StringBuilder sbVersion = new StringBuilder(new String(' ', 1024));
                weCat3D_SDK.EthernetScanner_GetVersion(sbVersion, 1024);
                Assert.Equal(sbVersion.ToString(), demo.Text("textBoxDllVersion"));
                Assert.Equal(16, demo.Form.Icon.Width);
                }
            }

        [Fact]
        public void Connect_shows_the_info_packet_and_ignores_a_second_click()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                // The three boxes show the scanner's info packet split into identity, versions and
                // measuring range, as reported by the process Demo starts.
                Assert.Equal("SIM-60-150 1 Simulated line profile scanner Scanner stand-in", demo.Text("textBoxLinearizationTableSerialNumber1"));
                Assert.Equal("ProductVersion: 1.0 HW: 1.0 FW: 1.0 MAC: 02:00:00:00:00:01", demo.Text("textBoxLinearizationTableSerialNumber2"));
                Assert.Equal("Range-Z-Start: 95 mm Range-Z: 150 mm X-Start: 40 mm X-End: 60 mm Pixel-Max: X: 1280 Z: 1024", demo.Text("textBoxLinearizationTableSerialNumber3"));
                // Cnt above zero shows that profiles are already arriving by the time Connect
                // returns.
                Assert.True(demo.Rate(3) > 0);
                // A second Connect click must keep the same handle and leave the info text in
                // place, so connecting while already connected changes nothing.
                IntPtr handle = demo.Form.ScannerHandle;
                demo.Click("buttonConnect");
                Assert.Equal(handle, demo.Form.ScannerHandle);
                Assert.StartsWith("SIM-60-150", demo.Text("textBoxLinearizationTableSerialNumber1"));
                }
            }

        [Fact]
        public void Live_view_draws_profile_and_intensity_until_disabled()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                // The same Bitmap object is examined before and after the view is disabled. If the
                // form replaced the image, the later checks would read a bitmap that is no longer
                // shown.
                Bitmap bitmap = (Bitmap)demo.Find<PictureBox>(demo.Form, "m_pictureBoxScanView").Image;
                demo.Find<CheckBox>(demo.Form, "checkBoxViewDisable").Checked = true;
                // The 300 ms wait lets the last frame finish drawing before its pixels are
                // scanned.
                Demo.Wait(300);
                bool bWhite = false, bYellow = false, bEdge = false;
                for (int x = 0; x < bitmap.Width; x++)
                    for (int y = 0; y < bitmap.Height; y++)
                        {
                        int argb = bitmap.GetPixel(x, y).ToArgb();
                        bWhite |= argb == Color.White.ToArgb();
                        bYellow |= argb == Color.Yellow.ToArgb();
                        // The belt reaches past the far field width: its ends are drawn on the edge.
                        bEdge |= x == bitmap.Width - 1 && argb == Color.White.ToArgb();
                        }
                Assert.True(bWhite && bYellow && bEdge);
                // The red corner pixel detects any redraw. It must stay red after 1.2 s while Cnt
                // still grows, so acquisition continues while drawing stops.
                bitmap.SetPixel(0, 0, Color.Red);
                double count = demo.Rate(3);
                Demo.Wait(1200);
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                Assert.True(demo.Rate(3) > count);
                }
            }

        [Fact]
        public void Status_fields_show_rate_fifo_encoders_and_states()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                // Waiting just over two seconds gives the rate box time to show a figure from a
                // running stream.
                Demo.Wait(2100);
                // The rate must lie between 300 and 700 Hz, and PicCntErr must be 0 while nothing
                // is slowing acquisition.
                Assert.InRange(demo.Rate(1), 300, 700);
                Assert.Equal(0, demo.Rate(2));
                Assert.Matches(@"^CPU FiFo: \d+ % DLL FiFo: \d+ %$", demo.Text("textBoxFIFO"));
                // HTL must exceed TTL and TTL must be positive, so both encoder fields update from
                // live profiles. The failure message shows both values.
                Assert.True(long.Parse(demo.Text("textBoxHTLEncoder")) > long.Parse(demo.Text("textBoxTTLEncoder")), demo.Text("textBoxHTLEncoder") + " " + demo.Text("textBoxTTLEncoder"));
                Assert.True(long.Parse(demo.Text("textBoxTTLEncoder")) > 0);
                Assert.Equal("Ok", demo.Text("labelMeasurementRateState"));
                // Saving slows the acquisition thread down; at the highest rate the scanner
                // must then drop profiles.
                demo.Send("SetAcquisitionLineTime=1");
                demo.SetText("textBoxNumberOfProfilesToSave", "1000");
                demo.Click("buttonSaveOnce");
                // Until returns false on timeout, and the rate box text is passed as the failure
                // message so that a failing run shows the measured figures.
                Assert.True(Demo.Until(() => demo.Text("labelMeasurementRateState") == "Too fast", 5000), demo.Text("textBoxFrequency"));
                // PicCntErr above zero confirms that profiles were actually dropped, not only
                // flagged.
                Assert.True(Demo.Until(() => demo.Rate(2) > 0, 3000), demo.Text("textBoxFrequency"));
                // The form must detect that the scanner process was killed within 2.5 s, without
                // any click.
                demo.StopScanner();
                Assert.True(Demo.Until(() => demo.Text("labelConnectionStatus") == "Disconnected", 2500));
                }
            }

        [Fact]
        public void Disconnect_ends_acquisition_and_Connect_works_again()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                demo.Click("buttonDisconnect");
                // Disconnect clears the handle at once, while the status label may change only
                // after later messages, hence the polling.
                Assert.Equal(IntPtr.Zero, demo.Form.ScannerHandle);
                Assert.True(Demo.Until(() => demo.Text("labelConnectionStatus") == "Disconnected", 1500));
                // Cnt must stay unchanged for 1.1 s after disconnecting, so no profiles are
                // counted once the handle is gone.
                double count = demo.Rate(3);
                Demo.Wait(1100);
                Assert.Equal(count, demo.Rate(3));
                demo.Connect();
                // Connecting again must restart acquisition, with Cnt growing past the value
                // frozen at disconnect.
                Assert.True(Demo.Until(() => demo.Rate(3) > count, 2500));
                }
            }

        [Fact]
        public void Reset_Statistic_zeroes_the_counters_and_DLL_FiFo_Reset_empties_the_FIFO()
            {
            using (Demo demo = new Demo())
                {
                demo.Click("buttonDllFiFoReset"); // ignored while not connected
                demo.Connect();
                // Saving at the highest rate keeps the acquisition thread behind. Once the
                // scanner has gone it stops reading and leaves the FIFO full.
                demo.Send("SetAcquisitionLineTime=1");
                // 3000 profiles keep saving busy well past the 300 ms wait, so the scanner is
                // killed while the FIFO is still filling.
                demo.SetText("textBoxNumberOfProfilesToSave", "3000");
                demo.Click("buttonSaveOnce");
                Demo.Wait(300);
                demo.StopScanner();
                Assert.True(Demo.Until(() => demo.Text("labelConnectionStatus") == "Disconnected", 3000));
                // The FIFO state is read from the library through the form's handle. It must be
                // 100 after the connection is lost, and the reset button must bring it to 0 even
                // though the status shows Disconnected.
                Assert.Equal(100, weCat3D_SDK.EthernetScanner_GetDllFiFoState(demo.Form.ScannerHandle));
                demo.Click("buttonDllFiFoReset");
                Assert.Equal(0, weCat3D_SDK.EthernetScanner_GetDllFiFoState(demo.Form.ScannerHandle));
                Assert.True(demo.Rate(3) > 0);
                // Reset Statistic must zero Hz, PicCntErr and Cnt. The 1.1 s wait lets the rate
                // box refresh after the reset, and Cnt was above zero before it.
                demo.Click("buttonResetStatistic");
                Demo.Wait(1100);
                Assert.Equal(new double[] { 0, 0, 0 }, new[] { demo.Rate(1), demo.Rate(2), demo.Rate(3) });
                }
            }

        [Fact]
        public void Save_writes_the_profiles_typed_to_ScanData()
            {
            using (Demo demo = new Demo())
                {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScanData.txt");
                // Deleting ScanData.txt first ensures that the lines read back come from this run.
                File.Delete(strPath);
                demo.Connect();
                demo.SetText("textBoxNumberOfProfilesToSave", "3");
                demo.Click("buttonSaveOnce");
                Demo.Wait(500);
                string[] lines = File.ReadAllLines(strPath);
                // 3 profiles at 512 lines each give 1536 lines.
                Assert.Equal(3 * 512, lines.Length);
                // Each line holds four space-separated numbers. The second always ends in .000,
                // and the last is an integer of three or more digits.
                Assert.All(lines, line => Assert.Matches(@"^-?\d{4}\.\d{3} \d{4,}\.000 \d{4}\.\d{3} \d{3,}$", line));
                }
            }

        [Fact]
        public void Get_value_shows_the_property_or_the_error_code()
            {
            using (Demo demo = new Demo())
                {
                demo.Click("buttonGetValue");
                // Before connecting, Get value shows -1. After connecting, the default property
                // gives a number with one decimal, and an unknown name gives -3.
                Assert.Equal("-1", demo.Text("textBoxGetValue"));
                demo.Connect();
                demo.Click("buttonGetValue");
                Assert.Matches(@"^\d+\.\d$", demo.Text("textBoxGetValue"));
                demo.SetText("textBoxPropertyName", "NoSuchProperty");
                demo.Click("buttonGetValue");
                Assert.Equal("-3", demo.Text("textBoxGetValue"));
                }
            }

        [Fact]
        public void Settings_window_sends_commands_and_hides_on_close()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                // 10 Hz: StopResetStart's drain races the acquisition thread for a profile still
                // in flight only when that thread is stalled for a whole line time.
                demo.Send("SetAcquisitionLineTime=100000");
                Demo.Wait(2100);
                // At this line time the rate must fall to 5 to 15 Hz, which shows that the command
                // sent from Settings reached the scanner.
                Assert.InRange(demo.Rate(1), 5, 15);
                Form settings = demo.Settings();
                settings.Close();
                Assert.False(settings.Visible);
                // Close only hides the window, so the next Settings press must return the very
                // same instance.
                Assert.Same(settings, demo.Settings());
                demo.Find<Button>(settings, "buttonStopResetStart").PerformClick();
                demo.SetText("textBoxPropertyName", "GetBaseTimeCounter");
                demo.SetText("textBoxCacheTime", "0");
                demo.Click("buttonGetValue");
                // With cache time 0 the base time counter is read fresh, and a value no greater
                // than 500000 shows that the reset took effect.
                Assert.InRange(long.Parse(demo.Text("textBoxGetValue")), 0, 500000);
                Demo.Wait(1100);
                // After the reset, no profiles may be lost and the 10 Hz rate must resume.
                Assert.Equal(0, demo.Rate(2));
                Assert.InRange(demo.Rate(1), 5, 15);
                }
            }

        [Fact]
        public void Closing_the_window_closes_settings_and_disconnects()
            {
            using (Demo demo = new Demo())
                {
                demo.Connect();
                Form settings = demo.Settings();
                // Closing the main form must also close the Settings window, which otherwise only
                // hides, and must clear the scanner handle.
                demo.Form.Close();
                Assert.False(settings.Visible);
                Assert.Equal(IntPtr.Zero, demo.Form.ScannerHandle);
                }
            }
    }
}

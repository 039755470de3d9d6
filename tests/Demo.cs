using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace EthernetScannnerDemo.Tests
{
    /// <summary>
    /// The main window as the program creates it, shown under Xvfb, with the scanner stand-in
    /// from stubs/ listening on 127.0.0.1, the address typed into the IP box.
    /// </summary>
    sealed class Demo : IDisposable
    {
        public readonly weCat3D_SDK Form = new weCat3D_SDK();
        private Process m_pScanner;

        public Demo(bool bStartScanner = true)
            {
            if (bStartScanner)
                {
                m_pScanner = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ScannerStandIn")) { UseShellExecute = false, RedirectStandardError = true });
                m_pScanner.StandardError.ReadLine(); // "listening on 127.0.0.1:32001"
                }
            Form.Show();
            SetText("textBoxIPAddress", "127.0.0.1");
            }

        public T Find<T>(Control parent, string name) where T : Control
            {
            return (T)parent.Controls.Find(name, true).Single();
            }

        public string Text(string name) { return Find<Control>(Form, name).Text; }

        public void SetText(string name, string text) { Find<Control>(Form, name).Text = text; }

        public void Click(string name) { Find<Button>(Form, name).PerformClick(); }

        /// <summary>Group 1 to 3 of the rate box: Hz, PicCntErr and Cnt; -1 before the first tick.</summary>
        public double Rate(int group)
            {
            Match m = Regex.Match(Text("textBoxFrequency"), @"^(\S+) Hz  PicCntErr: (\d+) Cnt: (\d+)$");
            return m.Success ? double.Parse(m.Groups[group].Value) : -1;
            }

        public void Connect()
            {
            Click("buttonConnect");
            if (!Until(() => Text("labelConnectionStatus") == "Connected", 3000))
                throw new Exception("not connected");
            }

        /// <summary>Presses Settings and returns the window it shows.</summary>
        public Form Settings()
            {
            Click("buttonExpert");
            return Application.OpenForms.Cast<Form>().Single(f => f is weCat3D_SDK_Expert && f.Visible);
            }

        public void Send(string strCommand)
            {
            Form settings = Settings();
            Find<TextBox>(settings, "textBoxCommand").Text = strCommand;
            Find<Button>(settings, "buttonSendCommand").PerformClick();
            }

        public void StopScanner()
            {
            m_pScanner.Kill();
            m_pScanner.WaitForExit();
            }

        /// <summary>Runs the window's messages until test holds or ms have passed.</summary>
        public static bool Until(Func<bool> test, int ms)
            {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(ms);
            while (!test())
                {
                if (DateTime.Now > dtEnd)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
                }
            return true;
            }

        public static void Wait(int ms) { Until(() => false, ms); }

        public void Dispose()
            {
            Form.Close();
            if (m_pScanner != null && !m_pScanner.HasExited)
                StopScanner();
            }
    }
}

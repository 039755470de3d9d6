/*
 * Connects to a profile scanner through EthernetScanner.dll, shows its profiles in a picture box
 * and can save them to a text file. On Connect, the form waits for the TCP link, reads the
 * scanner's info XML to learn the working-range geometry, then starts a background thread and a
 * one-second timer. The thread pulls profiles, polls encoder, FIFO and state values into fields,
 * optionally writes profiles to disk and marshals redraws onto the UI thread. The timer only reads
 * those fields for display and resets the rate counter. Disconnect must stop the thread with the
 * flag and Join before the handle is released.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;

namespace EthernetScannnerDemo
{
    public partial class weCat3D_SDK : Form
    {
        /// <summary>
        /// Connection-state and size constants, set in the constructor; the connection ones are
        /// compared with iConnectionStatus[0] as written by EthernetScanner_GetConnectStatus.
        /// </summary>
        private int iETHERNETSCANNER_TCPSCANNERCONNECTED;
        private int iETHERNETSCANNER_TCPSCANNERDISCONNECTED;
        private int iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX;
        private int iETHERNETSCANNER_SCANXMAX;

        /// <summary>
        /// Public return and size values; GETINFOSIZEMAX sizes both the info XML buffer and the
        /// GetValue buffer, and ERROR ends the drain loop in StopResetStart.
        /// </summary>
        public int iETHERNETSCANNER_GETINFOSIZEMAX;
        public int iETHERNETSCANNER_GETINFONOVALIDINFO;
        public int iETHERNETSCANNER_GETINFOSMALLBUFFER;
        public int iETHERNETSCANNER_ERROR;

        /// <summary>
        /// Identity strings start empty and are filled by GetXMLParser; strApplicationPath is the
        /// folder where ScanData.txt is written.
        /// </summary>
        public string strApplicationPath;
        public string strModelNumber;
        public string strProductVersion;
        public string strVendorName;
        public string strDescription;
        public string strHardwareVersion;
        public string strFirwareVersion;
        public string strScannerMAC;
        public string strSerialNummber;
        public string strIPAddress;

        /// <summary>
        /// Number of points returned by the last GetXZIExtended call; ShowScanXZI draws exactly
        /// this many entries from the arrays below.
        /// </summary>
        private int m_iScannerDataLen;
        /// <summary>
        /// Profile buffers, written by the scanner thread (and by StopResetStart) and read by
        /// ShowScanXZI on the UI thread.
        /// </summary>
        private Double[] m_doX;
        private Double[] m_doZ;
        private Int32[] m_iIntensity;
        private Int32[] m_iPeakWidth;
        private Int32[] m_iEncoder;
        private Byte[] m_bUSRIO;
        /// <summary>
        /// One-element arrays act as out parameters for the DLL; m_iPicCntTemp keeps the previous
        /// picture counter for gap detection.
        /// </summary>
        private Int32[] m_iPicCnt;
        private Int32[] m_iPicCntTemp;
        private int m_iPicCntErr;
        /// <summary>
        /// Geometry read from the info XML; ShowScanXZI uses Z_Start, Z_Range and X_Range_At_End
        /// for scaling, the rest is only displayed.
        /// </summary>
        private float m_CScanView1_Z_Start;
        private float m_CScanView1_Z_Range;
        private float m_CScanView1_X_Range_At_Start;
        private float m_CScanView1_X_Range_At_End;
        private float m_CScanView1_WidthX;
        private float m_CScanView1_WidthZ;
        /// <summary>
        /// IntPtr.Zero means no connection; Connect and Disconnect both store the DLL's return
        /// value here.
        /// </summary>
        public IntPtr ScannerHandle;
        private Thread ScannerThread;
        private bool m_bScannerThreadRunning;
        private Int32[] iConnectionStatus;
        private Graphics m_gImage;
        private System.Windows.Forms.Timer GUI_Timer;
        private weCat3D_SDK_Expert pScannerSettigs;
        /// <summary>
        /// Profiles counted since the last timer tick; Timer_function turns it into a rate and sets
        /// it back to 0.
        /// </summary>
        private int m_iScanner_Frequeny;
        private int m_iProfile_Counter;
        public StringBuilder m_strScannerInfoXML;
        /// <summary>
        /// Save state: m_bSaveOnce together with a non-null file makes the scanner thread append
        /// each profile until the count reaches the maximum.
        /// </summary>
        private bool m_bSaveOnce;
        private int m_iNumberProfilesToSaveCnt;
        private int m_iNumberProfilesToSaveMax;
        private Bitmap bitmapScan;
        private System.IO.StreamWriter file;
        /// <summary>
        /// Latest values polled by the scanner thread and shown by Timer_function; they keep their
        /// old values when a read fails.
        /// </summary>
        private int m_iEncoderHTL;
        private int m_iEncoderTTL;
        private int m_iDLLFiFo;
        private int m_iCPUFiFo;
        private int m_iScannerState;

        /// <summary>
        /// Opens a connection and returns the handle used by every other call.
        /// </summary>
        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr EthernetScanner_Connect(string ipAddress, string port, Int32 nonBlockingTimeOut);

        /// <summary>
        /// The returned handle is stored back into ScannerHandle by both callers.
        /// </summary>
        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr EthernetScanner_Disconnect(IntPtr hScanner);

        /// <summary>
        /// Writes the connection state into element 0 of the array.
        /// </summary>
        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe void EthernetScanner_GetConnectStatus(IntPtr hScanner, Int32[] uiConnectStatus);

        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe Int32 EthernetScanner_WriteData(IntPtr hScanner, Byte[] chWriteBuffer, Int32 uiWriteBufferLength);

        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 EthernetScanner_GetVersion(StringBuilder ucBuffer, Int32 uiBuffer);

        /// <summary>
        /// Returns the number of points copied into the arrays, at most the buffer count passed
        /// (4096 here); StopResetStart treats -1 as "no more data".
        /// </summary>
        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe Int32 EthernetScanner_GetXZIExtended(IntPtr sensorHandle,  Double[] x, Double[] z, Int32[] intensity, Int32[] peakWidth, Int32 buffer, Int32[] encoder, Byte[] pucUSRIO, Int32 timeOut, Byte[] ucBufferRaw, Int32 iBufferRaw, Int32[] picCount);

        /// <summary>
        /// Reads a named value as text into RetBuf; both callers treat a return of 0 as success.
        /// </summary>
        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe Int32 EthernetScanner_ReadData(IntPtr sensorHandle, String strPropertyName, StringBuilder RetBuf, Int32 iRetBuf, Int32 iCashTime);

        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern unsafe Int32 EthernetScanner_GetInfo(IntPtr sensorHandle, StringBuilder info, Int32 buffer, String mode);

        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 EthernetScanner_ResetDllFiFo(IntPtr sensorHandle);

        [DllImport("EthernetScanner.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 EthernetScanner_GetDllFiFoState(IntPtr sensorHandle);

        /// <summary>
        /// The settings form is built before InitializeComponent, and the bitmap only after it,
        /// because the bitmap takes the picture box's size. The timer is created here but only
        /// started after a successful Connect.
        /// </summary>
        public weCat3D_SDK()
            {
            iETHERNETSCANNER_TCPSCANNERCONNECTED = 3;
            iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX = 2;
            iETHERNETSCANNER_SCANXMAX = 2048;
            iETHERNETSCANNER_GETINFOSIZEMAX = 131072;
            iETHERNETSCANNER_GETINFONOVALIDINFO = -3;
            iETHERNETSCANNER_GETINFOSMALLBUFFER = -2;
            iETHERNETSCANNER_ERROR = -1;
        
            strApplicationPath = "";
            strModelNumber = "";
            strProductVersion = "";
            strVendorName = "";
            strDescription = "";
            strHardwareVersion = "";
            strFirwareVersion = "";
            strScannerMAC = "";
            strSerialNummber = "";
            strIPAddress = "";

     

            pScannerSettigs = new weCat3D_SDK_Expert(this);

            InitializeComponent();
            ScannerHandle = IntPtr.Zero;
            iConnectionStatus = new Int32[1];
            strApplicationPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            // Prefilled so the DLL may write up to the 1024 characters it is told.
            StringBuilder sbVersion = new StringBuilder(new String(' ', 1024));
            EthernetScanner_GetVersion(sbVersion, 1024);
            textBoxDllVersion.Text = sbVersion.ToString();
            // 2048 × 2 + 1 = 4097 entries per array, one more than the 4096 count passed to
            // GetXZIExtended.
            m_doX = new Double[(iETHERNETSCANNER_SCANXMAX * iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX) + 1];
            m_doZ = new Double[(iETHERNETSCANNER_SCANXMAX * iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX) + 1];
            m_iIntensity = new Int32[(iETHERNETSCANNER_SCANXMAX * iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX) + 1];
            m_iPeakWidth = new Int32[(iETHERNETSCANNER_SCANXMAX * iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX) + 1];
            m_iEncoder = new Int32[1];
            m_bUSRIO = new Byte[1];
            m_iPicCnt = new Int32[1];
            m_iPicCntTemp = new Int32[1];
            // Prefilled to 131072 characters, matching the size passed to EthernetScanner_GetInfo.
            m_strScannerInfoXML = new StringBuilder(new String(' ', iETHERNETSCANNER_GETINFOSIZEMAX));
            bitmapScan = new Bitmap(m_pictureBoxScanView.Width, m_pictureBoxScanView.Height);
            m_pictureBoxScanView.Image = bitmapScan;
            GUI_Timer = new System.Windows.Forms.Timer();
            GUI_Timer.Interval = 1000;
            GUI_Timer.Tick += new System.EventHandler(Timer_function);
            }

        /// <summary>
        /// Redraws the bitmap: black background, white points for X/Z and yellow points for
        /// intensity per X. X is shifted by half of X_Range_At_End so 0 lands mid-image. Example:
        /// width 349 and X_Range_At_End 100 give doScaleX = 348/100 = 3.48, so X = -50 maps to
        /// column 0 and X = 0 to column 174. Every coordinate is clamped into the bitmap.
        /// </summary>
        private void ShowScanXZI()
            {
            Double doScaleX;
            Double doScaleZ;
            Double dopixelbright;
            int border = 1;
            m_gImage = Graphics.FromImage(bitmapScan);
            m_gImage.FillRectangle(Brushes.Black, 0, 0, bitmapScan.Width, bitmapScan.Height);
            doScaleX = (Double)(bitmapScan.Width - border) / m_CScanView1_X_Range_At_End;
            doScaleZ = (Double)(bitmapScan.Height - border) / m_CScanView1_Z_Range;
            dopixelbright = (Double)(bitmapScan.Height - border) / 1024;

            for (int y = 0; y < m_iScannerDataLen; y++)
                {
                int x = (int)((doScaleX * (m_doX[y] + m_CScanView1_X_Range_At_End / 2)));
                // The int cast truncates, so points less than one unit above Z_Start are skipped
                // along with those below it.
                if ((int)(m_doZ[y] - m_CScanView1_Z_Start) > 0)
                    {
                    int z = (int)(doScaleZ * (m_doZ[y] - m_CScanView1_Z_Start));
                    if (z >= bitmapScan.Height)
                        z = (bitmapScan.Height - 1);
                    else if (z < 0)
                        z = 0;
                    if (x >= bitmapScan.Width)
                        x = (bitmapScan.Width - 1);
                    else if (x < 0)
                        x = 0;
                    bitmapScan.SetPixel(x, z, Color.White);
                    }
                }

            for (int y = 0; y < m_iScannerDataLen; y++)
                {
                int x = (int)((doScaleX * (m_doX[y] + m_CScanView1_X_Range_At_End / 2)));
                // Intensity is drawn upside down: with height 399, dopixelbright = 398/1024 ≈
                // 0.389, so intensity 1024 gives row 0, intensity 512 gives row 199 and intensity
                // 0 gives row 398.
                int brightness = (int)(dopixelbright * (1024 - m_iIntensity[y]));
                if (brightness >= bitmapScan.Height)
                    brightness = (bitmapScan.Height - 1);
                else if (brightness < 0)
                    brightness = 0;
                if (x >= bitmapScan.Width)
                    x = (bitmapScan.Width - 1);
                else if (x < 0)
                    x = 0;
                bitmapScan.SetPixel(x, brightness, Color.Yellow);
                }

            m_gImage.Flush();
            m_gImage.Dispose();
            m_pictureBoxScanView.Invalidate();
            }

        /// <summary>
        /// Runs on the UI thread every 1000 ms. The rate is count / 1000 × 1000, so 250 profiles
        /// since the last tick show as "250.0 Hz". The rate counter is reset at the end; the
        /// connection label falls back to "Disconnected" when there is no handle.
        /// </summary>
        private void Timer_function(object sender, System.EventArgs e)
            {
            textBoxFrequency.Text = String.Format("{0:0.0} Hz  PicCntErr: {1} Cnt: {2}", (float)m_iScanner_Frequeny / GUI_Timer.Interval * 1000, m_iPicCntErr, m_iProfile_Counter);
            textBoxFIFO.Text = String.Format("CPU FiFo: {0} % DLL FiFo: {1} %", m_iCPUFiFo, m_iDLLFiFo);
            textBoxHTLEncoder.Text = String.Format("{0}", m_iEncoderHTL);
            textBoxTTLEncoder.Text = String.Format("{0}", m_iEncoderTTL);
            if (ScannerHandle != IntPtr.Zero)
                {
                EthernetScanner_GetConnectStatus(ScannerHandle, iConnectionStatus);
                if (iConnectionStatus[0] == iETHERNETSCANNER_TCPSCANNERDISCONNECTED)
                    labelConnectionStatus.Text = "Disconnected";
                else if (iConnectionStatus[0] == iETHERNETSCANNER_TCPSCANNERCONNECTED)
                    labelConnectionStatus.Text = "Connected";

                }
            else
                {
                labelConnectionStatus.Text = "Disconnected";
                }
          
            // A ScannerState value with bit 32 set shows "Too fast"; any other value shows "Ok".
            if ((m_iScannerState & 32) > 0)
                labelMeasurementRateState.Text = "Too fast";
            else
                labelMeasurementRateState.Text = "Ok";
            m_iScanner_Frequeny = 0;
            }

        /// <summary>
        /// Reads geometry and identity from each /device/general node and fills the three info text
        /// boxes. Numbers are parsed with the invariant culture, so '.' is the decimal separator
        /// whatever the system locale. Invalid XML makes LoadXml throw, and a missing child element
        /// makes InnerText throw on a null node.
        /// </summary>
        private void GetXMLParser(StringBuilder strXML)
            {
           
                // get info-values
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(strXML.ToString());
                System.Xml.XmlNodeList xmlnodeGeneral = doc.DocumentElement.SelectNodes("/device/general");

                foreach (System.Xml.XmlNode node2 in xmlnodeGeneral)
                    {

                    m_CScanView1_Z_Start = float.Parse(node2.SelectSingleNode("workingrange_z_start").InnerText, CultureInfo.InvariantCulture);
                    m_CScanView1_Z_Range = float.Parse(node2.SelectSingleNode("measuringrange_z").InnerText, CultureInfo.InvariantCulture);
                    m_CScanView1_X_Range_At_Start = float.Parse(node2.SelectSingleNode("fieldwidth_x_start").InnerText, CultureInfo.InvariantCulture);
                    m_CScanView1_X_Range_At_End = float.Parse(node2.SelectSingleNode("fieldwidth_x_end").InnerText, CultureInfo.InvariantCulture);
                    m_CScanView1_WidthX = float.Parse(node2.SelectSingleNode("pixel_x_max").InnerText, CultureInfo.InvariantCulture);
                    m_CScanView1_WidthZ = float.Parse(node2.SelectSingleNode("pixel_z_max").InnerText, CultureInfo.InvariantCulture);
                    strModelNumber = node2.SelectSingleNode("ordernumber").InnerText;
                    strProductVersion = node2.SelectSingleNode("productversion").InnerText;
                    strVendorName = node2.SelectSingleNode("producer").InnerText;
                    strDescription = node2.SelectSingleNode("description").InnerText;
                    strHardwareVersion = node2.SelectSingleNode("hardwareversion").InnerText;
                    strFirwareVersion = node2.SelectSingleNode("firmwareversion/general").InnerText;
                    strScannerMAC = node2.SelectSingleNode("mac").InnerText;
                    strSerialNummber = node2.SelectSingleNode("serialnumber").InnerText;
 
                    textBoxLinearizationTableSerialNumber1.Text = strModelNumber + " " + strSerialNummber + " " + strDescription + " " + strVendorName;
                    textBoxLinearizationTableSerialNumber2.Text = "ProductVersion: " + strProductVersion + " HW: " + strHardwareVersion + " FW: " + strFirwareVersion + " MAC: " + strScannerMAC;
                    textBoxLinearizationTableSerialNumber3.Text = "Range-Z-Start: " + m_CScanView1_Z_Start.ToString() + " mm Range-Z: " + m_CScanView1_Z_Range.ToString() + " mm X-Start: " + m_CScanView1_X_Range_At_Start.ToString() + " mm X-End: " + m_CScanView1_X_Range_At_End.ToString() + " mm Pixel-Max: X: " + m_CScanView1_WidthX.ToString() + " Z: " + m_CScanView1_WidthZ;
                }
            }

        /// <summary>
        /// Returns at once when a handle already exists. A non-numeric timeout makes Int32.Parse
        /// throw before any connect. When GetInfo fails, the handle stays set and no thread or
        /// timer starts, so Connect does nothing more until Disconnect clears it.
        /// </summary>
        private void buttonConnect_Click(object sender, System.EventArgs e)
            {
            if (ScannerHandle != IntPtr.Zero)
                return;
            textBoxLinearizationTableSerialNumber1.Text = "";
            textBoxLinearizationTableSerialNumber2.Text = "";
            textBoxLinearizationTableSerialNumber3.Text = "";
            
                strIPAddress = textBoxIPAddress.Text;
                // The port is fixed at 32001; only the IP address comes from the form.
                string strPort = "32001";
                Int32 iTimeOut = Int32.Parse(textBoxTimeOut.Text);
                ScannerHandle = EthernetScanner_Connect(strIPAddress, strPort, iTimeOut);
                DateTime dtStartTime = DateTime.Now;
                TimeSpan tsSpan = new TimeSpan();
                // Polls every 10 ms. After more than 1500 ms without the connected state, it
                // disconnects, stores the returned handle and reports an error.
                do
                    {
                    if (tsSpan.TotalMilliseconds > 1500)
                        {
                        ScannerHandle = EthernetScanner_Disconnect(ScannerHandle);
                        MessageBox.Show("Error: No Connection!!!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                        }
                    Thread.Sleep(10);             
                    EthernetScanner_GetConnectStatus(ScannerHandle, iConnectionStatus);
                    tsSpan = DateTime.Now - dtStartTime;
                    }
                while (iConnectionStatus[0] != iETHERNETSCANNER_TCPSCANNERCONNECTED);

                Int32 iError;
                // A positive return means the XML was delivered; parsing must finish before the
                // thread starts because drawing depends on the geometry values.
                iError = EthernetScanner_GetInfo(ScannerHandle, m_strScannerInfoXML, iETHERNETSCANNER_GETINFOSIZEMAX, "xml");
                if (iError > 0)
                    {
                    GetXMLParser(m_strScannerInfoXML);

                    m_bScannerThreadRunning = true;
                    ScannerThread = new Thread(new ThreadStart(ScannerThreadProc));
                    ScannerThread.Start();
                    GUI_Timer.Start();
                    }
                else
                    {
                    m_bScannerThreadRunning = false;
                    MessageBox.Show("Error: No Valid Info-Packet!!!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
            }

        /// <summary>
        /// Order matters: the thread is stopped first (flag, then Join) so it no longer uses the
        /// file or the handle. Then any open save file is closed, and only then is the connection
        /// released. Each step is skipped when there is nothing to undo, so repeated clicks are
        /// harmless.
        /// </summary>
        private void buttonDisconnect_Click(object sender, System.EventArgs e)
            {
            if (ScannerThread != null)
                {
                m_bScannerThreadRunning = false;
                ScannerThread.Join();
                ScannerThread = null;
                }
            if (m_bSaveOnce)
                {
                m_bSaveOnce = false;
                file.Close();
                }
            if (ScannerHandle != IntPtr.Zero)
                {

                ScannerHandle = EthernetScanner_Disconnect(ScannerHandle);
                }
            }

        /// <summary>
        /// Loops until m_bScannerThreadRunning is cleared. It reads a profile only while the link
        /// reports connected, and polls status values after every profile that has points.
        /// </summary>
        private void ScannerThreadProc()
            {
            Int32 iLenStatus = 128;
            StringBuilder strStatus = new StringBuilder(new String(' ', iLenStatus));
            DateTime dtStartTime = DateTime.Now;
            TimeSpan tsSpan = new TimeSpan();

            while (m_bScannerThreadRunning)
                {
                // When the link is not connected, the loop spins straight back to this check
                // without waiting.
                EthernetScanner_GetConnectStatus(ScannerHandle, iConnectionStatus);
                if (iConnectionStatus[0] == iETHERNETSCANNER_TCPSCANNERCONNECTED)
                    {
                    // get measurment data from scanner; blocking function with timeout
                    m_iScannerDataLen = EthernetScanner_GetXZIExtended(ScannerHandle, m_doX, m_doZ, m_iIntensity, m_iPeakWidth, iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX * iETHERNETSCANNER_SCANXMAX, m_iEncoder, m_bUSRIO, 100, null, 0, m_iPicCnt);
                    if (m_iScannerDataLen > 0)
                        {
                        // Counts a picture-counter gap unless the new count is 0 or the previous
                        // one was 65535. Example: 41 then 42 is fine, 41 then 44 adds one error.
                        // Because m_iPicCntTemp starts at 0, a first profile numbered 5 also
                        // counts as one error.
                        if ((m_iPicCnt[0] - m_iPicCntTemp[0] != 1) && (m_iPicCnt[0] != 0) && (m_iPicCntTemp[0] != 65535))
                            m_iPicCntErr++;
                        m_iPicCntTemp[0] = m_iPicCnt[0];

                        // Fields update only when ReadData returns 0. Otherwise the previous value
                        // stays on screen.
                        Int32 iReturn = EthernetScanner_ReadData(ScannerHandle, "EncoderHTL", strStatus, iLenStatus, -1);
                        if (iReturn == 0)
                            m_iEncoderHTL = (int)UInt32.Parse(strStatus.ToString());

                        iReturn = EthernetScanner_ReadData(ScannerHandle, "EncoderTTL", strStatus, iLenStatus, -1);
                        if (iReturn == 0)
                            m_iEncoderTTL = (int)UInt32.Parse(strStatus.ToString());

                        iReturn = EthernetScanner_ReadData(ScannerHandle, "CPUFiFo", strStatus, iLenStatus, -1);
                        if (iReturn == 0)
                            m_iCPUFiFo = Int32.Parse(strStatus.ToString());

                        iReturn = EthernetScanner_ReadData(ScannerHandle, "ScannerState", strStatus, iLenStatus, -1);
                        if (iReturn == 0)
                            m_iScannerState = Int32.Parse(strStatus.ToString());


                        // Unlike the reads above, this value is stored directly without a success
                        // check.
                        m_iDLLFiFo = EthernetScanner_GetDllFiFoState(ScannerHandle);

                        // Save profile(s) to local hard disk
                        if (m_bSaveOnce && (file != null))
                            {
                            // Counts whole profiles, not points. With a maximum of 1 the file
                            // closes after the first profile, and a maximum of 0 or less also
                            // closes after one profile because of the >= test.
                            m_iNumberProfilesToSaveCnt++;
                            for (int i = 0; i < m_iScannerDataLen; i++)
                                {
                                // One line per point: X, encoder, Z, intensity. For example, X
                                // 12.5, encoder 1234, Z 80.25 and intensity 7 give "0012.500
                                // 1234.000 0080.250 007".
                                file.Write(string.Format("{0:0000.000} {1:0000.000} {2:0000.000} {3:000}\r\n", m_doX[i], m_iEncoder[0], m_doZ[i], m_iIntensity[i]));
                                }
                            if (m_iNumberProfilesToSaveCnt >= m_iNumberProfilesToSaveMax)
                                {
                                m_bSaveOnce = false;
                                file.Close();
                                }

                            }

                        if (m_iScannerDataLen > 0)
                            {
                            m_iScanner_Frequeny++;
                            m_iProfile_Counter++;
                            if (checkBoxViewDisable.Checked == false)
                                {
                                // Redraws are throttled to at most one per 100 ms and posted with
                                // BeginInvoke, so ShowScanXZI runs on the UI thread that owns the
                                // picture box.
                                tsSpan = DateTime.Now - dtStartTime;
                                if (tsSpan.TotalMilliseconds > 100)
                                    {
                                    dtStartTime = DateTime.Now;
                                    BeginInvoke(new MethodInvoker(ShowScanXZI));
                                    }
                                }
                            }
                        }
                    }
                }
            }

        /// <summary>
        /// Stops the display timer and closes the settings form, then reuses the Disconnect handler
        /// so the thread, file and handle are torn down in the same order.
        /// </summary>
        private void FormDemo_FormClosed(object sender, FormClosedEventArgs e)
            {
            GUI_Timer.Stop();
            pScannerSettigs.Close();
            buttonDisconnect.PerformClick();
            }

        private void buttonExpert_Click(object sender, EventArgs e)
            {
            pScannerSettigs.Show();
            }

        /// <summary>
        /// Clears only the display counters; it has no effect on the scanner or the DLL.
        /// </summary>
        private void buttonResetStatistic_Click(object sender, EventArgs e)
            {
            m_iScanner_Frequeny = 0;
            m_iProfile_Counter = 0;
            m_iPicCntErr = 0;
            }

        /// <summary>
        /// Does nothing when there is no connection.
        /// </summary>
        private void buttonDllFiFoReset_Click(object sender, EventArgs e)
            {
             if (ScannerHandle != IntPtr.Zero)
                 EthernetScanner_ResetDllFiFo(ScannerHandle);

            }

        /// <summary>
        /// Arms saving for the scanner thread. The count is parsed before the file is created, so
        /// bad input throws without opening a file. ScanData.txt in the application folder is
        /// overwritten. The flag is set last, so the thread sees a writer once it sees the flag.
        /// </summary>
        private void buttonSaveOnce_Click(object sender, EventArgs e)
            {
            StringBuilder strCurrentPath = new StringBuilder();
            strCurrentPath.Append(strApplicationPath);
            strCurrentPath.Append("\\ScanData.txt");
            m_iNumberProfilesToSaveMax = Int32.Parse(textBoxNumberOfProfilesToSave.Text);
            file = new System.IO.StreamWriter(strCurrentPath.ToString());
            m_iNumberProfilesToSaveCnt = 0;
            m_bSaveOnce = true;
            }

        /// <summary>
        /// Reads any named value using the cache time from the form. It shows the text on a return
        /// of 0, and otherwise shows the numeric return code.
        /// </summary>
        private void buttonGetValue_Click(object sender, EventArgs e)
            {
            Int32 iBuffer = iETHERNETSCANNER_GETINFOSIZEMAX;
            StringBuilder strBuffer = new StringBuilder(new String(' ', iETHERNETSCANNER_GETINFOSIZEMAX));
            Int32 iError = EthernetScanner_ReadData(ScannerHandle, textBoxPropertyName.Text, strBuffer, iBuffer, Int32.Parse(textBoxCacheTime.Text));
            if (iError == 0)
                textBoxGetValue.Text = strBuffer.ToString();
            else
                textBoxGetValue.Text = String.Format("{0}", iError);
            }

        /// <summary>
        /// Stops acquisition, then reads profiles with timeout 0 until GetXZIExtended returns -1,
        /// emptying what is already buffered. It then resets the picture and base-time counters and
        /// restarts acquisition. Commands are ASCII, each ending in '\r'; two commands can be sent
        /// in one write, as in the reset step.
        /// </summary>
        public void StopResetStart()
            {
            String str = "SetAcquisitionStop\r";
            Byte[] buffer = System.Text.Encoding.ASCII.GetBytes(str);
            EthernetScanner_WriteData(ScannerHandle, buffer, buffer.Length);
            Int32 iRetValue;
            do{
              iRetValue = EthernetScanner_GetXZIExtended(ScannerHandle, m_doX, m_doZ, m_iIntensity, m_iPeakWidth, iETHERNETSCANNER_PEAKSPERCMOSSCANLINEMAX * iETHERNETSCANNER_SCANXMAX, m_iEncoder, m_bUSRIO, 0, null, 0, m_iPicCnt);
                }
            while (iRetValue != iETHERNETSCANNER_ERROR);
            str = "SetResetPictureCounter\rSetResetBaseTimeCounter\r";
            buffer = System.Text.Encoding.ASCII.GetBytes(str);
            EthernetScanner_WriteData(ScannerHandle, buffer, buffer.Length);
            str = "SetAcquisitionStart\r";
            buffer = System.Text.Encoding.ASCII.GetBytes(str);
            EthernetScanner_WriteData(ScannerHandle, buffer, buffer.Length);
            }
        }
}

using System;
using System.Text;
using System.Windows.Forms;

namespace EthernetScannnerDemo
{
    public partial class weCat3D_SDK_Expert : Form
    {
        private weCat3D_SDK m_pScanner;

        public weCat3D_SDK_Expert(weCat3D_SDK pScanner)
            {
            m_pScanner = pScanner;
            InitializeComponent();
            }

        private void buttonSendCommand_Click(object sender, EventArgs e)
            {
            // Sent on the main form's handle as ASCII text ending in '\r', like StopResetStart.
            Byte[] buffer = Encoding.ASCII.GetBytes(textBoxCommand.Text + "\r");
            weCat3D_SDK.EthernetScanner_WriteData(m_pScanner.ScannerHandle, buffer, buffer.Length);
            }

        private void buttonStopResetStart_Click(object sender, EventArgs e)
            {
            m_pScanner.StopResetStart();
            }

        private void weCat3D_SDK_Expert_FormClosing(object sender, FormClosingEventArgs e)
            {
            // The close box only hides the window, so the Settings button can show it again.
            if (e.CloseReason == CloseReason.UserClosing)
                {
                e.Cancel = true;
                Hide();
                }
            }
    }
}

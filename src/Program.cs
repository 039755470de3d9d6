/*
 * Runs the weCat3D_SDK window as the application's main form on a single-threaded-apartment
 * message loop.
 */
using System;
using System.Windows.Forms;

namespace EthernetScannnerDemo
{
    static class Program
        {
        [STAThread]
        static void Main()
            {
            Application.Run(new weCat3D_SDK());
            }
        }
}

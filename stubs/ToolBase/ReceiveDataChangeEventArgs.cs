// Stand-in for the host platform's SDK (BelnoTor.ToolBase): not the platform's own code.
using System;

namespace BelnoTor.ToolBase
{
    /// <summary>
    /// Text a serial port received, handed to its listeners (LightControl's dvSerialPort raises it
    /// with each reply).
    /// </summary>
    public class ReceiveDataChangeEventArgs : EventArgs
    {
        /// <param name="isHex">Whether the text is hex; the tree always passes false and reads it
        /// nowhere, so it is not kept.</param>
        /// <param name="receiveData">The received text.</param>
        public ReceiveDataChangeEventArgs(bool isHex, string receiveData)
        {
            ReceiveData = receiveData;
        }

        public string ReceiveData { get; private set; }
    }
}

/*
 * Wraps one link to a display controller, either a serial port or a TCP connection picked by
 * UUart, behind shared connect, send, close and status calls. EquipmentConnect must run before any
 * send, because each send quietly skips the write while the chosen link is not open, though it
 * still logs. Every send also appends the outgoing data to the given TextBox, as hex for byte
 * arrays and as plain text for strings. Incoming serial bytes are collected in a buffer until a
 * six-byte reply frame is recognised. That frame is copied into inquireRecData and inquireFlag is
 * raised for callers to poll.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace ScreenControl
{
    public class Equipment
    {
        private SerialPort serialPort;
        private TcpClient tcpClient;
        private string comNameStr;
        public NetworkStream clientStream;
        private bool uUart = true;
        private int comBps = 9600;
        private string netIpStr = "192.168.1.192";
        private int netPort = 23;
        private bool linkMatrix;
        private string matrixType;
        private int mapEquip;
        private TextBox textBox;

        public bool inquireFlag = false;
        /// <summary>
        /// Holds the latest complete reply frame; it is overwritten by each new frame.
        /// </summary>
        public byte[] inquireRecData = new byte[6];
        /// <summary>
        /// Collects serial bytes across DataReceived calls, because one reply can arrive in several
        /// pieces.
        /// </summary>
        private List<byte> buffer = new List<byte>(4096);
        /// <summary>
        /// Maps a nibble value 0 to 15 to its hex digit for the send log.
        /// </summary>
        private String[] strHex = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        public int MapEquip
        {
            get { return mapEquip; }
            set
            {
                // Values of 5 or more are ignored and the previous value stays.
                if (value < 5)
                {
                    mapEquip = value;
                }
            }
        }

        public bool LinkMatrix
        {
            get { return linkMatrix; }
            set { linkMatrix = value; }
        }

        public string MatrixType
        {
            get { return matrixType; }
            set
            {
                if (value != null)
                {
                    matrixType = value;
                }
            }
        }

        public bool UUart
        {
            get { return uUart; }
            set { uUart = value; }
        }

        public String ComNameStr
        {
            get { return comNameStr; }
            set
            {
                // An empty name is stored as null, which EquipmentConnect reads as no port chosen.
                if (value == "")
                {
                    comNameStr = null;
                    return;
                }
                comNameStr = value;
            }
        }

        public int ComBps
        {
            get { return comBps; }
            set { comBps = value; }
        }

        public String NetIpStr
        {
            get { return netIpStr; }
            set
            {
                // A value of six characters or fewer is ignored, so the previous address stays.
                if (value.Length > 6)
                {
                    netIpStr = value;
                }
            }
        }
        public int NetPort
        {
            get { return netPort; }
            set
            {
                // Zero or negative ports are ignored.
                if (value > 0)
                {
                    netPort = value;
                }
            }
        }

        /// <summary>
        /// The TextBox is written by every send method, so it must not be null.
        /// </summary>
        public Equipment(TextBox textB)
        {
            serialPort = new System.IO.Ports.SerialPort();
            tcpClient = new TcpClient();
            this.textBox = textB;
        }

        public void EquipmentConnect()
        {
            if (uUart)
            {
                try
                {
                    // Baud rate and name are set before Open, and only while the port is closed,
                    // so an open port keeps its settings.
                    if ((serialPort.IsOpen == false) && (ComNameStr != null))
                    {
                        serialPort.BaudRate = comBps;
                        serialPort.PortName = comNameStr;
                        serialPort.Open();
                        // Taken off first, so that reopening the port leaves one handler.
                        serialPort.DataReceived -= SerialPortRecData;
                        serialPort.DataReceived += SerialPortRecData;
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            // Mono's SerialPort never raises DataReceived: a worker thread does it.
                            new Thread(WatchSerialPort) { IsBackground = true }.Start();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // A non-null clientStream counts as connected, so calling this twice does not open
                // a second socket.
                if (clientStream == null)
                {
                    try
                    {
                        // Replaces the client made in the constructor with one that
                        // TcpClientWithTimeout connects, passing it 500 as the timeout argument.
                        tcpClient = new TcpClientWithTimeout(netIpStr, netPort, 500).Connect();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // The link stays down; the previous client may be closed already.
                        return;
                    }
                    // The stream is only taken when the connect reports success, so a failed
                    // client leaves clientStream null.
                    if (tcpClient.Connected == true)
                    {
                        clientStream = tcpClient.GetStream();
                    }
                }
            }
        }
        public void EquipmentSend(byte[] buf)
        {
            if (uUart)
            {
                if (serialPort.IsOpen == true)
                {
                    serialPort.Write(buf, 0, buf.Length);
                }
            }
            else
            {
                if (clientStream != null)
                {
                    clientStream.Write(buf, 0, buf.Length);
                }
            }
            //在文本框显示发送的数据
            textBox.Text += "\r\n";
            for (int i = 0; i < buf.Length; i++)
            {
                // Each byte prints as two digits, e.g. 0x3C = 60 gives 60/16 = 3 and 60%16 = 12,
                // so "3C ".
                textBox.Text += strHex[buf[i] / 16];
                textBox.Text += strHex[buf[i] % 16];
                textBox.Text += " ";
            }
            // Moves the caret to the end and scrolls, so the newest line stays in view.
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
        /// <summary>
        /// Writes and logs only the first Length bytes, so Length must not exceed buf.Length.
        /// </summary>
        public void EquipmentSend(byte[] buf, int Length)
        {
            if (uUart)
            {
                if (serialPort.IsOpen == true)
                {
                    serialPort.Write(buf, 0, Length);
                }
            }
            else
            {
                if (clientStream != null)
                {
                    clientStream.Write(buf, 0, Length);
                }
            }
            //在文本框显示发送的数据
            textBox.Text += "\r\n";
            for (int i = 0; i < Length; i++)
            {
                textBox.Text += strHex[buf[i] / 16];
                textBox.Text += strHex[buf[i] % 16];
                textBox.Text += " ";
            }
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
        public void EquipmentSend(String str)
        {
            if (uUart)
            {
                if (serialPort.IsOpen == true)
                {
                    // SerialPort.Write(string) encodes with the port's Encoding property, while
                    // the TCP branch below always uses ASCII.
                    serialPort.Write(str);
                }
            }
            else
            {
                if (clientStream != null)
                {
                    byte[] buf = System.Text.Encoding.ASCII.GetBytes(str);
                    clientStream.Write(buf, 0, buf.Length);
                }
            }
            //在文本框显示发送的数据
            textBox.Text += "\r\n";
            textBox.Text += str;
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
        /// <summary>
        /// Closes whichever links are open, whatever UUart says. Nulling clientStream lets
        /// EquipmentConnect open a fresh TCP link later.
        /// </summary>
        public void EquipmentClose()
        {
            if (serialPort.IsOpen == true)
            {
                serialPort.Close();
            }
            if (clientStream != null)
            {
                tcpClient.Close();
                clientStream.Close();
                clientStream = null;
            }
        }
        /// <summary>
        /// Connects to the M628 board over TCP at NetIpStr:NetPort, whatever UUart said.
        /// </summary>
        public void M628EquipmentConnect()
        {
            // UUart stays false afterwards, so the generic send and status calls also use TCP from
            // then on.
            uUart = false;
            EquipmentConnect();
        }
        /// <summary>
        /// The M628 board takes its text commands as UTF-8.
        /// </summary>
        public void M628EquipmentSend(String str)
        {
            // Writes only over TCP; the serial port is never used here.
            if (clientStream != null)
            {
                byte[] buf = Encoding.UTF8.GetBytes(str);
                clientStream.Write(buf, 0, buf.Length);
            }
            textBox.Text += "\r\n";
            textBox.Text += str;
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
        public void M628EquipmentClose()
        {
            EquipmentClose();
        }
        /// <summary>
        /// Reports only the link selected by UUart. For TCP it checks that clientStream is set, not
        /// that the socket is still alive.
        /// </summary>
        public bool GetEquipmentStat()
        {
            if (uUart == true)
            {
                if (serialPort.IsOpen == true)
                {
                    return true;
                }
            }
            else
            {
                if (clientStream != null)
                {
                    return true;
                }
            }
            return false;
        }

        private void WatchSerialPort()
        {
            try
            {
                // Polls every 20 ms and ends once the port is closed, so each open starts its own
                // watcher.
                while (serialPort.IsOpen)
                {
                    if (serialPort.BytesToRead > 0)
                    {
                        // Passes null event args, which SerialPortRecData does not read.
                        SerialPortRecData(serialPort, null);
                    }
                    Thread.Sleep(20);
                }
            }
            catch (InvalidOperationException)
            {
                // The port was closed between the check and the read.
            }
        }

        private void SerialPortRecData(object sender, SerialDataReceivedEventArgs e)
        {
            MainForm.MyDelay(100);
            // Sizes the read from the bytes waiting after MainForm.MyDelay(100) returns.
            int readBytes = serialPort.BytesToRead;
            byte[] datas = new byte[readBytes];
            try
            {
                readBytes = serialPort.Read(datas, 0, readBytes);
            }
            catch
            {
                // A failed read adds nothing to the buffer, but the frame checks below still run
                // on what is already held.
                readBytes = 0;
            }
            // Only the bytes actually read go into the frame.
            Array.Resize(ref datas, readBytes);
            buffer.AddRange(datas);
            if (buffer.Count > 0)
            {
                // Drops everything unless the buffer starts with 0xD6 and holds six bytes or
                // fewer. A chunk with a different first byte is discarded whole, and so is a run
                // of seven or more bytes.
                if ((buffer[0] != 0xD6) || (buffer.Count >= 7))
                {
                    buffer.Clear();
                }
            }
            // A frame counts only at exactly six bytes from 0xD6 to 0xAA. For example, chunks of 4
            // and then 2 bytes build one frame, but a 6-byte run ending in another value stays
            // buffered until the next byte pushes it to seven and it is cleared.
            if ((buffer.Count == 6) && (buffer[0] == 0xD6) && (buffer[5] == 0xaa))
            {
                buffer.CopyTo(inquireRecData, 0);
                // Only set here, never reset, so the caller must clear it after reading
                // inquireRecData.
                inquireFlag = true;
                buffer.Clear();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;

namespace ScreenControl
{
    public class Equipment
    {
        SerialPort serialPort;
        TcpClient tcpClient;

        bool uUart = true ;               // true 则为串口 否则为网络
        string comNameStr = null;         // 记录连接设备的端口号，如"com3"
        int comBps = 9600;                // 记录波特率
        string netIpStr = "192.168.1.192";     //记录IP地址
        int netPort = 23;                 // 记录端口号 
        
        NetworkStream clientStream = null;//网络设备连接

        bool linkMatrix = false;          // 是否链接的是矩阵
        string matrixType = null;         // 记录矩阵的类型 如“HDMI2x2”

        int mapEquip; //映射端口号  0 1 2 3 4分别表示8511 8512 8513 8514 8521 端口  若所有端都有设备 则设备类构造数组 

        public int MapEquip
        {
            get { return mapEquip; }
            set {
                // Values 0–4 are accepted and anything 5 or above is ignored; negative values
                // still pass this check.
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
            set { if (value != null) { matrixType = value; } }
        }

        TextBox textBox;

        //串口
        public bool UUart
        {
            get { return uUart; }
            set { uUart = value; }
        }
        public string ComNameStr
        {
            get { return comNameStr; }
            set { 
                // An empty name becomes null, so EquipmentConnect skips opening the serial port
                // until a real name is set.
                if(value == "")
                {
                    comNameStr = null;
                }
                else comNameStr = value;
            }
        }
        public int ComBps
        {
            get { return comBps; }
            set { comBps = value; }
        }
        //网络
        public string NetIpStr
        {
            get { return netIpStr; }
            set {
                // Strings of six characters or fewer are dropped and the previous address is kept;
                // a null value throws on Length.
                if (value.Length > 6 )
                {
                    netIpStr = value; 
                }
            }
        }
        public int NetPort
        {
            get { return netPort; }
            set { 
                if(value > 0)
                {
                    netPort = value;
                }
            }

        }
        

        //读取查询数据接收的标志位，与存储查询数据值
        public bool inquireFlag = false;
        public byte[] inquireRecData = new byte[6];

        /// <summary>
        /// Holds serial bytes between DataReceived events until a complete six-byte reply is built.
        /// </summary>
        List<byte> buffer = new List<byte>(4096);           

        string[] strHex = new string[16] { "0", "1", "2", "3", "4", "5", "6", "7", 
                                               "8", "9", "A", "B", "C", "D", "E", "F" };
        
        public Equipment(TextBox textB)
        {
            serialPort = new SerialPort();
            tcpClient = new TcpClient();
            textBox = textB;
        }

        /// <summary>
        /// 建立网络连接或者串口连接
        /// </summary>
        public void EquipmentConnect()
        {
            if (uUart)
            {
                try
                {
                    if (!serialPort.IsOpen && comNameStr != null)           //若串口未连接
                    {
                        serialPort.BaudRate = comBps;                       //设置串口波特率
                        serialPort.PortName = comNameStr;                   //设置串口名
                        serialPort.Open();                                  //打开串口连接
                        // The handler is attached after each successful Open; opening again after
                        // a close adds it again, so each event runs it more than once.
                        serialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPortRecData);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (clientStream == null)
                {
                     try                    //网络上传数据
                     {
                         // The connect is wrapped with a 500 ms timeout. If it throws, tcpClient
                         // keeps its previous object, and the Connected check below decides
                         // whether a stream is taken.
                         tcpClient = new TcpClientWithTimeout(netIpStr, netPort, 500).Connect(); 
                     }
                     catch (Exception)
                     {
                     }
                     if (tcpClient.Connected)
                     {
                         clientStream = tcpClient.GetStream();
                     }
                }
            }
        }
       /// <summary>
       /// 字节数据发送
       /// </summary>
       /// <param name="buf"></param>
        public void EquipmentSend(byte[] buf)
        {
            if (uUart)
            {
                if (serialPort.IsOpen)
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

            // Every send is echoed to the log box as hex, whether or not a port or stream was
            // open, so the log can show bytes that never left.
            textBox.Text += "\r\n";
            for (int i = 0; i < buf.Length; i++)
            {
                // Each byte becomes two hex digits from its high and low nibble, e.g. 0xD6 → "D6
                // ".
                textBox.Text += strHex[buf[i] / 16] + strHex[buf[i] & 0x0f] + " ";
            }

            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();  //滚动到指定的位置
        }

        /// <summary>
        /// 数据发送，指定Length长度
        /// </summary>
        /// <param name="buf">byte 型数据</param>
        /// <param name="Length">数据长度</param>
        public void EquipmentSend(byte[] buf, int Length)
        {
            if (uUart)
            {
                if (serialPort.IsOpen)
                {
                    // Length must not exceed buf.Length; only the first Length bytes are sent and
                    // logged.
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
             
            textBox.Text += "\r\n";
            for (int i = 0; i < Length; i++)
            {
                textBox.Text += strHex[buf[i] / 16] + strHex[buf[i] & 0x0f] + " ";
            }

            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// 字符串数据发送
        /// </summary>
        /// <param name="str">string</param>
        public void EquipmentSend(string str)
        {
            if (uUart)
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write(str);
                }
            }
            else
            {
                if (clientStream != null)
                {
                    // TCP sends the ASCII bytes of the string; characters outside ASCII become
                    // '?'.
                    byte[] b = Encoding.ASCII.GetBytes(str);       //字符串转换  网络需要发送byte 数据
                    clientStream.Write(b, 0, b.Length);
                }
            }

            textBox.Text += "\r\n";
            textBox.Text += str;

            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }

        /// <summary>
        /// 串口和网络断开连接
        /// </summary>
        public void EquipmentClose()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            if (clientStream != null)
            {
                // Runs only when a TCP stream exists; clearing clientStream lets EquipmentConnect
                // open a new connection and makes GetEquipmentStat report disconnected.
                tcpClient.Close();
                clientStream.Close();
                clientStream = null;
            }
        }

        public bool GetEquipmentStat()
        {
            if (uUart)
            {
                if (serialPort.IsOpen) return true;
                else return false; 
            }
            else
            { 
                if (clientStream == null)  return false;
                else return true;
            }
        }
        /// <summary>
        /// 缓存接收到的串口数据，需要清空则调用该函数后要处理具体的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerialPortRecData(object sender, SerialDataReceivedEventArgs e)
        {
            
            // Waits 100 ms so more of the reply arrives before BytesToRead is sampled, so one read
            // holds more of the frame.
            MainForm.MyDelay(100);
            Int32 rlen = serialPort.BytesToRead;
            byte[] buf1 = new byte[rlen];
            try
            {
                serialPort.Read(buf1, 0, rlen);
            }
            catch
            {
               
            }
            // If Read throws, buf1 stays zero-filled and those zero bytes are still appended.
            buffer.AddRange(buf1);
            
            //挑出头部
            if (buffer.Count > 0 )
            {
                // A buffer must start with 0xD6 and stay under seven bytes; anything else is
                // dropped whole, so a frame split across a bad byte is lost, not resynced.
                if (buffer[0] != 0xD6 || buffer.Count >= 7)
                {
                    buffer.Clear();
                }
            }

            //当查询数据的个数6个的时候 标志为
            if (buffer.Count == 6)
            {
                // A valid reply is exactly six bytes, starting 0xD6 and ending 0xAA. It is copied
                // for the reader, which watches inquireFlag and must clear it.
                if (buffer[0] == 0xD6 && buffer[5] == 0xAA)
                {
                    buffer.CopyTo(inquireRecData, 0);
                    inquireFlag = true;             //读取数据触发查询值设置标志位为true
                    buffer.Clear();
                }
            }
        }
    }
}

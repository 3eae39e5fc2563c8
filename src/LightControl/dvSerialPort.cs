/*
 * Wraps a SerialPort for a light controller. It keeps the port settings, saves them to an XML file
 * and loads them back, opens the port with them, sends bytes or text, and raises NewComDataInfo
 * with each chunk of text it receives. InitializeCom must set the file path before anything loads
 * or saves, and RS2OpenPort writes the current settings back to that file on every open. Received
 * data is read inside the SerialPort's DataReceived handler, either up to a carriage return or
 * whatever is buffered, depending on vEndType. Open failures are stored in RS2ErroMsg instead of
 * being thrown.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using BelnoTor.ToolBase;

namespace BelnoTor.LightControl
{
    public class dvSerialPort
    {
        private SerialPort vSerialPort = null;
        private string sFilePath;        // 文件保存路径
        public string Name = "";

        internal string RsPortName { get; set; }        //串口 
        internal int RsBaudRate { get; set; }           //波特率
        internal int RsDataBits { get; set; }            //数据位
        internal Parity RsParity { get; set; }           //校验位
        internal StopBits RsStopBits { get; set; }      //停止位       
        internal int ReceivedBytesThreshold    {get;set;}   // 可以指定每n个字节激发一次事件
        /// <summary>
        /// Holds the most recent chunk read by the receive handler; it is the text passed to
        /// NewComDataInfo.
        /// </summary>
        private string RS2ReceiveData { get; set; }                 //全局变量用于接收数据

        internal string RS2ErroMsg { get; private set; }            //异常信息
        public ReceiveEndType vEndType { get; set; }


        public dvSerialPort()          // 构造函数
        {
            Rs2VarIni();
        }

        /// <summary>
        /// 变量初始化
        /// </summary>
        private void Rs2VarIni()
        {
            // LoadParameters saves these values to the file when the file does not exist, so they
            // become the stored defaults.
            RsPortName = "COM1";
            RsBaudRate = 9600;
            RsDataBits = 8;
            RsParity = Parity.Even;
            RsStopBits = StopBits.Two;
            vEndType = ReceiveEndType.定长;
            ReceivedBytesThreshold = 1;   // 可以指定每n个字节激发一次事件
        }

        /// <summary>
        /// //可以指定每n个字节激发一次事件
        /// </summary>
        /// <param name="iValue"></param>
        internal void SetReceivedBytesThreshold(int iValue)
        {
            ReceivedBytesThreshold = iValue;
        }
       
        //关闭串口
        public void RS2ClosePort()
        {
            if (vSerialPort != null)
            {
                // The handler is detached before disposal so this instance gets no more events
                // from the released port. Setting the field to null makes PortIsOpen report false
                // and lets RS2OpenPort build a fresh port.
                vSerialPort.DataReceived -= OnSerialDataReceivedEvent;
                vSerialPort.Dispose();       // 关闭
                vSerialPort = null;
            }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        public void RS2OpenPort()
        {
            //如果串口实例不为空且串口已打开，则返回
            if (vSerialPort != null && vSerialPort.IsOpen)
            {
                // A port that is already open is kept, so a second call does nothing. A port that
                // exists but is closed is replaced by the new instance below.
                return;
            }

            try
            {
                vSerialPort = new SerialPort();
                vSerialPort.PortName = RsPortName;               // 串口号
                vSerialPort.BaudRate = RsBaudRate;               // 波特率
                vSerialPort.DataBits = RsDataBits;               // 数据位
                vSerialPort.StopBits = RsStopBits;               // 停止位
                vSerialPort.Parity = RsParity;                 // 校验位
                vSerialPort.ReadTimeout = 1000;
                vSerialPort.Encoding = System.Text.Encoding.GetEncoding(28591);   // 每个字节对应一个字符
                // 设置串口端口的RST线路在数据传输过程中被启用（用于485）
                vSerialPort.RtsEnable = true;

                // A failed save is swallowed inside SaveParameters, so it never stops the port
                // from opening.
                SaveParameters();

                // 绑定串口事件
                vSerialPort.DataReceived += OnSerialDataReceivedEvent;

                // If Open throws, for example because the port is missing or in use, the unopened
                // instance stays in vSerialPort and PortIsOpen stays false.
                vSerialPort.Open();
                // The message is cleared only on success, so after opening a caller can test
                // RS2ErroMsg for an empty string.
                RS2ErroMsg = "";
            }
            catch (Exception ex)
            {
                RS2ErroMsg = ex.Message;
            }
        }

        public bool PortIsOpen
        {
            get { return vSerialPort != null && vSerialPort.IsOpen; }
        }
        /// <summary>
        /// 串口接收中断事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnSerialDataReceivedEvent(object source, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = source as SerialPort;
            // A 20 ms pause lets more bytes of a frame arrive first, so a message is more likely
            // to be delivered as one chunk than split across events.
            Thread.Sleep(20);

            try
            {
                if (vEndType == ReceiveEndType.依据回车符)
                {
                    // ReadTo waits until "\r" arrives or the 1000 ms ReadTimeout runs out. The
                    // "\r" is consumed but left out of the result. On timeout the catch below
                    // discards the partial frame.
                    RS2ReceiveData = sp.ReadTo("\r");
                }
                else
                {
                    RS2ReceiveData = sp.ReadExisting();

                }

                // The event is raised on the serial port's thread, with a null sender rather than
                // this instance, so handlers that touch form controls must marshal to the UI
                // thread.
                if (NewComDataInfo != null) NewComDataInfo(null, new ReceiveDataChangeEventArgs(false, RS2ReceiveData));
                // Any bytes that arrive between the read and this discard are dropped.
                sp.DiscardInBuffer();

            }
            catch (Exception)
            {
                // IsOpen is checked because the port may have been closed while this handler was
                // running.
                if (sp.IsOpen) sp.DiscardInBuffer();
            }
        }

        /// <summary>
        /// 串口事件处理
        /// </summary>
        public event EventHandler<ReceiveDataChangeEventArgs> NewComDataInfo;

        /// <summary>
        /// 新建串口类，打开串口，设置事件处理函数
        /// </summary>
        public void InitializeCom(string InPath)
        {
            // The path must be set first, because both LoadParameters and SaveParameters use it.
            sFilePath = InPath;
            LoadParameters();

            vSerialPort = new SerialPort();

            RS2OpenPort();

        }

        /// <summary>
        /// 释放
        /// </summary>
        public void ReleaseCom()
        {
            RS2ClosePort();
        }

        /// <summary>
        /// 显示COM参数选择窗口
        /// </summary>
        public void ShowComParameterDlg(string text)
        {
            Name = text;  
            // The dialog gets this instance and runs modally. The using block disposes it once it
            // closes.
            using (ucSerialPort ucsp = new ucSerialPort(this))
            {
                ucsp.ShowDialog();
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public void SendData(byte[] mbyte)
        {
            try
            {
                if (vSerialPort.IsOpen)
                {
                    // Locking on the port keeps concurrent SendData calls from interleaving their
                    // bytes. DiscardOutBuffer first drops any bytes from an earlier send that have
                    // not gone out yet.
                    lock (vSerialPort)
                    {
                        vSerialPort.DiscardOutBuffer();                   // 清空输出缓冲区
                        vSerialPort.Write(mbyte, 0, mbyte.Length);
                    }
                }
            }
            catch (Exception)
            {
                // A failed write is silent, and callers get no indication of it.
                return;
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        public void SendData(string mstr)
        {
            // Strings are encoded with Encoding.Default, not the port's receive encoding, so the
            // bytes sent for a text can differ from how the same text would read back from the
            // port.
            byte[] mbyte = System.Text.Encoding.Default.GetBytes(mstr);
            SendData(mbyte);
        }

        /// <summary>
        /// 保存串口参数
        /// </summary>
        public void SaveParameters()
        {
            try
            {
                // The file is overwritten each time. LoadParameters relies on this layout:
                // vEndType first, then ReceivedBytesThreshold, then a Port element holding the
                // five line settings.
                using (XmlWriter vXmlWr = XmlWriter.Create(sFilePath))
                {

                    //Start element.
                    vXmlWr.WriteStartElement("SerialPorts");
                    // Enums are stored as their integer values, for example Parity.Even as "2" and
                    // StopBits.Two as "2".
                    vXmlWr.WriteElementString("vEndType", Convert.ToString(Convert.ToInt32(vEndType)));
                    vXmlWr.WriteElementString("ReceivedBytesThreshold", Convert.ToString(ReceivedBytesThreshold));

                    vXmlWr.WriteStartElement("Port");
                    vXmlWr.WriteElementString("PortName", RsPortName);
                    vXmlWr.WriteElementString("BaudRate", Convert.ToString(RsBaudRate));
                    vXmlWr.WriteElementString("Parity", Convert.ToString(Convert.ToInt32(RsParity)));
                    vXmlWr.WriteElementString("DataBits", Convert.ToString(RsDataBits));
                    vXmlWr.WriteElementString("StopBits", Convert.ToString(Convert.ToInt32(RsStopBits)));
                    vXmlWr.WriteEndElement();

                    vXmlWr.WriteEndElement();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 加载串口参数
        /// </summary>
        public void LoadParameters()
        {
            //若文件不存在重新创建
            if (!System.IO.File.Exists(sFilePath))
            {
                // When the file is missing, the current values are written out and nothing is
                // read.
                SaveParameters();
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            using (XmlReader reader = XmlReader.Create(sFilePath, settings))
            {
                xmlDoc.Load(reader);
            }

            XPathNavigator root = xmlDoc.CreateNavigator();

            if (root.CanEdit)
            {
                // The union returns nodes in document order, which matches the order
                // SaveParameters writes them. The name checks skip an assignment when an element
                // is in an unexpected position.
                XPathNodeIterator iter = root.Select("/SerialPorts/vEndType | /SerialPorts/ReceivedBytesThreshold");
                iter.MoveNext();
                if (iter.Current.Name == "vEndType")
                {
                    vEndType = (ReceiveEndType)Convert.ToInt32(iter.Current.Value);
                }
                iter.MoveNext();
                if (iter.Current.Name == "ReceivedBytesThreshold")
                {
                    ReceivedBytesThreshold = Convert.ToInt32(iter.Current.Value);
                }

                iter = root.Select("/SerialPorts/Port");
                iter.MoveNext();
                // Steps into Port's first child element and walks its siblings, so the five
                // settings may appear in any order and unknown names are ignored. Text that
                // Convert.ToInt32 cannot parse throws out of LoadParameters and up through
                // InitializeCom.
                if (iter.Current.MoveToChild(XPathNodeType.Element))
                {
                    do
                    {
                        switch (iter.Current.Name)
                        {
                            case "PortName":
                                RsPortName = iter.Current.Value;
                                break;
                            case "BaudRate":
                                RsBaudRate = Convert.ToInt32(iter.Current.Value);
                                break;
                            case "Parity":
                                // The stored integer is cast back to the enum, so "2" becomes
                                // Parity.Even.
                                RsParity = (Parity)Convert.ToInt32(iter.Current.Value);
                                break;
                            case "StopBits":
                                RsStopBits = (StopBits)Convert.ToInt32(iter.Current.Value);
                                break;
                            case "DataBits":
                                RsDataBits = Convert.ToInt32(iter.Current.Value);
                                break;
                            default:
                                break;
                        }
                    } while (iter.Current.MoveToNext());
                }
            }
        }    
    }
}

/*
 * Drives a four-channel light controller over a serial port by building byte frames and keeping
 * per-channel brightness and pulse time in arrays that are saved to and loaded from an XML file.
 * Each setter stores its value and puts an opcode, a channel number and data into a list.
 * SendCommand then puts a header in front, adds an XOR checksum at the end and writes the bytes to
 * the port. ReadAllParam marks the pending request so the receive handler can unpack a 14-byte
 * reply into the same arrays. InitParam and InitLightParam are called from the base constructor,
 * before this class's constructor body runs, so the defaults and the first commands sent come from
 * field initializers, not from that body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using BelnoTor.ToolBase;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// 恒光源的配置文件
    /// </summary>
    public class HegLightControl : LightControlBase
    {
        /// <summary>
        /// Opcodes, header bytes and mode values for the frame. Several names share one value
        /// (0x11, 0x13, 0x22, 0x00 and 0xff), so casting a received byte back to this type does not
        /// tell which meaning was sent.
        /// </summary>
        protected enum hegCommandEnum
        { 
            标识符1 = 0x48,//H
            标识符2 = 0x47,//G
            设备ID = 0x02,
            设置ID = 0x11,
            发亮时间 = 0x1A,
            亮度百分比 =0x22,
            频率 =0x11,
            触发模式 = 0x13,

            读取参数 = 0x31,
            回复指定1通道参数=0x01,
            回复全部4通道参数=0x00,
            设备回复正确=0x00,
            设备回复错误=0xff,

            所有通道 = 0x00,

            读取设备ID=0x10,

            读取通道亮度值=0x22,
            设置通道亮度值=0x23,
            读取通道发光时间=0x24,
            设置通道发光时间=0x25,
            读取触发模式=0x12,
            设置触发模式=0x13,
            读取触发边沿=0x14,
            设置触发边沿=0x15,

            内触发模式 =0x00,
            外触发模式 =0xff,

            上升沿模式=0x00,
            下降沿模式=0xff,
        }
        /// <summary>
        /// 指令
        /// </summary>
        protected hegCommandEnum currentCommandEnum;

        /// <summary>
        /// Holds the last pulse time split by Int16ToByte, high byte at index 0; every
        /// AddPluseTimeCommand call replaces it.
        /// </summary>
        protected byte[] dataHighLow = new byte[2];
        /// <summary>
        /// Sent as the byte before the one-byte value in brightness and trigger-mode frames, so
        /// those values fill a two-byte data field with this as the high byte.
        /// </summary>
        protected byte dataHigh;
        
        protected byte iAllLight ;
        /// <summary>
        /// Used as the default brightness for every channel in InitParam and as the brightness
        /// SetSoftTrigger sends. InitParam sees the initializer value 2, because it runs before the
        /// constructor body.
        /// </summary>
        public byte iAllLightMaxValue=2;
        protected byte iOnlyLight=1;

        protected const string sSplit = ",";

        /// <summary>
        /// Per-channel pulse time, sized to iChannelCount in InitParam. A read-all reply fills it
        /// with one byte per channel, so values that come from the device range from 0 to 255.
        /// </summary>
        public int[] iPluseTime;
        public bool[] bHighEnabled;
        public static int ibeilv=10;
        /// <summary>
        /// 初始化帮助类
        /// </summary>
        /// <param name="serialPath"></param>
        public HegLightControl(string serialPath,string lightpath) : base(serialPath,lightpath) 
        {
            // These assignments run after the base constructor has already called InitParam and
            // InitLightParam, so they change neither the defaults nor the commands sent during
            // construction.
            iAllLightMaxValue=2;
            iAllLight = 1;
            
        }

        /// <summary>
        /// 初始化参数信息
        /// </summary>
        protected override void InitParam()
        {
            // The base call allocates iLightNum and bHardTrigger, and sets brightness to 255,
            // before the loop below overwrites those entries.
            base.InitParam();
            //有iChannelCount通道 就有iChannelCount个常量
            int iMaxChannelValue = iChannelCount;

            //每一个通道亮的时间信息设置
            iPluseTime = new int[iMaxChannelValue];
            bHighEnabled = new bool[iMaxChannelValue];
            for (int i = 0; i < iMaxChannelValue; i++)
            {
                // Example: AddPluseTimeCommand sends 990 as the bytes 0x03, 0xDE.
                iPluseTime[i] = 990;
                //默认是外触发
                iLightNum[i] = iAllLightMaxValue;
                bHardTrigger[i] = true;
            }
        }
        #region 重载方法
        /// <summary>
        /// 串口接收到数据的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void serialPort_NewComDataInfo(object sender, ReceiveDataChangeEventArgs e)
        {
            // ISO-8859-1, the port's encoding, turns the received text back into the bytes the
            // device sent, one per character.
            Byte[] receivedData = Encoding.GetEncoding(28591).GetBytes(e.ReceiveData);
            int dataCount = receivedData.Length;
            // Replies are parsed only while a read-all request is marked. currentCommandEnum is
            // not cleared here, so later replies of the same length are parsed the same way.
            if (currentCommandEnum == hegCommandEnum.读取参数)
            {
                // A reply that is not exactly 14 bytes is ignored, because each receive event
                // checks only its own length.
                if (dataCount == 14)
                {

                    // Channel data starts at byte 5 and takes two bytes per channel: for channel
                    // i, byte 5+2i is the pulse time and byte 6+2i the brightness. Four channels
                    // therefore use bytes 5 to 12.
                    int iBeginIndex = 5;
                    for (int i = 0; i < sChannelEnum.Length; i++)
                    {
                        iPluseTime[i] = receivedData[iBeginIndex + i * 2];
                        //还是有每个通道的LightNum
                        iLightNum[i] = receivedData[iBeginIndex + i * 2 + 1];
                    }
                }
            }
        }
        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="lightNum"></param>
        public override void SetLightNum(byte channelID, byte lightNum)
        {
            List<byte> data = new List<byte>();
            // The value is stored before the frame is sent, so the array changes whatever the port
            // does. channelID must be below iChannelCount, or the index throws.
            iLightNum[channelID] = lightNum;

            // Wire channel numbers start at 1, with 0 addressing all channels. Example: channelID
            // 0 and lightNum 100 give the payload 0x23, 0x01, dataHigh, 100, which SendCommand
            // wraps as 0x48, 0x47, 6, 0x02, payload, XOR byte.
            AddLightNumCommand(Convert.ToByte(channelID + 1), iLightNum[channelID], ref data);
            SendCommand(data);
        }
        public override void ReadLightNum(byte channel)
        { 
        
        }
        /// <summary>
        /// 读取全部信息
        /// </summary>
        public override void ReadAllParam()
        {
            List<byte> data = new List<byte>();
            // Set before sending so the handler already expects the 14-byte reply when it arrives.
            currentCommandEnum = hegCommandEnum.读取参数;
            AddReadAllParamCommand(ref data);
            SendCommand(data);
        }
        /// <summary>
        /// 关闭所有通道光源
        /// </summary>
        public override void CloseAllChannel()
        {
            // Wire channel 0 addresses every channel (SetAllLightMode would add 1 to it).
            List<byte> cmdData = new List<byte>();
            AddSetTriggerModeCommand((byte)hegCommandEnum.所有通道, false, ref cmdData);
            SendCommand(cmdData);
        }
        /// <summary>
        /// 初始化光源 根据参数配置 
        /// 
        /// </summary>
        /// <param name="path"></param>
        public override void InitLightParam(string path)
        {
            sFilePath = path;
            LoadDataParam(sFilePath);
            // Every channel gets its brightness and then its pulse time, with a fixed 5 ms pause
            // after each frame rather than delaytime. bChannelStatus is not consulted, and a
            // failed load still sends whatever the arrays hold.
            for (byte i = 0; i < sChannelEnum.Length; i++)
            {
                SetLightNum(i, iLightNum[i]);
                System.Threading.Thread.Sleep(5);
                SetPluseTime(i, iPluseTime[i]);
                System.Threading.Thread.Sleep(5);
            }
        }
        /// <summary>
        /// 打开通道
        /// </summary>
        /// <param name="channelID"></param>
        public override void OpenChannel(byte channelID)
        {
            // Sends the trigger-mode frame with mode byte 0x00 to wire channel channelID+1.
            SetAllLightMode(channelID, true);
        }
        /// <summary>
        /// 关闭通道
        /// </summary>
        /// <param name="channelID"></param>
        public override void CloseChannel(byte channelID)
        {
            // Sends the same frame as SetHardTrigger, with mode byte 0xff, but leaves bHardTrigger
            // unchanged.
            SetAllLightMode(channelID, false);
        }
        /// <summary>
        /// 硬触发   注意需要关掉执行一次
        /// </summary>
        /// <param name="channelID"></param>
        public override void SetHardTrigger(byte channelID)
        {
            // The trigger-mode command below goes only to channelID.
            bHardTrigger[channelID] = true;
            // Sends exactly what CloseChannel sends; the only extra effect is recording hard
            // trigger in bHardTrigger.
            SetAllLightMode(channelID, false);
        }
        /// <summary>
        /// 软触发   注意需要打开执行一次
        /// </summary>
        /// <param name="channelID"></param>
        public override void SetSoftTrigger(byte channelID)
        {
            bHardTrigger[channelID] = false;

            //切换成软触发模式
            SetLightNum(channelID, iAllLightMaxValue);
            // The pause separates the brightness frame from the mode frame that follows, which is
            // the same frame OpenChannel sends.
            System.Threading.Thread.Sleep(50);
            SetAllLightMode(channelID, true);
        }
        /// <summary>
        /// 加载XML 文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool LoadDataParam(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    XmlDocument xml = new XmlDocument();
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ValidationType = ValidationType.Schema;
                    using (XmlReader reader = XmlReader.Create(path, settings))
                    {
                        xml.Load(reader);
                    }
                    
                    XPathNavigator xpNav = xml.CreateNavigator();
                    if (xpNav.CanEdit)
                    {
                        for (int i = 0; i < sChannelEnum.Length; i++)
                        {
                            // Reads the wdLight section that this class's SaveDataParam writes,
                            // not the base class's LightControl section, so files written by the
                            // two classes cannot be swapped.
                            XPathNodeIterator xpIt = xpNav.Select("/Data/wdLight/Configration" + i.ToString());
                            xpIt.MoveNext();

                            if (xpIt.Current.MoveToChild(XPathNodeType.Element))
                            {
                                do
                                {
                                    // Child elements other than iLightNum and iPluseTime are
                                    // skipped.
                                    switch (xpIt.Current.Name)
                                    {
                                        case "iLightNum":
                                            {
                                                // Convert.ToByte throws for text outside 0 to 255.
                                                // The catch then returns false, with channels before
                                                // this one already updated.
                                                iLightNum[i] = Convert.ToByte(xpIt.Current.Value);
                                                break;
                                            }
                                        case "iPluseTime":
                                            {
                                                iPluseTime[i] = Convert.ToInt32(xpIt.Current.Value);
                                                break;
                                            }
                                    }

                                } while (xpIt.Current.MoveToNext());
                            }
                        }
                    }
                }
                else
                {
                    // A missing file is created from the current arrays, which at construction
                    // hold the InitParam defaults, and the method still returns true.
                    SaveDataParam(path);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 保存DATA数据
        /// </summary>
        /// <param name="path"></param>
        public override void SaveDataParam(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            // The element names written here must match the cases LoadDataParam switches on, or
            // saved values will not be read back.
            XmlWriter writer = XmlWriter.Create(path, settings);

            writer.WriteStartDocument();
            writer.WriteStartElement("Data");
            {
                writer.WriteStartElement("wdLight");
                {
                    for (int i = 0; i < sChannelEnum.Length; i++)
                    {
                        // Example: channel 2 with brightness 100 and pulse 990 is written as
                        // Configration2 holding iLightNum 100 and iPluseTime 990.
                        writer.WriteStartElement("Configration" + i.ToString());

                        writer.WriteElementString("iLightNum", Convert.ToString(iLightNum[i]));
                        writer.WriteElementString("iPluseTime", Convert.ToString(iPluseTime[i]));

                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
        }
        /// <summary>
        /// 发送数据  
        /// </summary>
        /// <param name="data"></param>
        public override void SendData(List<byte> data)
        {
            serialPort.SendData(data.ToArray());
        }
        #endregion

        #region 控制指令相关函数
        /// <summary>
        /// 发送数据指令
        /// </summary>
        /// <param name="data"></param>
        protected void SendCommand(List<byte> data)
        {
            // The header goes on first so that the checksum added next also covers the header
            // bytes.
            AddCommandHeader(ref data);
            AddRecCommand(ref data);
            SendData(data);
        }
        /// <summary>
        /// 读取发送的数据  方便调试
        /// </summary>
        /// <param name="data"></param>
        protected string GetSendData(List<byte> data)
        {
            string strValue = "";
            byte[] buffer = new byte[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                buffer[i] = data[i];
                strValue += data[i].ToString() + sSplit;
            }
            // Example: the bytes 72, 71, 6 give "72,71,6". Remove drops the trailing separator, so
            // the list must not be empty.
            strValue = strValue.Remove(strValue.Length - 1);
            return strValue;
        }
        /// <summary>
        /// 添加指令头
        /// </summary>
        /// <param name="data"></param>
        protected void AddCommandHeader(ref List<byte> data)
        {
            // The length byte is the payload count plus 2, computed before any header byte is
            // inserted; a four-byte payload gives 6.
            byte lens = (byte)(data.Count + 2);

            // Each Insert goes to index 0, so they run in reverse and the frame begins 0x48, 0x47,
            // length, 0x02.
            data.Insert(0, (byte)hegCommandEnum.设备ID);
            data.Insert(0, lens);
            data.Insert(0, (byte)hegCommandEnum.标识符2);
            data.Insert(0, (byte)hegCommandEnum.标识符1);
        }

        /// <summary>
        /// 添加校验指令
        /// </summary>
        /// <param name="data"></param>
        protected void AddRecCommand(ref List<byte> data)
        {
            //求异或值
            byte returnValue = data[0];
            // XORs every byte so far, starting from the first header byte; the result is appended
            // as the last byte of the frame.
            for (int i = 1; i < data.Count; i++)
            {
                returnValue = (byte)(returnValue^data[i]);
            }
            data.Add(returnValue);
        }
        #endregion

        /// <summary>
        /// 之前是低八位在前，现在高八位在前
        /// </summary>
        /// <param name="mInt"></param>
        /// <returns></returns>
        public static byte[] Int16ToByte(int mInt)
        {
            // Example: 990 is 0x03DE, which gives { 0x03, 0xDE }. Only the low 16 bits of mInt are
            // kept.
            return new byte[] { (byte)((mInt >> 8) & 0xFF), (byte)(mInt & 0xFF) };
        }

        #region 具体的控制方法

        /// <summary>
        /// 完全控制指定某一个通道开关信息  发光模式时，可能没有什么用
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="allLightMode"></param>
        public void SetAllLightMode(byte channelID, bool allLightMode)
        {
            List<byte> cmdData = new List<byte>();

            //channelID+1 是因为 一般情况 0 通道 全部通道   
            AddSetTriggerModeCommand(Convert.ToByte(channelID + 1), allLightMode, ref cmdData);
            SendCommand(cmdData);
        }

        /// <summary>
        /// 添加某个通道的亮度数据
        /// </summary>
        /// <param name="channelID">通道号</param>
        /// <param name="lightNum">亮度值</param>
        /// <param name="data"></param>
        protected void AddLightNumCommand(byte channelID, byte lightNum, ref List<byte> data)
        {
            // Payload order is opcode 0x23, wire channel, dataHigh, brightness.
            data.Add((byte)hegCommandEnum.设置通道亮度值);
            data.Add(channelID);
            data.Add(dataHigh);
            data.Add(lightNum);
        }

        /// <summary>
        /// 添加某个通道的脉冲信息
        /// </summary>
        /// <param name="channelID">通道号</param>
        /// <param name="pluseTime">时间值</param>
        /// <param name="data"></param>
        protected void AddPluseTimeCommand(byte channelID, int pluseTime, ref List<byte> data)
        {
            data.Add((byte)hegCommandEnum.设置通道发光时间);
            data.Add(channelID);
            // Convert.ToInt16 throws OverflowException for pulse times above 32767 or below
            // -32768, after the opcode and channel are already in the list.
            dataHighLow = Int16ToByte(Convert.ToInt16(pluseTime));
            data.Add(dataHighLow[0]);
            data.Add(dataHighLow[1]);
        }

        public void SetPluseTime(byte channelID,int pluseTime)
        {
            List<byte> data = new List<byte>();
            // Stored before sending, as in SetLightNum; the wire channel is channelID+1.
            iPluseTime[channelID] = pluseTime;

            AddPluseTimeCommand(Convert.ToByte(channelID + 1), iPluseTime[channelID], ref data);
            SendCommand(data);
        }

        /// <summary>
        /// 读取所有通道信息
        /// </summary>
        /// <param name="data"></param>
        protected void AddReadAllParamCommand(ref List<byte> data)
        {
            // The payload 0x31, 0x00 asks for all channels; SendCommand turns it into 0x48, 0x47,
            // 4, 0x02, 0x31, 0x00, XOR byte.
            data.Add((byte)hegCommandEnum.读取参数);
            data.Add((byte)hegCommandEnum.回复全部4通道参数);
        }


        /// <summary>
        /// 添加设置触发模式的指令
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="triggerMode"></param>
        /// <param name="data"></param>
        protected virtual void AddSetTriggerModeCommand(byte channelID, bool triggerMode, ref List<byte> data)
        {
            data.Add((byte)hegCommandEnum.设置触发模式);
            data.Add(channelID);
            
            data.Add(dataHigh);

            // true writes 0x00, the value also named 内触发模式, and false writes 0xff, 外触发模式.
            // OpenChannel and SetSoftTrigger pass true; CloseChannel, SetHardTrigger and
            // CloseAllChannel pass false.
            data.Add(triggerMode?(byte)hegCommandEnum.所有通道:(byte)hegCommandEnum.外触发模式);
        }
        #endregion
    }
}

/*
 * Drives a serial-port light controller. Each setter builds a short command payload, and
 * SendCommand adds a four-byte header and a one-byte additive checksum before the port sends it.
 * Per-channel brightness and pulse time are mirrored in iLightNum and iPluseTime: InitParam sizes
 * them, LoadDataParam and SaveDataParam move them to and from an XML file, and InitLightParam
 * pushes them to the device. ReadAllParam marks currentCommandEnum so that
 * serialPort_NewComDataInfo parses the 14-byte reply back into those arrays. Trigger switching
 * changes the controller's mode byte between strobe and continuous light.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using BelnoTor.ToolBase;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// 光源控制器
    /// </summary>
    public class WdpLightControl2 : LightControlBase
    {
        /// <summary>
        /// Scale between the pulse time callers pass and the byte sent. SetPluseTime divides by it,
        /// and InitLightParam multiplies stored values by it before calling SetPluseTime, so a
        /// stored 99 goes out as 990 / 10 = 99.
        /// </summary>
        public static int ibeilv = 10;
        /// <summary>
        /// 控制协议枚举
        /// </summary>
        protected enum wdp2CommandEnum : int
        {
            /// <summary>
            /// Protocol byte values; AddCommandHeader and the Add*Command methods write these
            /// members.
            /// </summary>
            标示符 = 0x40,
            设备号 = 0x02,
            设备ID = 0x00,
            设置ID = 0x09,
            发亮时间 = 0x1A,
            亮度百分比 = 0x22,
            频率 = 0x11,
            频闪常亮切换 = 0x23,
            读取参数 = 0x31,

            回复指定1通道参数 = 0x5a,
            回复全部4通道参数 = 0x60,
            设备回复正确 = 0x00,
            设备回复错误 = 0x01,
            所有通道 = 0xff,
        };
        /// <summary>
        /// Set only by ReadAllParam and not reset here, so it decides whether any later 14-byte
        /// reply is parsed as a parameter dump.
        /// </summary>
        protected wdp2CommandEnum currentCommandEnum;
        protected const string sSplit = ",";
        /// <summary>
        /// Brightness that InitParam and SetSoftTrigger write to every channel.
        /// </summary>
        public byte iAllLightMaxValue = 1;
        /// <summary>
        /// Mode bytes for the 0x23 switch command: AddSetTriggerModeCommand sends iAllLight for
        /// continuous light and iOnlyLight for strobe.
        /// </summary>
        protected byte iAllLight = 2;// 全亮
        protected byte iOnlyLight = 0;//频闪
        /// <summary>
        /// Stored pulse time per channel, already divided by ibeilv; the index is the channel
        /// number.
        /// </summary>
        public byte[] iPluseTime;//发光时间
        public bool[] bHighEnabled;//输入高触发
        #region 构造函数
        public WdpLightControl2(string serialPath, string lightpath)
            : base(serialPath, lightpath)
        {
        }
        #endregion
        #region 接口的派生实现函数
        /// <summary>
        /// 初始化协议中参数
        /// </summary>
        protected override void InitParam()
        {
            // base.InitParam runs first because the loop writes iLightNum and bHardTrigger from
            // the base class, which must have at least iChannelCount entries.
            base.InitParam();
            int Num = iChannelCount;
            this.iPluseTime = new Byte[Num];
            this.bHighEnabled = new Boolean[Num];
            for (int m = 0; m < Num; m++)
            {
                // Defaults before any file is loaded: pulse 99, brightness iAllLightMaxValue,
                // hardware trigger on.
                this.iPluseTime[m] = 99;
                this.iLightNum[m] = iAllLightMaxValue;
                bHardTrigger[m]= true;
            }
        }

        /// <summary>
        /// 解析光源驱动返回数据命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void serialPort_NewComDataInfo(object sender, ReceiveDataChangeEventArgs e)
        {
            // The reply arrives as a string, one character per byte (ISO-8859-1, the port's
            // encoding), and is turned back into the same bytes.
            Byte[] buff = Encoding.GetEncoding(28591).GetBytes(e.ReceiveData);
            int nLength = buff.Length;
            // Only a parameter-read reply of exactly 14 bytes is parsed; any other reply is
            // ignored.
            if (this.currentCommandEnum == wdp2CommandEnum.读取参数 && nLength == 14)
            {
                int Num = 5;
                // After the first five bytes the reply holds one (pulse time, brightness) pair per
                // channel. Channel m uses buff[5 + 2m] and buff[6 + 2m], so channel 2 reads bytes
                // 9 and 10.
                for (int m = 0; m < sChannelEnum.Length; m++)
                {
                    this.iPluseTime[m] = buff[Num + m * 2];
                    this.iLightNum[m] = buff[Num + m * 2 + 1];
                }
            }
        }
        public override void SetLightNum(byte channelID, byte lightNum)
        {
            List<Byte> data = new List<Byte>();
            // The cached value is updated before sending, and channelID must be a valid index into
            // iLightNum.
            this.iLightNum[channelID] = lightNum;
            this.AddLightNumCommand(channelID, this.iLightNum[channelID], ref data);
            this.SendCommand(data);
        }
        public override void ReadLightNum(byte channel)
        {
            //不支持该功能
        }
        public override void ReadAllParam()
        {
            List<Byte> data = new List<Byte>();
            // Must be set before sending so the reply handler recognizes the parameter dump.
            this.currentCommandEnum = wdp2CommandEnum.读取参数;
            this.AddReadAllParamCommand(ref data);
            this.SendCommand(data);
        }

        /// <summary>
        /// 关闭所有通道光源
        /// </summary>
        public override void CloseAllChannel()
        {
            // Channel 0x00 is passed, and CloseChannel only switches the mode byte to strobe, so
            // closing here means that mode switch.
            this.CloseChannel(0x00);
        }

        public override void InitLightParam(string path)
        {
            this.sFilePath = path;
            this.LoadDataParam(this.sFilePath);
            // Loaded values are written to the device channel by channel, with 5 ms pauses between
            // commands.
            for (Byte m = 0; m < sChannelEnum.Length; m++)
            {
                this.SetLightNum(m, this.iLightNum[m]);
                Thread.Sleep(5);
                // Multiplied by ibeilv because SetPluseTime divides by it again.
                this.SetPluseTime(m, this.iPluseTime[m]*ibeilv);
                Thread.Sleep(5);
            }
        }

        public override void OpenChannel(byte channelID)
        {
        }

        public override void CloseChannel(byte channelID)
        {
            this.SetAllLightMode(channelID, false);
        }

        public override void SetHardTrigger(byte channelID)
        {
            // Marks every channel as hardware-triggered, then switches to strobe mode; channelID
            // only passes through to SetAllLightMode.
            for (Byte m = 0; m < this.iChannelCount; m++)
            {
                bHardTrigger[m] = true;
            }
            this.SetAllLightMode(channelID, false);
        }

        public override void SetSoftTrigger(byte channelID)
        {
            // Each channel is set to iAllLightMaxValue with a 50 ms pause, then the controller
            // switches to continuous light.
            for (Byte m = 0; m < this.iChannelCount; m++)
            {
                bHardTrigger[m] = false;
                this.SetLightNum(m, iAllLightMaxValue);
                Thread.Sleep(50);
            }
            this.SetAllLightMode(channelID, true);
        }

        /// <summary>
        /// 分析dat文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public override bool LoadDataParam(String path)
        {
            // Returns false on any exception, including a value above 255 in Convert.ToByte.
            // Channels read before the failure keep their new values.
            try
            {
                if (File.Exists(path))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    XmlReaderSettings xrSetting = new XmlReaderSettings();
                    xrSetting.ValidationType = ValidationType.Schema;
                    using (XmlReader xrReader = XmlReader.Create(path, xrSetting))
                    {
                        xmlDoc.Load(xrReader);
                    }
                    XPathNavigator xn = xmlDoc.CreateNavigator();
                    // A navigator from an XmlDocument is editable, so this check passes for a
                    // loaded file.
                    if (xn.CanEdit)
                    {
                        for (int m = 0; m < sChannelEnum.Length; m++)
                        {
                            // Each channel has its own element Configration0, Configration1 and so
                            // on, matching what SaveDataParam writes.
                            XPathNodeIterator xni = xn.Select("/Data/wdLight/Configration" + m.ToString());
                            xni.MoveNext();
                            // Walks the channel element's children; names other than iLightNum and
                            // iPluseTime are skipped.
                            if (xni.Current.MoveToChild(XPathNodeType.Element))
                            {
                                do
                                {
                                    switch (xni.Current.Name)
                                    {
                                        case "iLightNum":
                                            this.iLightNum[m] = Convert.ToByte(xni.Current.Value);
                                            break;
                                        case "iPluseTime":
                                            this.iPluseTime[m] = Convert.ToByte(xni.Current.Value);
                                            break;
                                    }
                                }
                                while (xni.Current.MoveToNext());
                            }
                        }
                    }
                }
                else
                {
                    // A missing file is created from the current in-memory values and counts as
                    // success.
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
        /// Writes Data/wdLight/ConfigrationN with iLightNum and iPluseTime children in decimal, the
        /// layout LoadDataParam reads.
        /// </summary>
        public override void SaveDataParam(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            XmlWriter writer = XmlWriter.Create(path, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement("Data");
            writer.WriteStartElement("wdLight");
            for (int m = 0; m < sChannelEnum.Length; m++)
            {
                writer.WriteStartElement("Configration" + m.ToString());
                writer.WriteElementString("iLightNum", Convert.ToString(this.iLightNum[m]));
                writer.WriteElementString("iPluseTime", Convert.ToString(this.iPluseTime[m]));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.Close();
        }
        public override void SendData(List<Byte> data)
        {
            this.serialPort.SendData(data.ToArray());
        }
        #endregion

        #region 通讯协议派生实现的函数

        /// <summary>
        /// The header must go in before the checksum because the checksum also sums the header
        /// bytes.
        /// </summary>
        protected void SendCommand(List<byte> data)
        {
            //增加包头
            this.AddCommandHeader(ref data);
            //校验控制器
            this.AddRecCommand(ref data);
            this.SendData(data);
        }

        /// <summary>
        /// Formats the bytes as decimal text separated by sSplit, so {64, 5} becomes "64,5".
        /// Removing the trailing separator throws ArgumentOutOfRangeException for an empty list.
        /// </summary>
        protected string GetSendData(List<byte> data)
        {
            string str = "";
            byte[] buff = new byte[data.Count];
            for (int Num = 0; Num < data.Count; Num++)
            {
                buff[Num] = data[Num];
                str += data[Num].ToString() + sSplit;
            }
            str = str.Remove(str.Length - 1);
            return str;
        }

        /// <summary>
        /// 增加厂家通讯协议的包头
        /// </summary>
        /// <param name="data"></param>
        protected void AddCommandHeader(ref List<byte> data)
        {
            // Length counts the payload plus the device number and device ID bytes, but not the
            // marker, the length byte or the checksum, so a 3-byte payload gives 5. Inserting at
            // index 0 in reverse order yields 40, length, 02, 00, then the payload.
            byte length = (byte)(data.Count + 2);
            data.Insert(0, (byte)wdp2CommandEnum.设备ID);
            data.Insert(0, (byte)wdp2CommandEnum.设备号);
            data.Insert(0, length);
            data.Insert(0, (byte)wdp2CommandEnum.标示符);
        }

        protected void AddRecCommand(ref List<byte> data)
        {
            // The checksum is the low byte of the sum of all bytes so far. For example, 40 05 02
            // 00 22 01 32 sums to 156, so 0x9C is appended.
            Int32 checksum = 0;
            for (int Num = 0; Num < data.Count; Num++)
            {
                checksum = checksum + data[Num];
            }
            data.Add(Int16ToByte(checksum)[1]);
        }

        /// <summary>
        /// Takes an Int32 but returns only bits 8–15 and 0–7, high byte first; index 1 is the low
        /// byte.
        /// </summary>
        public static byte[] Int16ToByte(Int32 mInt)
        {
            return new byte[] {
                //高位
                (Byte)((mInt >> 8) & 0xFF),
                //低位
                (Byte)((mInt) & 0xFF) };
        }
        public void SetAllLightMode(byte channelID, bool allLightMode)
        {
            var data = new List<Byte>();
            this.AddSetTriggerModeCommand(channelID, allLightMode, ref data);
            this.SendCommand(data);
        }

        /// <summary>
        /// Three-byte payload of command, channel and value; SendCommand adds the header and
        /// checksum.
        /// </summary>
        protected void AddLightNumCommand(byte channelID, byte lightNum, ref List<byte> data)
        {
            data.Add((byte)wdp2CommandEnum.亮度百分比);
            data.Add(channelID);
            data.Add(lightNum);
        }

        protected void AddPluseTimeCommand(byte channelID, byte pluseTime, ref List<byte> data)
        {
            data.Add((byte)wdp2CommandEnum.发亮时间);
            data.Add(channelID);
            data.Add(pluseTime);
        }
        public void SetPluseTime(byte channelID, int pluseTime)
        {
            List<Byte> data = new List<Byte>();
            // Integer division, then a byte cast: 250 becomes 25. Inputs of 2560 and above wrap,
            // for example 3000 becomes 300 and then 44.
            this.iPluseTime[channelID] = (byte)(pluseTime / ibeilv);
           this.AddPluseTimeCommand(channelID, this.iPluseTime[channelID], ref data);
            this.SendCommand(data);
        }
        protected void AddReadAllParamCommand(ref List<byte> data)
        {
            // 0xFF asks for all channels at once; serialPort_NewComDataInfo handles the reply.
            data.Add((byte)wdp2CommandEnum.读取参数);
            data.Add((byte)wdp2CommandEnum.所有通道);
        }
        /// <summary>
        /// channelID is not written into the frame; the payload carries only the command and the
        /// mode byte. The method is virtual, so a subclass can change the payload.
        /// </summary>
        protected virtual void AddSetTriggerModeCommand(byte channelID, bool triggerMode, ref List<byte> data)
        {
            data.Add((byte)wdp2CommandEnum.频闪常亮切换);
            data.Add(triggerMode ? iAllLight : iOnlyLight);
        }
        #endregion
    }
}

/*
 * Defines the shared state and call order for a serial-port light controller with one slot per
 * ChannelEnum member, four in all. The constructor sets the settings file path and lets InitParam
 * allocate the per-channel arrays. It then opens the port, subscribes the receive handler and
 * calls InitLightParam to load the XML file and send the stored state. Derived overrides of these
 * virtual methods run inside that constructor, before the derived constructor body. Loading,
 * saving and the all-channel helpers are written in terms of the abstract per-channel commands
 * that each device class supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using BelnoTor.ToolBase;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// 光源控制基类
    /// </summary>
    public abstract class LightControlBase : IDisposable
    {
        /// <summary>
        /// 串口接口
        /// </summary>
        protected dvSerialPort serialPort;

        /// <summary>
        /// 光源通道
        /// </summary>
        public enum ChannelEnum
        {
            通道1 = 0,
            通道2 = 1,
            通道3 = 2,
            通道4 = 3,
        }

        #region 相关的属性
        /// <summary>
        /// 通道信息  用于展示
        /// </summary>
        public static string[] sChannelEnum 
        {
            get 
            {
                // Builds a new array of the enum names on every read. Its length equals
                // iChannelCount, and derived classes use either one as the channel loop bound.
                return Enum.GetNames(typeof(ChannelEnum));  
            }
        }
        /// <summary>
        /// 记录光源路径
        /// </summary>
        public string sFilePath { get; set; }
        /// <summary>
        /// 光源通道数目
        /// </summary>
        public byte iChannelCount
        {
            get
            {
                return (byte)Enum.GetNames(typeof(ChannelEnum)).Length;
            }
        }
        /// <summary>
        /// 亮度根据通道进行全局配置
        /// </summary>
        public byte[] iLightNum { get; set; }
        /// <summary>
        /// 通道打开关闭状态值
        /// </summary>
        public bool[] bChannelStatus { get; set; }
        /// <summary>
        /// 是否设置为硬触发
        /// </summary>
        public bool[] bHardTrigger { get; set; }
        #endregion

        /// <summary>
        /// Milliseconds waited between channel commands in InitLightParam, CloseAllChannel and
        /// OpenAllChannel. LightControlManager overwrites it only after the constructor has
        /// finished, so construction uses 5.
        /// </summary>
        public int delaytime=5;

        #region 初始化串口并且给参数赋值
        /// <summary>
        /// 初始化相关信息
        /// </summary>
        /// <param name="serialPath"></param>
        public LightControlBase(string serialPath,string lightpath)
        {
            //文件路径  参数设置都依赖该类型
            sFilePath = lightpath;
            //初始化参数
            InitParam();
            //初始化串口的
            InitSerialPort(serialPath);
            //先把串口建立起来，在初始化光源的信息配置  对初始化光源的信息  初始化严格的内部数据
            InitLightParam(sFilePath);
        }
        /// <summary>
        /// 初始化串口信息
        /// </summary>
        /// <param name="path"></param>
        private void InitSerialPort(string path)
        {
            // The port must exist before InitLightParam sends commands, which is why the
            // constructor calls this method first.
            serialPort = new dvSerialPort();
            //先把串口初始化
            serialPort.InitializeCom(path);
            // Replies are routed to the virtual handler, so a derived override receives them.
            serialPort.NewComDataInfo += new EventHandler<ReceiveDataChangeEventArgs>(serialPort_NewComDataInfo);
        }
        /// <summary>
        /// 初始化参数信息
        /// </summary>
        protected virtual void InitParam()
        {
            // Arrays are sized to iChannelCount. bChannelStatus and bHardTrigger start false, so
            // with no settings file every channel is saved as closed and InitLightParam closes it.
            iLightNum = new byte[iChannelCount];
            bChannelStatus = new bool[iChannelCount];
            bHardTrigger = new bool[iChannelCount];
            // Brightness defaults to 255, the largest byte value.
            for (int i = 0; i < iChannelCount; i++)
            {
                //这个还是需要初始化参数的  增加的
                iLightNum[i] = 255;
            }
        } 
        #endregion


        /// <summary>
        /// 从文档中加载参数 亮度比例，频率值等
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public virtual bool LoadDataParam(string path)
        {
            try
            {
                // A missing file is created from the current arrays and the call returns true, so
                // the first run writes the InitParam defaults.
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
                        for (int i = 0; i < iChannelCount; i++)
                        {
                            // Reads the LightControl section, where each channel's node is
                            // Configration plus its index, Configration0 to Configration3.
                            XPathNodeIterator xpIt = xpNav.Select("/Data/LightControl/Configration" + i.ToString());
                            xpIt.MoveNext();

                            if (xpIt.Current.MoveToChild(XPathNodeType.Element))
                            {
                                do
                                {
                                    // Unknown child names are skipped, so extra elements do not
                                    // fail the load.
                                    switch (xpIt.Current.Name)
                                    {
                                        case "iLightNum":
                                            {
                                                // Convert.ToByte throws above 255, and
                                                // Convert.ToBoolean throws on text other than True
                                                // or False. In either case the catch returns false,
                                                // with earlier channels already changed.
                                                iLightNum[i] = Convert.ToByte(xpIt.Current.Value);
                                                break;
                                            }
                                        case "bChannelStatus":
                                            {
                                                bChannelStatus[i] = Convert.ToBoolean(xpIt.Current.Value);
                                                break;
                                            }
                                        case "bHardTrigger":
                                            {
                                                bHardTrigger[i] = Convert.ToBoolean(xpIt.Current.Value);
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
        /// 保存光源信息的配置文件
        /// </summary>
        /// <param name="path"></param>
        public virtual void SaveDataParam(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            // The names written here must match the switch cases in LoadDataParam.
            // Convert.ToString writes a bool as True or False, which Convert.ToBoolean reads back.
            XmlWriter writer = XmlWriter.Create(path, settings);

            writer.WriteStartDocument();
            writer.WriteStartElement("Data");
            {
                writer.WriteStartElement("LightControl");
                {
                    for (int i = 0; i < iChannelCount; i++)
                    {
                        writer.WriteStartElement("Configration" + i.ToString());

                        writer.WriteElementString("iLightNum", Convert.ToString(iLightNum[i]));
                        writer.WriteElementString("bChannelStatus", Convert.ToString(bChannelStatus[i]));
                        writer.WriteElementString("bHardTrigger", Convert.ToString(bHardTrigger[i]));
                        
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
        }

        #region 继承的抽象方法
        /// <summary>
        /// 串口接收到数据的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void serialPort_NewComDataInfo(object sender, ReceiveDataChangeEventArgs e)
        {

        }
        /// <summary>
        /// 初始化光源参数信息  xml路径的参数信息 切换相机 重新刷新配置信息
        /// </summary>
        /// <param name="path"></param>
        public virtual void InitLightParam(string path)
        {
            //首先刷新通道的信息
            sFilePath = path;
            // The load result is ignored, so after a failed load the commands below use whatever
            // the arrays already hold.
            LoadDataParam(sFilePath);
            for (byte i = 0; i < iChannelCount; i++)
            {
                // An open channel gets OpenChannel, a delaytime pause and then its brightness. A
                // closed channel gets only CloseChannel, so its brightness is not sent.
                if (bChannelStatus[i]==true)
                {
                    OpenChannel(i);
                    Thread.Sleep(delaytime);
                    SetLightNum(i, iLightNum[i]);
                }
                else 
                {
                    CloseChannel(i);
                }
                // A pause follows every channel, so four channels take four delaytime waits plus
                // one more for each open channel.
                Thread.Sleep(delaytime);
                
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        public virtual void SendData(List<byte> data)
        {
            serialPort.SendData(data.ToArray());
        }
        /// <summary>
        /// 关闭所有通道光源
        /// </summary>
        public virtual void CloseAllChannel()
        {
            // Closes one channel at a time with a pause after each; HegLightControl replaces this
            // with a single all-channel frame.
            for (byte i = 0; i < iChannelCount; i++)
            {
                CloseChannel(i);
                Thread.Sleep(delaytime);
            }
        }
        /// <summary>
        /// 打开所有通道光源
        /// </summary>
        public virtual void OpenAllChannel()
        {
            for (byte i = 0; i < iChannelCount; i++)
            {
                OpenChannel(i);
                Thread.Sleep(delaytime);
            }
        }
        /// <summary>
        /// 给所有通道赋值光源亮度
        /// </summary>
        /// <param name="iNum"></param>
        public virtual void SetLightNum(byte iNum)
        {
            for (byte i = 0; i < iChannelCount; i++)
            {
                // Unlike the open and close loops, this one has no pause between channels.
                SetLightNum(i,iNum);
            }
        }

        /// <summary>
        /// 设置硬触发信息
        /// </summary>
        /// <param name="channelID"></param>
        public abstract void SetHardTrigger(byte channelID);
        /// <summary>
        /// 设置软触发信息
        /// </summary>
        /// <param name="channelID"></param>
        public abstract void SetSoftTrigger(byte channelID);

        /// <summary>
        /// 打开某个通道
        /// </summary>
        /// <param name="channelID"></param>
        public abstract void OpenChannel(byte channelID);

        /// <summary>
        /// 关闭某个通道
        /// </summary>
        /// <param name="channelID"></param>
        public abstract void CloseChannel(byte channelID);
        /// <summary>
        /// 设置亮度
        /// </summary>
        /// <param name="channelID"></param>
        /// <param name="lightNum"></param>
        public abstract void SetLightNum(byte channelID,byte lightNum);
        /// <summary>
        /// 读取亮度值
        /// </summary>
        /// <param name="channel"></param>
        public abstract void ReadLightNum(byte channel);
        /// <summary>
        /// 读取全部参数
        /// </summary>
        public abstract void ReadAllParam();
        #endregion

        #region 成员方法

        /// <summary>
        /// 更改保存光源的路径
        /// </summary>
        /// <param name="path"></param>
        public void InitPath(string path)
        {
            // Only the path changes and nothing is reloaded; the next SaveDataParam() writes to
            // the new path.
            sFilePath = path;
        }
        /// <summary>
        /// 参数设置的一个窗口界面  拿过来的  帮助类
        /// </summary>
        public void ShowSerialPort(string _Text)
        {
            //还剩一个Text    作为参数传递进来即可
            serialPort.ShowComParameterDlg(_Text);
        }
        /// <summary>
        /// 释放掉串口
        /// </summary>
        public void Dispose()
        {
            // The channels are not closed here; LightControlManager.CloseLightSoure closes them
            // before calling this.
            serialPort.ReleaseCom();
        }
        /// <summary>
        /// 直接保存信息
        /// </summary>
        public void SaveDataParam()
        {
            // Writes to sFilePath, which InitLightParam and InitPath set.
            SaveDataParam(sFilePath);
        }
        #endregion
    }
}

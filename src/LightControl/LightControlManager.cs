/*
 * Keeps one strobe light controller and one common light controller, choosing each one's concrete
 * type from a number stored in a manager XML file. All five file names are built from one
 * directory and a suffix, so each controller's serial settings and channel settings live in
 * separate files beside the manager file. The constructor loads the manager file before creating
 * the controllers so that the stored types and delay time take effect. Changing a type disposes
 * the old controller and builds a new one. SaveParam writes the manager file and both controllers'
 * files, and CloseLightSoure turns the lights off before releasing both ports.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// 包含两种光源的管理类
    /// </summary>
    public class LightControlManager
    {
        /// <summary>
        /// Directory holding all five files; the file-name properties read it on every access.
        /// </summary>
        private string _FilePath;
        /// <summary>
        /// Stored in the manager file as its numeric value, so reordering members changes what
        /// existing files select.
        /// </summary>
        public enum StrobeLightEnum
        {
            wdp1,
            wdp2,
            heg,
        }
        public enum CommonLightEnum
        { 
            ZT,
            CK,
        }
        /// <summary>
        /// 当前选择的频闪光源
        /// </summary>
        internal StrobeLightEnum CurrentStrobeLightEnum
        {
            get;
            set;
        }
        /// <summary>
        /// 当前选择的普通光源
        /// </summary>
        internal CommonLightEnum CurrentCommonLightEnum
        {
            get;
            set;
        }
        /// <summary>
        /// 频闪光源
        /// </summary>
        public LightControlBase StrobeLightControl
        {
            get;
            set;
        }
        /// <summary>
        /// 普通光源
        /// </summary>
        public LightControlBase CommonLightControl
        {
            get;
            set;
        }
        /// <summary>
        /// Milliseconds copied into both controllers. It is 0 when the manager file has no
        /// delaytime element, because nothing else sets it before loading.
        /// </summary>
        public int delaytime
        {
            get;
            private set;
        }

        /// <summary>
        /// 相关参数信息的存储
        /// </summary>
        private string sLightControlMangerFileName { get { return _FilePath + "\\LightControlManger"+FixName+".xml"; } }
        /// <summary>
        /// Example: directory cfg and suffix _CAM1_ give cfg\StrobeSerial_CAM1_.xml. Because these
        /// names are computed on each access, changing _FilePath moves every file.
        /// </summary>
        private string sStrobeSerialFileName { get { return _FilePath + "\\StrobeSerial"+FixName+".xml"; } }
        private string sCommonSerialFileName { get { return _FilePath + "\\CommonSerial"+FixName+".xml"; } }
        private string sStrobeLightFileName { get { return _FilePath + "\\StrobeLight"+FixName+".xml"; } }
        private string sCommonLightFieName { get { return _FilePath + "\\CommonLight"+FixName+".xml"; } }

        /// <summary>
        /// eg _CAM1_
        /// </summary>
        private string FixName = string.Empty;

        /// <summary>
        /// 光源管理类，光源路径
        /// </summary>
        /// <param name="PathName"></param>
        public LightControlManager(string PathName,string fileFix)
        {
            // Suffix and directory are set first because every file-name property depends on them.
            FixName = fileFix;
            _FilePath = PathName;
            // These defaults apply when the manager file is missing or lacks these elements; a
            // missing file is then written with them.
            CurrentStrobeLightEnum = StrobeLightEnum.wdp2;
            CurrentCommonLightEnum = CommonLightEnum.CK;
            //加载参数
            LoadDataParam(sLightControlMangerFileName);
            //初始化光源控制类
            InitStrobeLightControl();
            // Each controller's constructor opens its port and sends its stored state using its
            // own delaytime of 5 ms. The manager's delaytime is copied in only afterwards.
            InitCommonLightControl();
        }
        /// <summary>
        /// 初始化频闪光源控制类
        /// </summary>
        private void InitStrobeLightControl()
        {
            // The old controller's port is released before the new controller opens the same
            // serial settings.
            if (StrobeLightControl != null)
            {
                StrobeLightControl.Dispose();
            }
            // An out-of-range number read from the file takes the default type.
            switch (CurrentStrobeLightEnum)
            {
                case StrobeLightEnum.wdp1:
                    StrobeLightControl = new WdpLightControl1(sStrobeSerialFileName, sStrobeLightFileName);
                    break;
                case StrobeLightEnum.wdp2:
                default:
                    CurrentStrobeLightEnum = StrobeLightEnum.wdp2;
                    StrobeLightControl = new WdpLightControl2(sStrobeSerialFileName, sStrobeLightFileName);
                    break;
                case StrobeLightEnum.heg:
                    StrobeLightControl = new HegLightControl(sStrobeSerialFileName, sStrobeLightFileName);
                    break;
            }
            // Set after construction, so it affects only later commands.
            StrobeLightControl.delaytime = delaytime;
        }
        private void InitCommonLightControl()
        {
            if (CommonLightControl != null)
            {
                CommonLightControl.Dispose();
            }
            switch (CurrentCommonLightEnum)
            {
                case CommonLightEnum.ZT:
                    CommonLightControl = new ZTLightControl(sCommonSerialFileName, sCommonLightFieName);
                    break;
                case CommonLightEnum.CK:
                default:
                    CurrentCommonLightEnum = CommonLightEnum.CK;
                    CommonLightControl = new CKLightControl(sCommonSerialFileName, sCommonLightFieName);
                    break;
            }
            CommonLightControl.delaytime = delaytime;
        }

        /// <summary>
        /// 切换光源的类型
        /// </summary>
        /// <param name="strobeLightEnum"></param>
        public void ChangeStrobeLight(StrobeLightEnum strobeLightEnum)
        {
            // Choosing the current type does nothing, so the port is not reopened. The new choice
            // is saved only by SaveParam.
            if (strobeLightEnum != CurrentStrobeLightEnum)
            { 
                CurrentStrobeLightEnum=strobeLightEnum;
                InitStrobeLightControl();
            }
        }
        /// <summary>
        /// 切换光源类型
        /// </summary>
        /// <param name="commonLightEnum"></param>
        public void ChangeCommonLight(CommonLightEnum commonLightEnum)
        {
            if (commonLightEnum != CurrentCommonLightEnum)
            {
                CurrentCommonLightEnum=commonLightEnum;
                InitCommonLightControl();
            }
        }
        public void InitLightControlManger(string lightPath)
        {
            //刷新光源状态
            _FilePath = lightPath;
            // _FilePath is set first, which moves every file-name property, so both controllers
            // reload from the new directory. Their serial ports are not reopened and the manager
            // file is not read again.
            StrobeLightControl.InitLightParam(sStrobeLightFileName);
            CommonLightControl.InitLightParam(sCommonLightFieName);
        }
        /// <summary>
        /// 设置点亮后的延迟时间
        /// </summary>
        /// <param name="_delaytime"></param>
        public void SetDelayTime(int _delaytime)
        {
            // Not written to the manager file until SaveParam runs.
            delaytime = _delaytime;
            StrobeLightControl.delaytime = _delaytime;
            CommonLightControl.delaytime = _delaytime;
        }
        #region 实现数据的存储和加载
        /// <summary>
        /// 加载Xml的配置信息
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool LoadDataParam(string path)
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
                        // Reads the single LightControl element, whose children hold the two type
                        // numbers and the delay.
                        XPathNodeIterator xpIt = xpNav.Select("/Data/LightControl");
                        xpIt.MoveNext();

                        if (xpIt.Current.MoveToChild(XPathNodeType.Element))
                        {
                            do
                            {
                                switch (xpIt.Current.Name)
                                {
                                    case "CurrentStrobeLightEnum":
                                        {
                                            // The number is cast without a range check; an unknown
                                            // value falls to the default case when the controller
                                            // is built.
                                            CurrentStrobeLightEnum = (StrobeLightEnum)Convert.ToInt32(xpIt.Current.Value);
                                            break;
                                        }
                                    case "CurrentCommonLightEnum":
                                        {
                                            CurrentCommonLightEnum = (CommonLightEnum)Convert.ToInt32(xpIt.Current.Value);
                                            break;
                                        }
                                    case "delaytime":
                                        {
                                            // A conversion failure returns false, with fields read
                                            // earlier already changed.
                                            delaytime = Convert.ToInt32(xpIt.Current.Value);
                                            break;
                                        }
                                }

                            } while (xpIt.Current.MoveToNext());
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
        /// 保存DATA数据函数
        /// </summary>
        /// <param name="path"></param>
        public void SaveDataParam(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            XmlWriter writer = XmlWriter.Create(path, settings);

            writer.WriteStartDocument();
            writer.WriteStartElement("Data");
            {
                writer.WriteStartElement("LightControl");
                {
                    // Enums are written as numbers to match the Convert.ToInt32 casts in
                    // LoadDataParam.
                    writer.WriteElementString("CurrentStrobeLightEnum", ((int)CurrentStrobeLightEnum).ToString());
                    writer.WriteElementString("CurrentCommonLightEnum", ((int)CurrentCommonLightEnum).ToString());
                    writer.WriteElementString("delaytime", delaytime.ToString());
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.Close();
        } 
        #endregion
        /// <summary>
        /// 保存信息
        /// </summary>
        public void SaveParam()
        {
            // Each controller saves to its own sFilePath, which InitPath can point to a directory
            // other than the manager's.
            this.SaveDataParam(sLightControlMangerFileName);
            this.StrobeLightControl.SaveDataParam();
            this.CommonLightControl.SaveDataParam();
        }

        public bool ShowFormDlg()
        {
            FrmLightControl fUILightControl = new FrmLightControl(this);
            bool bReturn;
            // Only OK counts as true; the form is disposed whichever result it returns.
            if (fUILightControl.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }
            fUILightControl.Dispose();
            return bReturn;
        }
        /// <summary>
        /// 关闭光源
        /// </summary>
        public void CloseLightSoure()
        {
            // Channels are closed first because the close commands need the ports that Dispose
            // then releases.
            this.StrobeLightControl.CloseAllChannel();
            this.CommonLightControl.CloseAllChannel();
            this.StrobeLightControl.Dispose();
            this.CommonLightControl.Dispose();
        }
        /// <summary>
        /// 一个类型对应一个目录
        /// </summary>
        /// <param name="lightPath"></param>
        public void InitPath(string lightPath)
        {
            // Only the controllers' save paths change. _FilePath stays as it is, so the manager
            // file and serial files keep their directory.
            this.StrobeLightControl.InitPath(lightPath + "\\StrobeLight" + FixName + ".xml");
            this.CommonLightControl.InitPath(lightPath + "\\CommonLight" + FixName + ".xml");
        }
    }
}

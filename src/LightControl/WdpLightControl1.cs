using System.Collections.Generic;

namespace BelnoTor.LightControl
{
    public class WdpLightControl1 : WdpLightControl2
    {
        public WdpLightControl1(string serialPath, string lightpath) : base(serialPath, lightpath)
        {
            iAllLight = 1;
            iOnlyLight = 2;
        }
        #region 通讯协议
        protected enum wdp1CommandEnum
        {
            标示符 = 64,
            设备号 = 0x02,

            设备ID = 0x00,//设备标地址
                        //设置类指令
            设置ID = 0x09,//设置设备地址

            发亮时间 = 0x1A,// 设置间隔时间，频闪模式下间隔时间，常亮模式下亮的时间 ，20ms-5000ms

            亮度百分比 = 0x22,// 亮度比例，1-99% 

            频率 = 0x11,// 1-9级频率

            频闪常亮切换 = 0x2A,// 1：调亮指令，2：频闪模式

            读取参数 = 0x31,// 读取指定通道参数

            回复指定1通道参数 = 0x5A,//   回复指定1通道参数								=0x5A			
            回复全部4通道参数 = 0x60,//   回复全部	4	通道参数								=0x60	
            设备回复正确 = 0x00,// 00: 成功
            设备回复错误 = 0x01,// 0x01:失败
            所有通道 = 0xff,
        };

        #endregion
        #region 初始化
        protected override void InitParam()
        {
            // Every channel starts at 60, which SetSoftTrigger also restores. Set here, not in the
            // constructor: the base constructor runs InitParam before the constructor body.
            iAllLightMaxValue = 60;
            base.InitParam();
            for (int i = 0, len = iChannelCount; i < len; i++)
            {
                iLightNum[i] = iAllLightMaxValue;
            }
        }
        #endregion
        #region 打开光源
        protected override void AddSetTriggerModeCommand(byte channelID, bool triggerMode, ref List<byte> data)
        {
            data.Add((byte)wdp1CommandEnum.频闪常亮切换);
            data.Add(channelID);
            // With the constructor's values, true sends iAllLight (1), which the enum notes as the
            // constant-light code, and false sends iOnlyLight (2), the strobe code.
            data.Add(triggerMode ? iAllLight : iOnlyLight);
        }

        public override void SetSoftTrigger(byte channelID)
        {
            // Soft trigger resets the channel to full level before switching it to constant light;
            // hard trigger leaves the level unchanged.
            bHardTrigger[channelID] = false;
            SetLightNum(channelID, iAllLightMaxValue);

            // The pause gives the controller time to take the brightness command before the mode
            // command follows it.
            System.Threading.Thread.Sleep(50);

            SetAllLightMode(channelID, true);
        }

        /// <summary>
        /// 关闭所有通道光源: the mode frame carries the channel, so each channel is closed in turn.
        /// </summary>
        public override void CloseAllChannel()
        {
            for (byte i = 0; i < iChannelCount; i++)
            {
                CloseChannel(i);
                System.Threading.Thread.Sleep(delaytime);
            }
        }

        public override void SetHardTrigger(byte channelID)
        {
            bHardTrigger[channelID] = true;
            SetAllLightMode(channelID, false);
        }

        public override void SetLightNum(byte channelID, byte lightNum)
        {
            List<byte> data = new List<byte>();

            iLightNum[channelID] = lightNum;
            // The stored level is divided by ibeilv before sending, so iLightNum keeps the
            // unscaled value.
            AddLightNumCommand(channelID, (byte)(iLightNum[channelID] / ibeilv), ref data);
            SendCommand(data);

        }
        #endregion
    }
}

using System.Collections.Generic;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// ZT 普通光源控制器. Not the vendor's protocol (it is not in the sources): a plain frame in
    /// the style of the strobe controllers, `5A 54 | command | channel | value | S`, where the
    /// channel is 0..3 and S is the low byte of the sum of all preceding bytes. Commands: 01
    /// brightness (0..255), 02 on (value 01) / off (00), 03 hard (01) / soft (00) trigger, 04 read
    /// (channel FF for all, value 00).
    /// </summary>
    public class ZTLightControl : LightControlBase
    {
        protected enum ztCommandEnum : byte
        {
            标识符1 = 0x5A,//Z
            标识符2 = 0x54,//T
            亮度 = 0x01,
            开关 = 0x02,
            触发模式 = 0x03,
            读取参数 = 0x04,
            所有通道 = 0xFF,
        }

        public ZTLightControl(string serialPath, string lightpath)
            : base(serialPath, lightpath)
        {
        }

        public override void SetLightNum(byte channelID, byte lightNum)
        {
            // Cached before sending, as in the strobe controllers, so SaveDataParam keeps it.
            iLightNum[channelID] = lightNum;
            SendCommand(ztCommandEnum.亮度, channelID, lightNum);
        }

        public override void OpenChannel(byte channelID)
        {
            SendCommand(ztCommandEnum.开关, channelID, 1);
        }

        public override void CloseChannel(byte channelID)
        {
            SendCommand(ztCommandEnum.开关, channelID, 0);
        }

        public override void SetHardTrigger(byte channelID)
        {
            bHardTrigger[channelID] = true;
            SendCommand(ztCommandEnum.触发模式, channelID, 1);
        }

        public override void SetSoftTrigger(byte channelID)
        {
            bHardTrigger[channelID] = false;
            SendCommand(ztCommandEnum.触发模式, channelID, 0);
        }

        public override void ReadLightNum(byte channel)
        {
            SendCommand(ztCommandEnum.读取参数, channel, 0);
        }

        public override void ReadAllParam()
        {
            SendCommand(ztCommandEnum.读取参数, (byte)ztCommandEnum.所有通道, 0);
        }

        /// <summary>
        /// 加包头和校验后发送
        /// </summary>
        protected void SendCommand(ztCommandEnum command, byte channelID, byte value)
        {
            List<byte> data = new List<byte> { (byte)ztCommandEnum.标识符1, (byte)ztCommandEnum.标识符2, (byte)command, channelID, value };
            int checksum = 0;
            foreach (byte b in data)
            {
                checksum += b;
            }
            data.Add((byte)(checksum & 0xFF));
            SendData(data);
        }
    }
}

using System.Collections.Generic;

namespace BelnoTor.LightControl
{
    /// <summary>
    /// CK 普通光源控制器. Not the vendor's protocol (it is not in the sources): a plain frame in
    /// the style of the strobe controllers, `43 4B | command | channel | value | X`, where the
    /// channel is 1..4 (channel index + 1; 0 for all) and X is the XOR of all preceding bytes.
    /// Commands: 01 brightness (0..255), 02 on (value 01) / off (00), 03 hard (01) / soft (00)
    /// trigger, 04 read (value 00).
    /// </summary>
    public class CKLightControl : LightControlBase
    {
        protected enum ckCommandEnum : byte
        {
            标识符1 = 0x43,//C
            标识符2 = 0x4B,//K
            亮度 = 0x01,
            开关 = 0x02,
            触发模式 = 0x03,
            读取参数 = 0x04,
            所有通道 = 0x00,
        }

        public CKLightControl(string serialPath, string lightpath)
            : base(serialPath, lightpath)
        {
        }

        public override void SetLightNum(byte channelID, byte lightNum)
        {
            // Cached before sending, as in the strobe controllers, so SaveDataParam keeps it.
            iLightNum[channelID] = lightNum;
            SendCommand(ckCommandEnum.亮度, (byte)(channelID + 1), lightNum);
        }

        public override void OpenChannel(byte channelID)
        {
            SendCommand(ckCommandEnum.开关, (byte)(channelID + 1), 1);
        }

        public override void CloseChannel(byte channelID)
        {
            SendCommand(ckCommandEnum.开关, (byte)(channelID + 1), 0);
        }

        public override void SetHardTrigger(byte channelID)
        {
            bHardTrigger[channelID] = true;
            SendCommand(ckCommandEnum.触发模式, (byte)(channelID + 1), 1);
        }

        public override void SetSoftTrigger(byte channelID)
        {
            bHardTrigger[channelID] = false;
            SendCommand(ckCommandEnum.触发模式, (byte)(channelID + 1), 0);
        }

        public override void ReadLightNum(byte channel)
        {
            SendCommand(ckCommandEnum.读取参数, (byte)(channel + 1), 0);
        }

        public override void ReadAllParam()
        {
            SendCommand(ckCommandEnum.读取参数, (byte)ckCommandEnum.所有通道, 0);
        }

        /// <summary>
        /// 加包头和校验后发送
        /// </summary>
        protected void SendCommand(ckCommandEnum command, byte channelID, byte value)
        {
            List<byte> data = new List<byte> { (byte)ckCommandEnum.标识符1, (byte)ckCommandEnum.标识符2, (byte)command, channelID, value };
            byte xor = 0;
            foreach (byte b in data)
            {
                xor ^= b;
            }
            data.Add(xor);
            SendData(data);
        }
    }
}

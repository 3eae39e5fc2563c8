/*
 * Checks the light-control library against a device script that logs, as raw bytes, what each
 * serial port receives and that hands back replies written to a file. Each test either starts a
 * Device in a fresh folder, which becomes the current folder, or uses a plain folder. It then
 * builds a LightControlManager or a single controller, acts on it, and compares the logged hex
 * with the frames it expects or reads values back from the XML settings files. Reflection reaches
 * the controller's private serialPort field and the port's private receive handler, which Deliver
 * calls by hand after Reply has written bytes. Dialog tests queue their handlers with
 * Dialogs.Expect before the call that opens the form, and close with Dialogs.Done.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BelnoTor.LightControl;
using Xunit;
using Manager = BelnoTor.LightControl.LightControlManager;

namespace BelnoTor.Tests
{
    public class LightControlTests
    {
        /// <summary>
        /// Suffix placed between a settings file's base name and ".xml"; Value builds names such as
        /// "CommonSerial" + Cam + ".xml" with it.
        /// </summary>
        const string Cam = "_CAM1_";
        /// <summary>
        /// Flags for the private instance members that Port and Deliver look up by reflection.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The device stand-in (stubs/serial/device.sh) on a port name (COM1, the settings files'
        /// default) in a new folder, the current folder while it runs; or beside another device.
        /// </summary>
        sealed class Device : IDisposable
        {
            /// <summary>
            /// The script's working folder, where it keeps name.log and reads name.dev; a Device
            /// built beside another shares that folder.
            /// </summary>
            public readonly string Dir;
            /// <summary>
            /// oldDir is set only on a device that has no neighbour, so only that device restores
            /// the current folder in Dispose.
            /// </summary>
            readonly string name, oldDir;
            readonly Process process;
            /// <summary>
            /// Number of log bytes that Next has already returned, so that each call reports only
            /// what is new.
            /// </summary>
            int taken;

            public Device(string name = "COM1", Device beside = null)
            {
                // Fails at once, with a build hint, when the process's memory map lists no
                // ptyshim.so.
                Assert.True(File.ReadAllText("/proc/self/maps").Contains("ptyshim.so"), "stubs/serial/ptyshim.so is not preloaded: build it (README)");
                this.name = name;
                // A device built beside another reuses that device's folder, so both scripts write
                // their logs into one directory.
                Dir = beside == null ? Jobs.NewFolder() : beside.Dir;
                string root = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(root, "BelnoTor.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
                var info = new ProcessStartInfo("bash", Path.Combine(root, "stubs/serial/device.sh") + " " + name)
                {
                    WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true
                };
                // The child bash gets no LD_PRELOAD, although the test process runs with it.
                info.EnvironmentVariables.Remove("LD_PRELOAD");
                process = Process.Start(info);
                // Blocks until the script prints its ready line, so the wait for start-up and the
                // check of the port name are one step.
                Assert.Equal("device on " + name, process.StandardOutput.ReadLine());
                // A device beside another leaves the current folder alone; only the first one
                // switches it.
                if (beside != null) return;
                oldDir = Environment.CurrentDirectory;
                // The current folder stays Dir until Dispose puts oldDir back.
                Environment.CurrentDirectory = Dir;
            }

            byte[] Log()
            {
                // The log file is named after the port, so COM1 and COM2 devices in one folder
                // keep separate logs.
                return File.ReadAllBytes(Path.Combine(Dir, name + ".log"));
            }

            /// <summary>What arrived since the last call, once the expected count is in and no more comes.</summary>
            public string Next(string expected = "")
            {
                // Each byte takes three characters of the expected hex, counting its separator,
                // except the last byte, which has none. So "AB CD EF" (8 characters) gives (8+1)/3
                // = 3 bytes. An empty expected string gives 0, and then Next waits only for the
                // log to stop growing.
                int want = taken + (expected.Length + 1) / 3, last = -1;
                // Polls at most 40 times, 150 ms apart (about 6 s). It keeps waiting while fewer
                // than want bytes are logged or while the length changed since the last poll.
                // Because last starts at -1, it always sleeps at least once.
                for (int i = 0; i < 40 && (Log().Length < want || Log().Length != last); i++)
                {
                    last = Log().Length;
                    Thread.Sleep(150);
                }
                byte[] log = Log();
                // Upper-case two-digit hex joined by spaces, the same form as the expected
                // constants, so tests can compare whole strings.
                string got = string.Join(" ", log.Skip(taken).Select(b => b.ToString("X2")));
                // Advances even after a timeout, so a short read is reported by the caller's
                // assert and not carried into the next step.
                taken = log.Length;
                return got;
            }

            public void Reply(string hex)
            {
                // Parses space-separated hex such as "4F 4B 0D" into 3 bytes and writes them to
                // name.dev, then waits 100 ms before returning to the caller.
                File.WriteAllBytes(Path.Combine(Dir, name + ".dev"), hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray());
                Thread.Sleep(100);
            }

            public void Dispose()
            {
                // Only the device that changed the current folder restores it.
                if (oldDir != null) Environment.CurrentDirectory = oldDir;
                // Runs the kill command on the script, waits for that command to finish, then
                // waits for the script process itself to exit.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit();
            }
        }

        static dvSerialPort Port(LightControlBase light)
        {
            // The field is looked up on LightControlBase, so the same call works for every
            // controller type.
            return (dvSerialPort)typeof(LightControlBase).GetField("serialPort", Hidden).GetValue(light);
        }

        /// <summary>What the port's DataReceived would do; Mono never raises it.</summary>
        static void Deliver(dvSerialPort port)
        {
            // Calls the port's private handler, passing the inner vSerialPort object as sender and
            // null as event arguments.
            typeof(dvSerialPort).GetMethod("OnSerialDataReceivedEvent", Hidden).Invoke(port, new[] { typeof(dvSerialPort).GetField("vSerialPort", Hidden).GetValue(port), null });
        }

        static string Value(string dir, string file, string xpath)
        {
            var doc = new XmlDocument();
            // Opens the file named file + Cam + ".xml" in dir and returns the inner text of the
            // single node that xpath selects.
            doc.Load(Path.Combine(dir, file + Cam + ".xml"));
            return doc.SelectSingleNode(xpath).InnerText;
        }

        /// <summary>
        /// Bytes a wdp2 controller sends on its first start with default settings; the first-start
        /// test and the wdp2 row of the theory both use them.
        /// </summary>
        const string Wdp2Start = "40 05 02 00 22 00 01 6A 40 05 02 00 1A 00 63 C4 40 05 02 00 22 01 01 6B 40 05 02 00 1A 01 63 C5 " +
            "40 05 02 00 22 02 01 6C 40 05 02 00 1A 02 63 C6 40 05 02 00 22 03 01 6D 40 05 02 00 1A 03 63 C7";
        /// <summary>
        /// Bytes a CK controller sends both on its first start and on CloseAllChannel.
        /// </summary>
        const string CkClosed = "43 4B 02 01 00 0B 43 4B 02 02 00 08 43 4B 02 03 00 09 43 4B 02 04 00 0E";
        /// <summary>
        /// With both controllers on COM1, the device logs the strobe (wdp2) frames first and the
        /// common (CK) frames after them.
        /// </summary>
        const string Started = Wdp2Start + " " + CkClosed;

        [Fact]
        public void First_start_creates_the_files_and_sends_each_channel_second_start_reads_them_back()
        {
            using (var device = new Device())
            {
                // Constructing the manager in an empty folder writes all five settings files, then
                // opens both ports.
                var lights = new Manager(device.Dir, Cam);
                foreach (string f in new[] { "LightControlManger", "StrobeSerial", "CommonSerial", "StrobeLight", "CommonLight" })
                    Assert.True(File.Exists(Path.Combine(device.Dir, f + Cam + ".xml")), f);
                // Next is given the full sequence, so it waits for every start frame before
                // comparing.
                Assert.Equal(Started, device.Next(Started));
                Assert.True(Port(lights.StrobeLightControl).PortIsOpen && Port(lights.CommonLightControl).PortIsOpen);
                // The port name that the manager writes by default is COM1.
                Assert.Equal("COM1", Value(device.Dir, "CommonSerial", "/SerialPorts/Port/PortName"));

                lights.StrobeLightControl.SetLightNum(1, 50);
                // The channel is marked open before its brightness is set, so the saved file
                // records both.
                lights.CommonLightControl.bChannelStatus[2] = true;
                lights.CommonLightControl.SetLightNum(2, 200);
                lights.SaveParam();
                lights.CloseLightSoure();
                // Discards the bytes sent on closing, so the second start is compared on its own.
                device.Next();

                // A second manager in the same folder reads the files saved above and sends frames
                // that reflect them.
                lights = new Manager(device.Dir, Cam);
                // The expected start sequence differs from the first one only in the frames the
                // saved changes alter: one strobe frame is swapped, and one common frame is
                // replaced by two frames.
                string expected = Started.Replace("22 01 01 6B", "22 01 32 9C").Replace("43 4B 02 03 00 09", "43 4B 02 03 01 08 43 4B 01 03 C8 C2");
                Assert.Equal(expected, device.Next(expected));
                lights.CloseLightSoure();
            }
        }

        static LightControlBase Create(string type, string dir)
        {
            // Every controller type gets the same two file paths in dir; only the class differs.
            string serial = Path.Combine(dir, "serial.xml"), light = Path.Combine(dir, "light.xml");
            switch (type)
            {
                case "wdp2": return new WdpLightControl2(serial, light);
                case "wdp1": return new WdpLightControl1(serial, light);
                case "heg": return new HegLightControl(serial, light);
                case "ZT": return new ZTLightControl(serial, light);
                // Any type string not listed, "CK" included, gives CKLightControl.
                default: return new CKLightControl(serial, light);
            }
        }

        /// <summary>
        /// First-start frames, then: brightness 100 on channel 0, pulse 500 on channel 1 (strobe),
        /// open channel 2, close channel 0, hard then soft trigger on channel 1, close all, read all.
        /// </summary>
        [Theory]
        [InlineData("wdp2", Wdp2Start, "40 05 02 00 22 00 64 CD", "40 05 02 00 1A 01 32 94", "", "40 04 02 00 23 00 69", "40 04 02 00 23 00 69",
            "40 05 02 00 22 00 01 6A 40 05 02 00 22 01 01 6B 40 05 02 00 22 02 01 6C 40 05 02 00 22 03 01 6D 40 04 02 00 23 02 6B",
            "40 04 02 00 23 00 69", "40 04 02 00 31 FF 76")]
        [InlineData("wdp1", "40 05 02 00 22 00 06 6F 40 05 02 00 1A 00 63 C4 40 05 02 00 22 01 06 70 40 05 02 00 1A 01 63 C5 " +
            "40 05 02 00 22 02 06 71 40 05 02 00 1A 02 63 C6 40 05 02 00 22 03 06 72 40 05 02 00 1A 03 63 C7",
            "40 05 02 00 22 00 0A 73", "40 05 02 00 1A 01 32 94", "", "40 05 02 00 2A 00 02 73", "40 05 02 00 2A 01 02 74",
            "40 05 02 00 22 01 06 70 40 05 02 00 2A 01 01 73",
            "40 05 02 00 2A 00 02 73 40 05 02 00 2A 01 02 74 40 05 02 00 2A 02 02 75 40 05 02 00 2A 03 02 76", "40 04 02 00 31 FF 76")]
        [InlineData("heg", "48 47 06 02 23 01 00 02 2B 48 47 06 02 25 01 03 DE F2 48 47 06 02 23 02 00 02 28 48 47 06 02 25 02 03 DE F1 " +
            "48 47 06 02 23 03 00 02 29 48 47 06 02 25 03 03 DE F0 48 47 06 02 23 04 00 02 2E 48 47 06 02 25 04 03 DE F7",
            "48 47 06 02 23 01 00 64 4D", "48 47 06 02 25 02 01 F4 D9", "48 47 06 02 13 03 00 00 1B", "48 47 06 02 13 01 00 FF E6",
            "48 47 06 02 13 02 00 FF E5", "48 47 06 02 23 02 00 02 28 48 47 06 02 13 02 00 00 1A", "48 47 06 02 13 00 00 FF E7", "48 47 04 02 31 00 38")]
        [InlineData("ZT", "5A 54 02 00 00 B0 5A 54 02 01 00 B1 5A 54 02 02 00 B2 5A 54 02 03 00 B3",
            "5A 54 01 00 64 13", "", "5A 54 02 02 01 B3", "5A 54 02 00 00 B0", "5A 54 03 01 01 B3", "5A 54 03 01 00 B2",
            "5A 54 02 00 00 B0 5A 54 02 01 00 B1 5A 54 02 02 00 B2 5A 54 02 03 00 B3", "5A 54 04 FF 00 B1")]
        [InlineData("CK", CkClosed, "43 4B 01 01 64 6C", "", "43 4B 02 03 01 08", "43 4B 02 01 00 0B", "43 4B 03 02 01 08",
            "43 4B 03 02 00 09", CkClosed, "43 4B 04 00 00 0C")]
        public void Each_type_sends_its_frames(string type, string start, string light, string pulse, string open, string close,
            string hard, string soft, string closeAll, string readAll)
        {
            // Each theory row runs with a fresh device and folder, so files left by an earlier row
            // never change the start frames.
            using (var device = new Device())
            {
                var ctl = Create(type, device.Dir);
                // Pairs each action with the exact bytes it should send. The first action does
                // nothing, so the constructor's start frames are checked first.
                var steps = new (Action act, string frames)[]
                {
                    (() => { }, start),
                    (() => ctl.SetLightNum(0, 100), light),
                    (() => { (ctl as WdpLightControl2)?.SetPluseTime(1, 500); (ctl as HegLightControl)?.SetPluseTime(1, 500); }, pulse),
                    (() => ctl.OpenChannel(2), open),
                    (() => ctl.CloseChannel(0), close),
                    (() => ctl.SetHardTrigger(1), hard),
                    (() => ctl.SetSoftTrigger(1), soft),
                    (() => ctl.CloseAllChannel(), closeAll),
                    (() => ctl.ReadAllParam(), readAll),
                };
                // Next returns only the bytes logged since the previous step, so every step is
                // checked on its own bytes. An empty expectation (the pulse step for types without
                // SetPluseTime) only waits for the log to go quiet.
                foreach (var step in steps)
                {
                    step.act();
                    Assert.Equal(step.frames, device.Next(step.frames));
                }
                // After a soft trigger on channel 1, that channel's hard-trigger flag is false.
                Assert.False(ctl.bHardTrigger[1]);
                ctl.Dispose();
            }
        }

        [Fact]
        public void Light_types_switch_and_the_choice_is_kept()
        {
            // Needs no device: the manager is built in a bare folder and only its type choice and
            // its files are checked.
            string dir = Jobs.NewFolder();
            var lights = new Manager(dir, Cam);
            // The strobe and common types are switched independently, then both choices are saved
            // together.
            lights.ChangeStrobeLight(Manager.StrobeLightEnum.heg);
            lights.ChangeCommonLight(Manager.CommonLightEnum.ZT);
            lights.SaveParam();
            lights.CloseLightSoure();

            lights = new Manager(dir, Cam);
            Assert.IsType<HegLightControl>(lights.StrobeLightControl);
            Assert.IsType<ZTLightControl>(lights.CommonLightControl);
            lights.ChangeStrobeLight(Manager.StrobeLightEnum.wdp1);
            lights.SaveParam();
            // The type switched on an open manager reaches a fresh manager only through SaveParam.
            Assert.IsType<WdpLightControl1>(new Manager(dir, Cam).StrobeLightControl);

            // A type number the enums do not hold takes the default type, on a change and from the file.
            lights.ChangeStrobeLight((Manager.StrobeLightEnum)7);
            Assert.IsType<WdpLightControl2>(lights.StrobeLightControl);
            // Overwrites the manager file with out-of-range numbers for both types, then loads it.
            File.WriteAllText(Path.Combine(dir, "LightControlManger" + Cam + ".xml"), "<Data><LightControl><CurrentStrobeLightEnum>7</CurrentStrobeLightEnum>" +
                "<CurrentCommonLightEnum>5</CurrentCommonLightEnum></LightControl></Data>");
            lights = new Manager(dir, Cam);
            Assert.IsType<CKLightControl>(lights.CommonLightControl);
            lights.SaveParam();
            // After saving, both numbers read 1, the numbers of the types chosen on loading, not
            // the out-of-range values read from the file.
            Assert.Equal("1 1", Value(dir, "LightControlManger", "/Data/LightControl/CurrentStrobeLightEnum") + " " +
                Value(dir, "LightControlManger", "/Data/LightControl/CurrentCommonLightEnum"));
        }

        [Theory]
        [InlineData("wdp2")]
        [InlineData("heg")]
        public void Read_all_sends_the_request_and_only_its_14_byte_reply_sets_pulse_time_and_brightness(string type)
        {
            // A 14-byte reply; the test name makes this the only length that sets values.
            const string Reply = "40 0C 02 00 31 05 C8 0A FF 14 80 1E 01 00";
            using (var device = new Device())
            {
                var ctl = Create(type, device.Dir);
                device.Next();
                // Writes the reply bytes, then calls the port's receive handler by hand, because
                // the port's DataReceived event is never raised.
                Action<string> reply = hex => { device.Reply(hex); Deliver(Port(ctl)); };
                // Snapshot of the brightness before any reply, for the check that wrong replies
                // change nothing.
                var light = ctl.iLightNum.ToArray();
                reply(Reply);
                ctl.ReadAllParam();
                // heg and wdp2 send different request bytes of the same length (7), so one
                // expected string sets the wait for both.
                Assert.Equal(type == "heg" ? "48 47 04 02 31 00 38" : "40 04 02 00 31 FF 76", device.Next("40 04 02 00 31 FF 76"));
                reply(Reply + " 00");
                // Substring(3) drops the first byte, giving 13 bytes; the earlier call added one
                // byte, giving 15.
                reply(Reply.Substring(3));
                // The reply delivered before the request, the 15-byte one and the 13-byte one all
                // leave brightness unchanged.
                Assert.Equal(light, ctl.iLightNum);
                reply(Reply);
                // Only the exact 14-byte reply, delivered after the request, sets the four
                // brightness values and the four pulse times.
                Assert.Equal(new byte[] { 200, 255, 128, 1 }, ctl.iLightNum);
                // heg holds pulse times as ints and wdp2 as bytes, so the wdp2 array is widened
                // before the comparison.
                Assert.Equal(new[] { 5, 10, 20, 30 }, (ctl as HegLightControl)?.iPluseTime ?? ((WdpLightControl2)ctl).iPluseTime.Select(b => (int)b).ToArray());
                ctl.Dispose();
            }
        }

        [Fact]
        public void Settings_are_saved_reloaded_and_moved_to_another_folder()
        {
            // Two bare folders: settings are saved into dir, then redirected into other.
            string dir = Jobs.NewFolder(), other = Jobs.NewFolder();
            var lights = new Manager(dir, Cam);
            lights.SetDelayTime(3);
            lights.StrobeLightControl.SetLightNum(0, 100);
            ((WdpLightControl2)lights.StrobeLightControl).SetPluseTime(3, 500);
            lights.CommonLightControl.SetLightNum(1, 77);
            lights.CommonLightControl.bChannelStatus[1] = true;
            lights.CommonLightControl.SetHardTrigger(2);
            lights.SaveParam();

            // A fresh manager over the same folder proves that each value went through the files.
            var again = new Manager(dir, Cam);
            Assert.Equal(3, again.delaytime);
            Assert.Equal(100, again.StrobeLightControl.iLightNum[0]);
            // For wdp2 a pulse of 500 is read back as 50 in its byte array.
            Assert.Equal(50, ((WdpLightControl2)again.StrobeLightControl).iPluseTime[3]);
            // Channels never set keep 255, the default brightness read back here.
            Assert.Equal(new byte[] { 255, 77, 255, 255 }, again.CommonLightControl.iLightNum);
            Assert.Equal(new[] { false, true, false, false }, again.CommonLightControl.bChannelStatus);
            Assert.Equal(new[] { false, false, true, false }, again.CommonLightControl.bHardTrigger);

            // InitPath: the controllers save into the other folder; the manager's own file stays.
            again.StrobeLightControl.SetLightNum(0, 40);
            again.CommonLightControl.SetLightNum(1, 30);
            again.InitPath(other);
            again.SaveParam();
            Assert.Equal("40", Value(other, "StrobeLight", "/Data/wdLight/Configration0/iLightNum"));
            Assert.Equal("30", Value(other, "CommonLight", "/Data/LightControl/Configration1/iLightNum"));
            // InitPath redirects only later saves, so the first folder still holds the earlier
            // 100.
            Assert.Equal("100", Value(dir, "StrobeLight", "/Data/wdLight/Configration0/iLightNum"));

            // InitLightControlManger: the camera switch reads the other folder's light files.
            lights.InitLightControlManger(other);
            // lights is the first manager, still built over dir; after the switch it holds the
            // values saved into other.
            Assert.Equal(40, lights.StrobeLightControl.iLightNum[0]);
            Assert.Equal(30, lights.CommonLightControl.iLightNum[1]);
        }

        [Fact]
        public void Serial_settings_file_keeps_end_type_and_threshold()
        {
            // Only the serial settings class is tested here, against its own file in a new folder;
            // no device is needed.
            string file = Path.Combine(Jobs.NewFolder(), "serial.xml");
            var port = new dvSerialPort();
            port.InitializeCom(file);
            port.vEndType = ReceiveEndType.依据回车符;
            port.SetReceivedBytesThreshold(8);
            port.RsPortName = "COM7";
            port.SaveParameters();

            var again = new dvSerialPort();
            again.InitializeCom(file);
            Assert.Equal(ReceiveEndType.依据回车符, again.vEndType);
            Assert.Equal(8, again.ReceivedBytesThreshold);
            Assert.Equal("COM7", again.RsPortName);
            // Parity was never set, so Even is the default that the first port wrote into the
            // file.
            Assert.Equal(System.IO.Ports.Parity.Even, again.RsParity);
        }

        static void Set(ComboBox cbx, int index)
        {
            // Focus comes first, so the change is made on the focused control, as a user would
            // make it.
            cbx.Focus();
            cbx.SelectedIndex = index;
        }

        static void Set(CheckBox chk, bool value)
        {
            chk.Focus();
            chk.Checked = value;
        }

        [Fact]
        public void Light_dialog_from_the_host_reaches_the_device_and_the_files()
        {
            // Two devices share one folder: COM1 for the strobe controller and COM2 for the common
            // one.
            using (var device = new Device())
            using (var common = new Device("COM2", device))
            {
                // Written before the host starts, so the common controller opens COM2 and sends
                // its bytes to the second device.
                File.WriteAllText(Path.Combine(device.Dir, "CommonSerial" + Cam + ".xml"), "<SerialPorts><vEndType>1</vEndType><Port><PortName>COM2</PortName>" +
                    "<BaudRate>9600</BaudRate><Parity>0</Parity><DataBits>8</DataBits><StopBits>1</StopBits></Port></SerialPorts>");
                // The handler is queued before Main runs, because Main opens the dialog and blocks
                // until it closes.
                Dialogs.Expect<FrmLightControl>(f =>
                {
                    Assert.NotNull(f.Icon);
                    Assert.Equal("wdp2", f.Find<ComboBox>("cbxStrobeType").Text);
                    Assert.Equal("CK", f.Find<ComboBox>("cbxCommonType").Text);
                    Assert.Equal(990, f.Find<NumericUpDown>("nudStrobePulse0").Value);
                    // Index 2 selects the strobe type whose frames and saved number (2) are
                    // checked after the dialog.
                    Set(f.Find<ComboBox>("cbxStrobeType"), 2);
                    f.Find<NumericUpDown>("nudDelay").Value = 20;
                    f.Find<NumericUpDown>("nudStrobeLight0").Value = 100;
                    f.Find<NumericUpDown>("nudStrobePulse1").Value = 500;
                    // Index 0 selects the common type whose frames the COM2 device must receive.
                    Set(f.Find<ComboBox>("cbxCommonType"), 0);
                    Set(f.Find<CheckBox>("chkCommonOpen1"), true);
                    f.Find<NumericUpDown>("nudCommonLight1").Value = 77;
                    Set(f.Find<CheckBox>("chkCommonHard2"), true);
                    Set(f.Find<CheckBox>("chkStrobeHard3"), false);
                    Assert.Equal(2, f.Find<NumericUpDown>("nudStrobeLight3").Value);
                    // Save writes the files; Cancel then only closes the dialog, and the checks
                    // below read what Save wrote.
                    f.Find<Button>("btnSave").PerformClick();
                    f.Find<Button>("btnCancel").PerformClick();
                });
                // The --light argument with a folder and a camera suffix runs only the light
                // dialog, and Main returns 0.
                Assert.Equal(0, Host.Program.Main(new[] { "--light", device.Dir, Cam }));
                Dialogs.Done();

                string strobe = device.Next(), normal = common.Next();
                // Contains checks that each frame occurs somewhere in the log; neither order nor
                // extra frames are checked.
                foreach (string frame in new[] { "48 47 06 02 23 01 00 01 28", "48 47 06 02 23 01 00 64 4D", "48 47 06 02 25 02 01 F4 D9", "48 47 06 02 13 04 00 00 1C" })
                    Assert.Contains(frame, strobe);
                foreach (string frame in new[] { "5A 54 02 03 00 B3", "5A 54 02 01 01 B2", "5A 54 01 01 4D FD", "5A 54 03 02 01 B4" })
                    Assert.Contains(frame, normal);
                // The manager file records the strobe type, the common type and the delay as the
                // dialog set them.
                Assert.Equal("2 0 20", string.Join(" ", new[] { "CurrentStrobeLightEnum", "CurrentCommonLightEnum", "delaytime" }
                    .Select(n => Value(device.Dir, "LightControlManger", "/Data/LightControl/" + n))));
                Assert.Equal("100", Value(device.Dir, "StrobeLight", "/Data/wdLight/Configration0/iLightNum"));
                Assert.Equal("500", Value(device.Dir, "StrobeLight", "/Data/wdLight/Configration1/iPluseTime"));
                Assert.Equal("77 True", Value(device.Dir, "CommonLight", "/Data/LightControl/Configration1/iLightNum") + " " +
                    Value(device.Dir, "CommonLight", "/Data/LightControl/Configration1/bChannelStatus"));
                Assert.Equal("True", Value(device.Dir, "CommonLight", "/Data/LightControl/Configration2/bHardTrigger"));
            }
        }

        [Fact]
        public void Serial_dialog_shows_changes_and_tests_the_port()
        {
            using (var device = new Device())
            {
                var lights = new Manager(device.Dir, Cam);
                // Discards the start frames, so the later Next returns only what the dialog sends.
                device.Next(Started);
                var port = Port(lights.StrobeLightControl);
                string received = null;
                // Handlers run in the order the dialogs open: the main form opens the serial
                // dialog, then the main form is cancelled.
                Dialogs.Expect<FrmLightControl>(f => f.Find<Button>("btnStrobeSerial").PerformClick());
                Dialogs.Expect<ucSerialPort>(s =>
                {
                    Assert.Equal("频闪光源串口", s.Text);
                    Assert.Equal("COM1", s.Find<TextBox>("tbxCom").Text);
                    // The label joins port name, baud rate, parity, data bits and stop bits with
                    // dots.
                    Assert.Equal("COM1.9600.Even.8.Two", s.Find<Label>("lblSerialDesp").Text);
                    var open = s.Find<Button>("BtnOpenPort");
                    // The port starts open, so the first click closes it and the label switches to
                    // the closed-state text.
                    open.PerformClick();
                    Assert.False(port.PortIsOpen);
                    Assert.StartsWith("串口关闭状态:", s.Find<Label>("lblSerialDesp").Text);
                    s.Find<ComboBox>("cbxBaudRate").SelectedItem = "19200";
                    s.Find<ComboBox>("cbxParity").SelectedItem = "None";
                    // Reopening applies the baud rate and parity just chosen.
                    open.PerformClick();
                    Assert.True(port.PortIsOpen);
                    Assert.Equal("COM1.19200.None.8.Two", s.Find<Label>("lblSerialDesp").Text);
                    s.Find<TextBox>("tbxSender").Text = "AB";
                    // The text AB is sent as its ASCII bytes 41 42, which the device logs.
                    s.Find<Button>("btnSend").PerformClick();
                    Set(s.Find<ComboBox>("cbxReceivedEndType"), 0);
                    // The reply is written and delivered while the dialog is open, so its text box
                    // shows what was received.
                    device.Reply("4F 4B 0D");
                    Deliver(port);
                    received = s.Find<TextBox>("tbxReceive").Text;
                    s.Find<Button>("btnCancel").PerformClick();
                });
                Dialogs.Expect<FrmLightControl>(f => f.Find<Button>("btnCancel").PerformClick());
                // ShowFormDlg returns true even though both dialogs end with Cancel.
                Assert.True(lights.ShowFormDlg());
                Dialogs.Done();
                Assert.Equal("OK", received);
                Assert.Equal("41 42", device.Next("41 42"));
                // The serial dialog saved the new baud rate, and parity None is stored as 0, its
                // System.IO.Ports value.
                Assert.Equal("19200 0", Value(device.Dir, "StrobeSerial", "/SerialPorts/Port/BaudRate") + " " + Value(device.Dir, "StrobeSerial", "/SerialPorts/Port/Parity"));
                lights.CloseLightSoure();
            }
        }

        [Fact]
        public void Closing_the_lights_closes_every_channel_then_releases_the_ports()
        {
            using (var device = new Device())
            {
                var lights = new Manager(device.Dir, Cam);
                // The strobe switch sends its start frames, which Next then discards.
                lights.ChangeStrobeLight(Manager.StrobeLightEnum.wdp1);
                device.Next();
                // Closing sends the close frames for every channel, strobe controller first and
                // common controller second, before the ports are released.
                lights.CloseLightSoure();
                string closed = "40 05 02 00 2A 00 02 73 40 05 02 00 2A 01 02 74 40 05 02 00 2A 02 02 75 40 05 02 00 2A 03 02 76 " + CkClosed;
                Assert.Equal(closed, device.Next(closed));
                Assert.False(Port(lights.StrobeLightControl).PortIsOpen || Port(lights.CommonLightControl).PortIsOpen);
            }
        }
    }
}

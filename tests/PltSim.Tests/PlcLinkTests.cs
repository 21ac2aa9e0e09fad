/*
 * Runs each PLC link end to end through CComnica against a Python PLC stub process started from
 * stubs/plcstub.py. Each test queues a command with ComiCmdRegs, then pumps ComnicaExe until the
 * PLC image or the stub's memory shows the result. The nested Plc class starts the stub and sends
 * it one-line control commands (SET, GET, BAD, QUIT). It also sets the static CComFunc.EnvSet so
 * the image covers words 100..101 of one device kind. Because EnvSet, bReStartReq and bComPortChg
 * are static, every Plc rewrites them before building the link.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    // The four PLC links, each driven through CComnica against the stand-in PLC (stubs/plcstub.py).
    public class PlcLinkTests
    {
        // link: the stand-in's option, maker, type, comiType, device kind, the stand-in's area name
        public static readonly object[][] Links = {
            new object[] { "--mc", 2, 0, 0, 4, "D" },           // Mitsubishi MC 3E binary over TCP (CMitsuLan)
            new object[] { "--fins", 1, 0, 0, 2, "DM" },        // Omron FINS over TCP (COmronLan)
            new object[] { "--fx", 2, 2, 1, 4, "D" },           // Mitsubishi FX serial (CMitsuSio)
            new object[] { "--hostlink", 1, 0, 1, 2, "DM" },    // Omron Host Link serial (COmronSio)
        };

        /// <summary>
        /// Round trip for each link: a read (command 1) fills the image, then a write (command 2)
        /// changes the stub's memory.
        /// </summary>
        [Theory]
        [MemberData(nameof(Links))]
        public void ReadsAWordIntoTheImageAndWritesOneToThePlc(string link, int maker, int type, int comiType, int kind, string area)
        {
            using (Plc plc = new Plc(link, maker, type, comiType, kind)) {
                plc.Ctl("SET " + area + " 100 1234");
                plc.Com.ComiCmdRegs(1, 0, null);
                // SET and GET use hex digits, so "1234" arrives as 0x1234 and GET answers "BEEF"
                // for 0xBEEF.
                Assert.True(plc.Pump(10, () => plc.Image(100) == 0x1234));

                WRT_DEV[] dev = new WRT_DEV[2];
                dev[0].sDevKnd = (short)kind; dev[0].iDevAdr = 101; dev[0].usVal = 0xBEEF; dev[0].sAcceType = 2;
                // An sDevKnd of -1 ends the list of words to write, so only dev[0] is sent.
                dev[1].sDevKnd = -1;
                plc.Com.ComiCmdRegs(2, 0, dev);
                Assert.True(plc.Pump(10, () => plc.Ctl("GET " + area + " 101") == "BEEF"));
            }
        }

        [Theory]
        [MemberData(nameof(Links))]
        public void AReplyWithABadEndCodeOrFcsIsNotTakenIntoTheImage(string link, int maker, int type, int comiType, int kind, string area)
        {
            using (Plc plc = new Plc(link, maker, type, comiType, kind)) {
                plc.Ctl("SET " + area + " 100 1234");
                plc.Ctl("BAD 1");
                plc.Com.ComiCmdRegs(1, 0, null);
                // The condition never holds, so the pump runs its full 1.5 seconds, giving the bad
                // replies time to arrive and be rejected.
                plc.Pump(1.5, () => false);
                Assert.Equal(0, plc.Image(100));

                plc.Ctl("BAD 0");                   // the same read with good replies is taken
                // The bad replies may have dropped the link, as the FINS test shows, so it is
                // marked connected again before the good read.
                plc.Main.bConnectOk = true;
                plc.Com.ComiCmdRegs(1, 0, null);
                Assert.True(plc.Pump(10, () => plc.Image(100) == 0x1234));
            }
        }

        // FINS: a read or a write whose every reply is refused is sent 3 times, then the link is
        // taken as lost.
        [Fact]
        public void AFinsCommandRefusedThreeTimesDropsTheLink()
        {
            using (Plc plc = new Plc("--fins", 1, 0, 0, 2)) {
                plc.Ctl("BAD 1");
                plc.Com.ComiCmdRegs(1, 0, null);
                // Dropping the link shows as bConnectOk turning false within the five-second pump.
                Assert.True(plc.Pump(5, () => !plc.Main.bConnectOk));

                plc.Main.bConnectOk = true;
                WRT_DEV[] dev = new WRT_DEV[2];
                dev[0].sDevKnd = 2; dev[0].iDevAdr = 101; dev[0].usVal = 0xBEEF; dev[0].sAcceType = 2;
                dev[1].sDevKnd = -1;
                plc.Com.ComiCmdRegs(2, 0, dev);
                Assert.True(plc.Pump(5, () => !plc.Main.bConnectOk));
            }
        }

        // A read whose connection closes with no reply takes nothing into the image, not the
        // bytes left from the reply before.
        [Theory]
        [InlineData("--mc", 2, 0, 0, 4, "D")]
        [InlineData("--fins", 1, 0, 0, 2, "DM")]
        public void AReadLeftUnansweredTakesNothingIntoTheImage(string link, int maker, int type, int comiType, int kind, string area)
        {
            using (Plc plc = new Plc(link, maker, type, comiType, kind)) {
                plc.Ctl("SET " + area + " 100 1234");
                plc.Com.ComiCmdRegs(1, 0, null);
                Assert.True(plc.Pump(10, () => plc.Image(100) == 0x1234));
                // Image returns a reference, so this clears the image word itself; a leftover
                // 0x1234 taken from the earlier reply would then show.
                plc.Image(100) = 0;
                plc.Ctl("BAD 2");
                plc.Com.ComiCmdRegs(1, 0, null);
                plc.Pump(1.5, () => false);
                Assert.Equal(0, plc.Image(100));
            }
        }

        [Theory]
        [InlineData("--mc", 2, 0, 0, 4, "D")]
        [InlineData("--fins", 1, 0, 0, 2, "DM")]
        public void ALanLinkResumesAfterComiStop(string link, int maker, int type, int comiType, int kind, string area)
        {
            using (Plc plc = new Plc(link, maker, type, comiType, kind)) {
                plc.Ctl("SET " + area + " 100 1234");
                // One ComnicaExe with bComiStop set lets the link act on the stop before
                // communication resumes.
                plc.Main.bComiStop = true;          // 通信停止
                plc.Com.ComnicaExe();
                plc.Main.bComiStop = false;         // 通信
                plc.Com.ComiCmdRegs(1, 0, null);
                Assert.True(plc.Pump(10, () => plc.Image(100) == 0x1234));
            }
        }

        [Fact]
        public void TheImageSavedAtComiStopIsWrittenBackAtResume()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try {
                using (Plc plc = new Plc("--mc", 2, 0, 0, 4)) {
                    CMainSeq seq = TestPlant.Get<CMainSeq>(plc.Main, "MainSeq");
                    CAutoSim sim = TestPlant.Get<CAutoSim>(plc.Main, "AutoSim");
                    // Sizes the simulation's copy of the image before the stop saves it.
                    sim.PlcImgMemorySet();                          // sized to the image, as at a restart
                    TestPlant.Get<CComFunc>(plc.Main, "ComFunc").strProjDirCom = dir;
                    plc.Ctl("SET D 100 1234");
                    plc.Com.ComiCmdRegs(1, 0, null);
                    Assert.True(plc.Pump(10, () => plc.Image(100) == 0x1234));
                    TestPlant.Call(plc.Main, "ComiStopButton_Click", null, EventArgs.Empty);     // 通信停止 saves RsumSetFile.bin
                    plc.Ctl("SET D 100 0000");                      // the PLC loses D100 while stopped
                    TestPlant.Call(plc.Main, "ComiStopButton_Click", null, EventArgs.Empty);     // 通信

                    // MainSeqTimer and AutoSimTimer run with the link until the saved D100 is back.
                    Assert.True(plc.Pump(10, () => { seq.MainSeqExe(); sim.AutoSimExe(); return plc.Ctl("GET D 100") == "1234"; }));
                }
            }
            finally {
                Directory.Delete(dir, true);
            }
        }

        // A resume file holding another type than the saved image is refused at 通信, before
        // that type is built.
        [Fact]
        public void AResumeFileOfAnotherTypeIsRefusedUnbuilt()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            MainForm main = TestPlant.Make();
            try {
                TestPlant.Get<CComFunc>(main, "ComFunc").strProjDirCom = dir;
                // The resume file is filled with a Probe object, a type other than the saved
                // image.
                using (FileStream fs = File.Create(Path.Combine(dir, CComFunc.strRsumSetFile))) {
                    new BinaryFormatter().Serialize(fs, new Probe());
                }
                // With bComiStop set, the click takes the 通信 (resume) path that reads the resume
                // file.
                main.bComiStop = true;
                Assert.ThrowsAny<Exception>(() => TestPlant.Call(main, "ComiStopButton_Click", null, EventArgs.Empty));     // 通信
                // bBuilt stays false only if the Probe's OnDeserialized callback never ran, so no
                // Probe object was built from the file.
                Assert.False(Probe.bBuilt);
            }
            finally {
                main.Dispose();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Serializable so BinaryFormatter can write it into the resume file.
        /// </summary>
        [Serializable]
        class Probe
        {
            /// <summary>
            /// Static because the callback runs on whatever object deserialization would build,
            /// which the test never sees.
            /// </summary>
            public static bool bBuilt;

            [OnDeserialized]
            void Built(StreamingContext context) { bBuilt = true; }
        }

        // A MainForm whose EnvSet points at a running stand-in, reading D/DM 100..101.
        class Plc : IDisposable
        {
            public MainForm Main;
            public CComnica Com;
            CPlcImg img;
            Process proc;
            StreamReader ctlIn;
            StreamWriter ctlOut;
            int kind;

            /// <summary>
            /// Starts the stub, waits until it is ready, opens its control socket, then builds a
            /// MainForm whose link is configured for this stub.
            /// </summary>
            public Plc(string link, int maker, int type, int comiType, int kind)
            {
                this.kind = kind;
                int port = FreePort(), ctl = FreePort();
                // A LAN link gives the stub the free TCP port. A serial link gives it the name
                // COM1 instead, and Dispose deletes a file of that name from the working
                // directory.
                proc = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs/plcstub.py") + "\" --time 120 --ctl " + ctl + " " + link + " " + (comiType == 0 ? port.ToString() : "COM1")) {
                    UseShellExecute = false, RedirectStandardOutput = true });
                // Blocks until the stub reports ready, so its control port is listening before the
                // connect below.
                Assert.Equal("plcstub ready", proc.StandardOutput.ReadLine());
                TcpClient c = new TcpClient("127.0.0.1", ctl);
                ctlIn = new StreamReader(c.GetStream());
                // AutoFlush and a "\n" line ending send each control command at once, so Ctl can
                // wait for its one-line reply.
                ctlOut = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\n" };

                Main = new MainForm();
                // Comnica and PlcImg are private instance fields of MainForm, so they are reached
                // by reflection.
                Com = (CComnica)typeof(MainForm).GetField("Comnica", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
                img = (CPlcImg)typeof(MainForm).GetField("PlcImg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
                CComFunc.bReStartReq = CComFunc.bComPortChg = false;
                CComFunc.EnvSet.iPlcMaker = maker;
                CComFunc.EnvSet.iTypeNmb = type;
                CComFunc.EnvSet.iComiType = comiType;
                CComFunc.EnvSet.strIpAdr = "127.0.0.1";
                // Only element 0 of each parameter array, the port, is set; the other six stay
                // zero.
                CComFunc.EnvSet.iMitsuLanPalam = new int[7];
                CComFunc.EnvSet.iOmronLanPalam = new int[7];
                CComFunc.EnvSet.iMitsuLanPalam[0] = CComFunc.EnvSet.iOmronLanPalam[0] = port;
                CComFunc.EnvSet.iComPort = 0;                                   // COM1
                CComFunc.EnvSet.iBps = 2;
                // Clears 6*30 elements of each top/end table, so that only the entry set below
                // remains: row kind-1, column 0, addresses 100..101.
                Array.Clear(CComFunc.EnvSet.iInDevTop, 0, 6 * 30);
                Array.Clear(CComFunc.EnvSet.iInDevEnd, 0, 6 * 30);
                Array.Clear(CComFunc.EnvSet.iOutDevTop, 0, 6 * 30);
                Array.Clear(CComFunc.EnvSet.iOutDevEnd, 0, 6 * 30);
                CComFunc.EnvSet.iInDevTop[kind - 1, 0] = 100;
                CComFunc.EnvSet.iInDevEnd[kind - 1, 0] = 101;
                // This order matters: first the top/end addresses, then the image memory sized
                // from them, then the link built from EnvSet.
                img.DevTopEndSet();
                img.PlcImgMemorySet();
                Com.ComiDefMake();
                Main.bConnectOk = true;
                if (comiType == 1) {
                    // The serial tests need the ptyioctl preload library in LD_PRELOAD; without it
                    // the assertion fails here.
                    Assert.Contains("ptyioctl", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
                    // The Host Link path opens the port after a SerialPort.GetPortNames() check, which
                    // Mono answers with /dev/tty* names only; the FX opener sets the same port.
                    string open = maker == 2 ? "ComPortInitOpen" : "Fx_SioInitOpen";
                    typeof(MainForm).GetMethod(open, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, null);
                }
            }

            public string Ctl(string line)
            {
                ctlOut.WriteLine(line);
                return ctlIn.ReadLine();
            }

            /// <summary>
            /// Maps a device address to its image word. With the top address 100, address 101 is
            /// column 1 in row kind-1.
            /// </summary>
            public ref ushort Image(int addr)
            {
                return ref img.usPlcMemory[kind - 1, addr - img.iDevTopAdr[kind - 1]];
            }

            // Runs the link as AutoSimTimer does, until done() or the time is up.
            public bool Pump(double seconds, Func<bool> done)
            {
                // Checks done() after each link step and a 5 ms sleep; DoEvents lets form and
                // timer messages run between steps.
                for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; ) {
                    Com.ComnicaExe();
                    Application.DoEvents();
                    Thread.Sleep(5);
                    if (done()) {
                        return true;
                    }
                }
                return false;
            }

            static int FreePort()
            {
                // Binding to port 0 lets the system choose a free port, which is read back and
                // released for the stub or control socket.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                return port;
            }

            public void Dispose()
            {
                // The form's serial port and the form itself are closed before QUIT ends the stub.
                // The wait is capped at five seconds, so a stub that hangs cannot stall the run.
                Main.ComPortClose();
                Main.Dispose();
                Ctl("QUIT");
                proc.WaitForExit(5000);
                File.Delete("COM1");
            }
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class ScheduleTests
    {
        [Fact]
        public void SavedStepRunsAtItsTimeAndWritesItsValues()
        {
            MainForm main = TestPlant.Make();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            CSchedulePrc sched = TestPlant.Get<CSchedulePrc>(main, "ScheduleMain");
            CAutoSim sim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            comfunc.strProjDirCom = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

            // The schedule button opens the form, which the run marks.
            TestPlant.Call(main, "ScheduleButton_Click", null, EventArgs.Empty);
            Assert.True(main.bSchedDsp);

            // Step 0 at this minute sets D100 = 1234; saved, then read back as at project open.
            DateTime now = DateTime.Now;
            sched.ScheduleData[0].usHour = (ushort)now.Hour;
            sched.ScheduleData[0].usMinit = (ushort)now.Minute;
            sched.ScheduleData[0].usSh_SetData[0] = 1234;
            sched.iSch_D_Memory[0] = 100;
            sched.ScheduleData_FileWrite();
            sched.ScheduleData_FileRead();
            sched.bSchdlRun = true;
            for (int i = 0; i < 50; i++)
            {
                sched.ScheduleActMain();
            }
            Assert.Equal(1234, sim.usPlcMemManSim[3, 0]);
            System.Windows.Forms.Application.OpenForms["ScheduleForm"].Close();
            Assert.False(main.bSchedDsp);
            main.Dispose();
        }

        // 10:30 typed into step 0's hour cell: 保存 says what it takes and saves nothing.
        [Fact]
        public void SaveRefusesTextThatIsNotANumber()
        {
            MainForm main = TestPlant.Make();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            comfunc.strProjDirCom = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            TestPlant.Call(main, "ScheduleButton_Click", null, EventArgs.Empty);
            Form form = Application.OpenForms["ScheduleForm"];
            try
            {
                TestPlant.Get<DataGridView>(form, "SchedTimeGridViewEx")[1, 0].Value = "10:30";
                Assert.Equal("0から65535までの整数を入力してください。", TestPlant.Answer(() => TestPlant.Call(form, "SaveButton_Click", null, EventArgs.Empty)));
                Assert.Empty(System.IO.Directory.GetFiles(comfunc.strProjDirCom));
            }
            finally
            {
                form.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void ScheduleRunsOnWithItsWindowClosed()
        {
            MainForm main = TestPlant.Make();
            CSchedulePrc sched = TestPlant.Get<CSchedulePrc>(main, "ScheduleMain");

            // Started in the window, which is then closed; a minute later the run looks at its
            // next step, which is unused.
            TestPlant.Call(main, "ScheduleButton_Click", null, EventArgs.Empty);
            sched.bSchdlRun = true;
            Application.OpenForms["ScheduleForm"].Close();
            typeof(CSchedulePrc).GetField("DtProcSv", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(sched, DateTime.Now.AddMinutes(-1));
            for (int i = 0; i < 50; i++)
            {
                sched.ScheduleActMain();
            }
            Assert.False(main.bSchedDsp);
            main.Dispose();
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    // 模擬動作設定一覧: its 新規編集, 複写 and 削除 buttons on the project's pages.
    public class Mogi_ListFormTests
    {
        // The test plant with pages 1 to iPages saved in a project folder of their own (page n
        // named "動作n", the level switch X0.1 in row 1, column 1), and the list opened on them
        // as 模擬動作 in the settings does.
        internal static Mogi_ListForm Open(int iPages, out MainForm main, out CComFunc com)
        {
            main = TestPlant.Make();
            com = TestPlant.Get<CComFunc>(main, "ComFunc");
            com.strProjDirCom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Mogi" + Guid.NewGuid().ToString("N"))).FullName;
            com.ActDefBufAllClear(ref CDataBase.MainActDataSim, 200);
            for (int i = 0; i < iPages; i++) {
                CDataBase.MainActDataSim[i].bDef = true;
                CDataBase.MainActDataSim[i].strSim_Name = "動作" + (i + 1);
                Put(i, 1, 18, CCommDef.ACT_COMD.CMD_IN, 1, 0, 1, 1, 3);
                com.ActDefFileMakeSave(i);
            }
            Mogi_ListForm list = new Mogi_ListForm(null, TestPlant.Get<CActPaint>(main, "ActPaintMain"), com, null, TestPlant.Get<CAutoSim>(main, "AutoSim"), main);
            list.Show();
            list.Mogi_ListFormInit();
            return list;
        }

        // Puts an element, with its image and operand data, in row 1 of a page.
        internal static void Put(int iPage, int iCol, int iImage, CCommDef.ACT_COMD cmd, params int[] data)
        {
            ACT_DATA_EMT[] emt = CDataBase.MainActDataSim[iPage].ActDataLine[0].ActDataEmt;
            emt[iCol].iCol = iCol;
            emt[iCol].iActImage = iImage;
            emt[iCol].sKind = 1;
            emt[iCol].sActComd = (short)cmd;
            Array.Copy(data, emt[iCol].iActOpeData, data.Length);
        }

        // Clicks a page's row in the list.
        internal static void Select(Mogi_ListForm list, int iRow)
        {
            TestPlant.Call(list, "Mogi_GridViewEx_CellClick", null, new DataGridViewCellEventArgs(2, iRow));
        }

        static void Press(Mogi_ListForm list, string button)
        {
            ((Button)list.Controls.Find(button, true)[0]).PerformClick();
        }

        internal static void Close(Mogi_ListForm list, MainForm main, CComFunc com)
        {
            list.Close();
            main.Dispose();
            Directory.Delete(com.strProjDirCom, true);
        }

        [Fact]
        public void CopyAddsThePageAfterTheLastAndSavesIt()
        {
            MainForm main;
            CComFunc com;
            Mogi_ListForm list = Open(1, out main, out com);
            try {
                Select(list, 0);
                Press(list, "CopyButton");

                Assert.Equal("動作1", TestPlant.Get<DataGridViewEx>(list, "Mogi_GridViewEx")[2, 1].Value);
                com.ActDefFileRead();           // opening the project reads the pages back
                ACT_DATA_SIM copy = CDataBase.MainActDataSim[1];
                Assert.True(copy.bDef);
                Assert.Equal("動作1", copy.strSim_Name);
                Assert.Equal((short)CCommDef.ACT_COMD.CMD_IN, copy.ActDataLine[0].ActDataEmt[1].sActComd);
                Assert.Equal(1, copy.ActDataLine[0].ActDataEmt[1].iActOpeData[2]);
            }
            finally {
                Close(list, main, com);
            }
        }

        // The blank row of an undefined page before a defined one is not a page to copy:
        // clicking it and pressing 複写 asks for a page and adds none.
        [Fact]
        public void CopyOfABlankRowAsksForAPage()
        {
            MainForm main;
            CComFunc com;
            Mogi_ListForm list = Open(2, out main, out com);
            try {
                CDataBase.MainActDataSim[0].bDef = false;       // only page 2 left
                list.Mogi_ListFormInit();
                Select(list, 0);
                Assert.Equal("複写元の動作定義を選択してください。", TestPlant.Answer(() => Press(list, "CopyButton")));

                Assert.False(CDataBase.MainActDataSim[2].bDef);
                Assert.False(File.Exists(Path.Combine(com.strProjDirCom, "ActDef03.csv")));
                Assert.Equal(2, TestPlant.Get<DataGridViewEx>(list, "Mogi_GridViewEx").Rows.Count);
            }
            finally {
                Close(list, main, com);
            }
        }

        [Fact]
        public void DeleteAsksThenRemovesThePageAndItsFile()
        {
            MainForm main;
            CComFunc com;
            Mogi_ListForm list = Open(2, out main, out com);
            try {
                Select(list, 0);
                Assert.Contains("削除すると元には戻せません", TestPlant.Answer(() => Press(list, "DeleteButton")));

                Assert.False(CDataBase.MainActDataSim[0].bDef);
                Assert.False(File.Exists(Path.Combine(com.strProjDirCom, "ActDef01.csv")));
                Assert.True(CDataBase.MainActDataSim[1].bDef);      // the other page stays, in its row
                DataGridViewEx grid = TestPlant.Get<DataGridViewEx>(list, "Mogi_GridViewEx");
                Assert.Equal("", grid[2, 0].Value);
                Assert.Equal("動作2", grid[2, 1].Value);
            }
            finally {
                Close(list, main, com);
            }
        }

        // A double-click in the editor before any cell is chosen does nothing.
        [Fact]
        public void EditorDoubleClickBeforeAnyCellDoesNothing()
        {
            MainForm main;
            CComFunc com;
            Mogi_ListForm list = Open(1, out main, out com);
            try {
                Select(list, 0);
                Press(list, "Kizon_EditButton");
                Mogi_ActDefForm editor = TestPlant.Get<Mogi_ActDefForm>(list, "Mogi_ActDefLt1");
                TestPlant.Call(editor, "Mogi_ActPictureBox_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 300, 100, 0));

                Assert.False(editor.bEditCmdFormsDsp);              // no edit window opened
            }
            finally {
                Close(list, main, com);
            }
        }

        // The trial keeps three pages: a fourth, new or copied, is refused with a message.
        [Fact]
        public void TrialRefusesAFourthNewPageAndAFourthCopy()
        {
            MainForm main;
            CComFunc com;
            Mogi_ListForm list = Open(3, out main, out com);
            try {
                Assert.Contains("試用版のため", TestPlant.Answer(() => Press(list, "NewEditButton")));
                Assert.Null(TestPlant.Get<Mogi_ActDefForm>(list, "Mogi_ActDefLt1"));      // no editor opened

                Select(list, 0);
                Assert.Contains("試用版のため", TestPlant.Answer(() => Press(list, "CopyButton")));
                Assert.False(CDataBase.MainActDataSim[3].bDef);
                Assert.False(File.Exists(Path.Combine(com.strProjDirCom, "ActDef04.csv")));
                Assert.Equal(3, TestPlant.Get<DataGridViewEx>(list, "Mogi_GridViewEx").Rows.Count);
            }
            finally {
                Close(list, main, com);
            }
        }
    }
}

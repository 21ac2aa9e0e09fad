using System;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    // 検索 in the action editor: the device typed is looked for in the page shown, then in the others.
    public class SerchFormTests
    {
        // Page 1 of the list's iPages test pages opened in the editor, and the editor's 検索 pressed.
        // The pages after the first also write D100 by a data output in row 1, column 2.
        static SerchForm Open(int iPages, out Mogi_ActDefForm editor, out Mogi_ListForm list, out MainForm main, out CComFunc com)
        {
            list = Mogi_ListFormTests.Open(iPages, out main, out com);
            for (int i = 1; i < iPages; i++) {
                Mogi_ListFormTests.Put(i, 2, 121, CCommDef.ACT_COMD.CMD_DATAOUT, 4, 100, 99, 0, 0);
            }
            list.Mogi_ListFormInit();           // the list copies the pages again
            Mogi_ListFormTests.Select(list, 0);
            ((Button)list.Controls.Find("Kizon_EditButton", true)[0]).PerformClick();
            editor = TestPlant.Get<Mogi_ActDefForm>(list, "Mogi_ActDefLt1");
            ((Button)editor.Controls.Find("SearchButton", true)[0]).PerformClick();
            return TestPlant.Get<SerchForm>(editor, "SerchFormMogi");
        }

        static void Search(SerchForm form, string strDev)
        {
            form.Controls["SearchTextBox"].Text = strDev;
            ((Button)form.Controls["SearchButton"]).PerformClick();
        }

        [Fact]
        public void DeviceUsedInThePageIsSelected()
        {
            Mogi_ActDefForm editor;
            Mogi_ListForm list;
            MainForm main;
            CComFunc com;
            SerchForm form = Open(1, out editor, out list, out main, out com);
            try {
                Search(form, "X001");

                Assert.Equal(1, TestPlant.Get<int>(editor, "iSelCol"));
                Assert.Equal(0, TestPlant.Get<int>(editor, "iSelRow"));
                Assert.True(form.Visible);          // open for the next press
            }
            finally {
                Mogi_ListFormTests.Close(list, main, com);
            }
        }

        // A data output in another page is found as a contact there is: the page opens in the
        // second editor with the hit marked.
        [Fact]
        public void DataOutputInAnotherPageIsFound()
        {
            Mogi_ActDefForm editor;
            Mogi_ListForm list;
            MainForm main;
            CComFunc com;
            SerchForm form = Open(2, out editor, out list, out main, out com);
            try {
                Assert.Null(TestPlant.Answer(() => Search(form, "D100")));     // no 「全て検索しました。」

                Assert.Equal(2, TestPlant.Get<int>(list, "iEditScr2"));
                Mogi_ActDefForm hit = TestPlant.Get<Mogi_ActDefForm>(list, "Mogi_ActDefLt2");
                Assert.Equal(2, TestPlant.Get<int>(hit, "iSelCol"));
                Assert.Equal(0, TestPlant.Get<int>(hit, "iSelRow"));
            }
            finally {
                Mogi_ListFormTests.Close(list, main, com);
            }
        }

        [Fact]
        public void DeviceUsedNowhereEndsWithTheMessage()
        {
            Mogi_ActDefForm editor;
            Mogi_ListForm list;
            MainForm main;
            CComFunc com;
            SerchForm form = Open(1, out editor, out list, out main, out com);
            try {
                Assert.Equal("全て検索しました。", TestPlant.Answer(() => Search(form, "Y005")));

                Assert.Equal(-1, TestPlant.Get<int>(editor, "iSelCol"));
                Assert.False(TestPlant.Get<bool>(editor, "bSrchForm"));    // the search form closed
            }
            finally {
                Mogi_ListFormTests.Close(list, main, com);
            }
        }
    }
}

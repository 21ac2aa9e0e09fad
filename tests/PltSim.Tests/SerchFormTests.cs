using System;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    // 検索 in the action editor: the device typed is looked for in the page shown, then in the others.
    public class SerchFormTests
    {
        // Page 1 of the list's test pages opened in the editor, and the editor's 検索 pressed.
        static SerchForm Open(out Mogi_ActDefForm editor, out Mogi_ListForm list, out MainForm main, out CComFunc com)
        {
            list = Mogi_ListFormTests.Open(1, out main, out com);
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
            SerchForm form = Open(out editor, out list, out main, out com);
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

        [Fact]
        public void DeviceUsedNowhereEndsWithTheMessage()
        {
            Mogi_ActDefForm editor;
            Mogi_ListForm list;
            MainForm main;
            CComFunc com;
            SerchForm form = Open(out editor, out list, out main, out com);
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

using System;
using System.Reflection;
using System.Windows.Forms;

namespace PltSim.Tests
{
    // The program as it starts (MainForm joins CComFunc, CDataBase, CPlcImg and CAutoSim), with a
    // small Mitsubishi plant: X0-X1, Y0-Y1 and D100-D101 in the image; in group 1 the level switch
    // X0.1, the pump Y0.3 and the level D100.
    static class TestPlant
    {
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        // Runs a press that shows a message box (Mono's modal MessageBoxForm), answers it and any
        // that follow with the default button (OK) from a timer, and returns the first one's text,
        // or null when no box came up.
        public static string Answer(Action press)
        {
            string text = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms) {
                    if (f.GetType().Name == "MessageBoxForm") {
                        if (text == null) {
                            text = Get<string>(f, "msgbox_text");
                        }
                        ((IButtonControl)f.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            try {
                press();
            }
            finally {
                timer.Stop();       // a press that throws leaves no timer to answer later tests' boxes
            }
            return text;
        }

        public static MainForm Make()
        {
            MainForm main = new MainForm();
            CComFunc.EnvSet.iPlcMaker = 2;
            CComFunc.EnvSet.iInDevTop[0, 0] = 0;   CComFunc.EnvSet.iInDevEnd[0, 0] = 1;
            CComFunc.EnvSet.iOutDevTop[1, 0] = 0;  CComFunc.EnvSet.iOutDevEnd[1, 0] = 1;
            CComFunc.EnvSet.iInDevTop[3, 0] = 100; CComFunc.EnvSet.iInDevEnd[3, 0] = 101;
            CPlcImg plc = Get<CPlcImg>(main, "PlcImg");
            plc.DevTopEndSet();
            plc.PlcImgMemorySet();
            Get<CAutoSim>(main, "AutoSim").PlcImgMemorySet();

            CDataBase.strPlantGrpName[0] = "タンク";
            CDataBase.iDgtInDevQty[0] = 1;
            CDataBase.DgtInDefAreaSet();
            CDataBase.DgtIn_Def[0, 0] = new DIGITAL_ITM { sDevKnd = 1, strDgDevNmb = "X001", strDigitalName = "液面スイッチ", sGrpNmb = 1, iImgNmb = 18, iDevNmb = 0, iDevBit = 1 };
            CDataBase.iDgtOutDevQty[1] = 1;
            CDataBase.DgtOutDefAreaSet();
            CDataBase.DgtOut_Def[1, 0] = new DIGITAL_ITM { sDevKnd = 2, strDgDevNmb = "Y003", strDigitalName = "給水ポンプ", sGrpNmb = 1, iImgNmb = 42, iDevNmb = 0, iDevBit = 3 };
            CDataBase.iAngInDevQty[3] = 1;
            CDataBase.AngInDefAreaSet();
            CDataBase.AngIn_Def[3, 0] = new ANALOG_ITM { sDevKnd = 4, strAngDevNmb = "D100", strAnalogName = "液位", sGrpNmb = 1, iImgNmb = 54, iDevNmb = 100, iDevBit = 99, dConstA = 1, sAnalogType = 4, strUnit = "cm" };
            CDataBase.GroupPart();
            return main;
        }
    }
}

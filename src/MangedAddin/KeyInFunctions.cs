/*
 * Holds static entry points for key-ins. CreateDrawing reads the current selection set and shows,
 * in a message box, the value CaculateDis.GetTwoElDis returns for each pair of adjacent selected
 * elements. CreateDrawing2 forwards a fixed string to CaculateDis. CreateProfileDrawing starts the
 * interactive profile tool.
 */
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.Elements;
using Bentley.MstnPlatformNET;
using Bentley.MstnPlatformNET.InteropServices;
using MixedCommon;
using Bentley.Interop.MicroStationDGN;


namespace MangedAddin
{
    public class KeyInFunctions
    {
        public static void CreateDrawing(string parametre)
        {
            Bentley.Interop.MicroStationDGN.Application app = Utilities.ComApp;
            ModelReference mref = app.ActiveModelReference;
            ElementEnumerator el = mref.GetSelectedElements();

            Element el1 = null;
            Element el2 = null;
            DgnModelRef modelRef = null;

            // With fewer than two elements there is no pair to measure, so it warns and returns.
            if(SelectionSetManager.NumSelected() < 2)
            {
                System.Windows.Forms.MessageBox.Show("选择对象必须>2");
                return;
            }

            // Walks adjacent pairs by index. With three elements selected, i takes 0 and 1, so
            // pairs 0–1 and 1–2 each show one box. Both calls write into the same modelRef.
            for (int i = 0; i < SelectionSetManager.NumSelected()-1; ++i)
            {
                SelectionSetManager.GetElement((uint)i, ref el1, ref modelRef);
                SelectionSetManager.GetElement((uint)(i+1), ref el2, ref modelRef);
                System.Windows.Forms.MessageBox.Show(CaculateDis.GetTwoElDis(el1, el2, 100, 10000).ToString());
            }
        }

        public static void CreateDrawing2(string parametre)
        {
            MixedCommon.CaculateDis.CaculateTwoElDis("cddaa");

        }

        /// <summary>
        /// Starts the profile-drawing tool. The key-in argument is not used.
        /// </summary>
        public static void CreateProfileDrawing(string parametre)
        {
            MangedAddin.CreateProfileDrawing.InstallNewInstance();
        }
    }
}

/*
 * Runs the add-in end to end through the stub host. Key-in lines go to standard input and elements
 * are passed as point lists, then each test compares all standard output.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bentley.DgnPlatformNET.Elements;
using Bentley.MstnPlatformNET;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace MangedAddin.Tests
{
    [TestClass]
    public class AddinTests
    {
        private static string Run(string keyIns, params string[] elements)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(keyIns));
            Console.SetOut(output);
            // A Forms timer ticks only while a message loop runs, so it fires while a dialog is
            // shown modally and then closes every open form.
            var timer = new Timer { Enabled = true };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form without a msgbox_text field writes an empty line, which is the blank
                    // line expected between the prompt and the success message.
                    output.WriteLine(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form));
                    form.DialogResult = DialogResult.OK;
                }
            };
            AddIn.Main(elements);
            timer.Dispose();
            return output.ToString();
        }

        [TestMethod]
        public void DistanceKeyIns()
        {
            Assert.AreEqual("2\n2\n", Run("MangedAddin CreateDrawing\nMangedAddin CreateDrawing2", "0,0 10,0 10,5 0,5 0,0", "12,1 12,4"));
            Assert.AreEqual("选择对象必须>2\n", Run("MangedAddin CreateDrawing", "0,0 1,1"));
        }

        [TestMethod]
        public void ProfileDrawingTool()
        {
            Assert.AreEqual("Please select drawing element.\n\nCreated successfully\n", Run("MangedAddin CreateProfileDrawing\nxy=11,2\nxy=5,2", "0,0 10,0 10,5 0,5 0,0", "12,1 12,4"));
            Assert.IsInstanceOfType(Session.Models.Find(m => m.Name == "Grouptest").Elements.Single(), typeof(ShapeElement));
        }
    }
}

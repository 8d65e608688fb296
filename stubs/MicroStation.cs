// Stand-in for MicroStation: its API and the host's part, AddIn.Main.
using System;
using System.Collections.Generic;
using System.Linq;
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.Elements;
using Bentley.Interop.MicroStationDGN;
using Bentley.MstnPlatformNET;

namespace Bentley.DgnPlatformNET
{
    public struct DPoint2d { public double X, Y; }
    public enum StatusInt { Error }
    public class DgnModelRef { }
    public class DgnModel : DgnModelRef { public string Name; public List<Element> Elements = new List<Element>(); }
    public class DgnButtonEvent { public DPoint2d Point; }
    public class HitPath { public Element Element; public Element GetHeadElement() => Element; }
    public static class NotificationManager { public static void OutputPrompt(string prompt) => Console.WriteLine(prompt); }

    public static class SelectionSetManager
    {
        /// <summary>
        /// Counts every element of the active model, so all of them act as selected; MicroStation
        /// counts only the elements in the selection set.
        /// </summary>
        public static uint NumSelected() => (uint)Session.ActiveModel.Elements.Count;
        /// <summary>
        /// Indexes the active model's element list and leaves modelRef untouched, whereas
        /// MicroStation also returns the model reference of the selected element.
        /// </summary>
        public static void GetElement(uint index, ref Element element, ref DgnModelRef modelRef) => element = Session.ActiveModel.Elements[(int)index];
    }

    public abstract class DgnElementSetTool
    {
        public static DgnElementSetTool Active;
        protected virtual void OnPostInstall() { }
        protected abstract bool OnDataButton(DgnButtonEvent ev);
        public abstract StatusInt OnElementModify(Element element);
        protected virtual bool OnPostLocate(HitPath path, out string cantAcceptReason) { cantAcceptReason = null; return true; }
        protected abstract void OnRestartTool();
        public void InstallTool() { Active = this; OnPostInstall(); }
        public bool DataButton(DPoint2d point) => OnDataButton(new DgnButtonEvent { Point = point });
        /// <summary>
        /// Picks the first element whose bounding range contains the point and ignores the search
        /// and component arguments, unlike MicroStation's hit-tested locate.
        /// </summary>
        protected HitPath DoLocate(DgnButtonEvent ev, bool newSearch, int complexComponent) => Session.ActiveModel.Elements.Where(e => e.RangeContains(ev.Point)).Select(e => new HitPath { Element = e }).FirstOrDefault();
    }
}

namespace Bentley.DgnPlatformNET.Elements
{
    public class Element
    {
        public DgnModel DgnModel = Session.ActiveModel;
        public DPoint2d[] Points;
        public bool RangeContains(DPoint2d p) => Points.Min(q => q.X) <= p.X && p.X <= Points.Max(q => q.X) && Points.Min(q => q.Y) <= p.Y && p.Y <= Points.Max(q => q.Y);
    }

    public class ShapeElement : Element { }
}

namespace Bentley.MstnPlatformNET
{
    public class Viewport { public int ViewNumber; }
    public class MessageCenter { public static MessageCenter Instance = new MessageCenter(); public string StatusMessage { set => Console.WriteLine(value); } }

    public static class Session
    {
        public static DgnModel ActiveModel = new DgnModel { Name = "Default" };
        public static List<DgnModel> Models = new List<DgnModel> { ActiveModel };
        public static Viewport GetActiveViewport() => new Viewport();
    }

    public abstract class AddIn
    {
        protected AddIn(IntPtr mdlDesc) { }
        protected abstract int Run(string[] commandLine);

        public static void Main(string[] args)
        {
            Func<string, DPoint2d> point = s => new DPoint2d { X = double.Parse(s.Split(',')[0]), Y = double.Parse(s.Split(',')[1]) };
            Session.ActiveModel.Elements = args.Select(a => a.Split(' ').Select(point).ToArray()).Select(p => p[0].Equals(p.Last()) ? new ShapeElement { Points = p } : new Element { Points = p }).ToList();
            var types = typeof(AddIn).Assembly.GetTypes();
            ((AddIn)Activator.CreateInstance(types.First(t => t.IsSubclassOf(typeof(AddIn))), IntPtr.Zero)).Run(args);
            for (string line; (line = Console.ReadLine()) != null;)
            {
                var words = line.Split(new[] { ' ' }, 3);
                if (line.StartsWith("xy="))
                {
                    DgnElementSetTool.Active?.DataButton(point(line.Substring(3)));
                }
                else if (words.Length > 1)
                {
                    types.Select(t => t.GetMethod(words[1], new[] { typeof(string) })).FirstOrDefault(m => m != null && m.IsStatic)?.Invoke(null, new object[] { words.Length > 2 ? words[2] : "" });
                }
            }
        }
    }
}

namespace Bentley.Interop.MicroStationDGN
{
    public interface ElementEnumerator { }
}

namespace Bentley.MstnPlatformNET.InteropServices
{
    public class Utilities : Application, ModelReference, ElementEnumerator
    {
        public static Application ComApp = new Utilities();
        public ModelReference ActiveModelReference => this;
        public ElementEnumerator GetSelectedElements() => this;
    }
}

/*
 * Measures the shortest planar distance between two sampled line strings. It also copies the
 * drawing elements that fall inside a named boundary into a new, vertically exaggerated model. The
 * static boundaries dictionary is the only state shared between calls, so BuildNamedBoundary must
 * register a group and boundary name before the profile builder can find them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bentley.DgnPlatformNET;
using Bentley.DgnPlatformNET.Elements;
using Bentley.MstnPlatformNET;

namespace MixedCommon
{
    public class CaculateDis
    {
        /// <summary>
        /// Keyed by group name, a slash, then boundary name; registering the same pair again
        /// replaces the earlier element.
        /// </summary>
        private static Dictionary<string, Element> boundaries = new Dictionary<string, Element>();

        public static double GetTwoElDis(Element el1, Element el2, int sampleCount, double maxDistance)
        {
            // Brute force over every pair of sampled points, using X and Y only, capped at
            // maxDistance. A 0..10 rectangle against a segment at x=12 yields 2.
            return Math.Min(maxDistance, Sample(el1.Points, sampleCount).SelectMany(p1 => Sample(el2.Points, sampleCount).Select(p2 => Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2)))).Min());
        }

        private static IEnumerable<DPoint2d> Sample(DPoint2d[] p, int sampleCount)
        {
            // Each segment gives sampleCount evenly spaced points beginning at its start, then the
            // final vertex is appended, so n vertices give (n-1)*sampleCount+1 points.
            return p.Zip(p.Skip(1), (a, b) => Enumerable.Range(0, sampleCount).Select(j => new DPoint2d { X = a.X + (b.X - a.X) * j / sampleCount, Y = a.Y + (b.Y - a.Y) * j / sampleCount })).SelectMany(s => s).Concat(new[] { p.Last() });
        }

        public static void CaculateTwoElDis(string unparsed)
        {
            Element el1 = null;
            Element el2 = null;
            DgnModelRef modelRef = null;
            SelectionSetManager.GetElement(0, ref el1, ref modelRef);
            SelectionSetManager.GetElement(1, ref el2, ref modelRef);
            MessageCenter.Instance.StatusMessage = GetTwoElDis(el1, el2, 100, 10000).ToString();
        }

        public static bool BuildNamedBoundary(Element pathElement, Element boundaryElement, string groupName, string groupDescription, string boundaryName, string boundaryDescription, double maximumXYZ, double minimumXYZ, double hatchingSpace, bool createTwinHatching)
        {
            boundaries[groupName + "/" + boundaryName] = boundaryElement;
            return true;
        }

        public static bool BuildExaggerationProfileDrawingModelFromBoundary(DgnModel drawingModel, string groupName, string boundaryName, string modelName, int viewNumber, double exaggerationMultiple, double finishedGround)
        {
            if (!boundaries.TryGetValue(groupName + "/" + boundaryName, out Element boundary))
            {
                return false;
            }

            var model = new DgnModel { Name = modelName };
            foreach (var element in drawingModel.Elements.Where(e => e.Points.All(boundary.RangeContains)))
            {
                // The copy is a fresh instance of the same runtime type, so only the model and
                // points set below carry over.
                var copy = (Element)Activator.CreateInstance(element.GetType());
                copy.DgnModel = model;
                // Y is scaled about finishedGround and X is kept: with finishedGround 100, Y 110
                // and multiple 10, the copy gets Y 200.
                copy.Points = element.Points.Select(p => new DPoint2d { X = p.X, Y = finishedGround + (p.Y - finishedGround) * exaggerationMultiple }).ToArray();
                model.Elements.Add(copy);
            }
            Session.Models.Add(model);
            return true;
        }
    }
}

using System;
using System.Drawing;

namespace PhotoRuler.Example
{
    /// <summary>
    /// Does a caller's part for each job: clicks on a photo shown at one zoom become millimetre
    /// points, which are measured and drawn again at another zoom.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            const double clickRatio = 2.0;
            const double drawRatio = 1.5;

            // Job 1: screen clicks at zoom 2 become millimetres, and back to pixels.
            var begin = new DPoint(new Point(20, 30), clickRatio);
            var end = new DPoint(new Point(80, 110), clickRatio);
            Console.WriteLine($"1. click (80,110) at x{clickRatio} is ({end.X}, {end.Y}) mm, pixel {end.GetDispPoint(clickRatio)}");

            // Job 2: a straight line, its length and its end points at another zoom.
            var line = new Line(begin, end);
            Console.WriteLine($"2. line length {line.Length} mm, at x{drawRatio} from {line.GetDispBegin(drawRatio)} to {line.GetDispEnd(drawRatio)}");

            // Job 3: a rectangle being placed, with its corner.
            var rectangle = new Line(begin, end, new DPoint(new Point(80, 30), clickRatio));
            if (rectangle.IsRectangle)
            {
                Console.WriteLine($"3. rectangle corner ({rectangle.RecPoint.X}, {rectangle.RecPoint.Y}) mm");
            }

            // Job 4: a polyline that grows as points are added.
            var polyline = new MultiLine(line);
            polyline.Add(new DPoint(new Point(80, 170), clickRatio));
            Console.WriteLine($"4. polyline of {polyline.Points.Count} points, length {polyline.Length} mm");
        }
    }
}

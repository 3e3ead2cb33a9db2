/*
 * Pins down how the measuring types turn screen pixels into millimetres and back, measure straight
 * lines and polylines, and mark a rectangle by a third point. Pixels are divided by the zoom ratio
 * on the way in and multiplied and truncated on the way out, and a polyline's length sums its
 * segments from its live point list. Each fact builds its own objects, so no state passes between
 * them.
 */
using System;
using System.Drawing;
using Xunit;

namespace PhotoRuler.Tests
{
    public class MeasuringTests
    {
        [Fact]
        public void ScreenPixelBecomesMillimetresAndBack()
        {
            // 30/2 = 15 and 45/2 = 22.5; back at ratio 3, 22.5 × 3 = 67.5 is truncated to 67.
            var point = new DPoint(new Point(30, 45), 2.0);

            Assert.Equal(15.0, point.X);
            Assert.Equal(22.5, point.Y);
            Assert.Equal(new Point(45, 67), point.GetDispPoint(3.0));
        }

        [Fact]
        public void LineIsMeasuredAndPlacedOnScreen()
        {
            var line = new Line(new DPoint(1, 2), new DPoint(4, 6));

            // Differences of 3 and 4 give length 5, and CalcLength reaches the same value from the
            // bare coordinates.
            Assert.Equal(5.0, line.Length);
            Assert.Equal(5.0, Line.CalcLength(4, 6, 1, 2));
            // At ratio 1.5, (1, 2) becomes (1.5, 3) and is truncated to (1, 3); (4, 6) becomes
            // exactly (6, 9).
            Assert.Equal(new Point(1, 3), line.GetDispBegin(1.5));
            Assert.Equal(new Point(6, 9), line.GetDispEnd(1.5));
        }

        [Fact]
        public void RectangleBeingPlacedKeepsItsCorner()
        {
            var corner = new DPoint(5, 1);
            Line line = new Line(new DPoint(1, 1), new DPoint(5, 4), corner);
            Line multiLine = new MultiLine(new DPoint(1, 1), new DPoint(5, 4), corner);

            Assert.True(line.IsRectangle);
            Assert.Equal(corner, line.RecPoint);
            Assert.True(multiLine.IsRectangle);
            Assert.Equal(corner, multiLine.RecPoint);
        }

        [Fact]
        public void PolylineLengthAddsEverySegment()
        {
            var polyline = new MultiLine(new DPoint(0, 0), new DPoint(3, 4));
            polyline.Add(new DPoint(3, 10));
            polyline.Add(new DPoint(6, 14));

            // Segments of 5, 6 and 5 sum to 16.
            Assert.Equal(16.0, polyline.Length);
        }

        [Fact]
        public void DisplayConversionTruncatesNegativeCoordinatesTowardZero()
        {
            var point = new DPoint(-10.7, -0.4);
            // -21.4 and -0.8 are truncated toward zero; flooring would give (-22, -1) instead.
            var expected = new Point(-21, 0);

            Assert.Equal(expected, point.GetDispPoint(2.0));
            Assert.Equal(expected, new Line(point, point).GetDispBegin(2.0));
        }

        [Fact]
        public void LineWithoutRectanglePointIsNoRectangle()
        {
            var rectangle = new Line(new DPoint(0, 0), new DPoint(3, 4), new DPoint(3, 0));
            Line twoPoints = new Line(new DPoint(0, 0), new DPoint(3, 4));
            // Copying into a MultiLine keeps both end points but drops the rectangle corner.
            Line copied = new MultiLine(rectangle);

            Assert.False(twoPoints.IsRectangle);
            Assert.Throws<InvalidOperationException>(() => twoPoints.RecPoint);
            Assert.False(copied.IsRectangle);
            Assert.Throws<InvalidOperationException>(() => copied.RecPoint);
            Assert.Equal(new DPoint(3, 4), copied.End);
            Assert.Equal(5.0, copied.Length);
        }

        [Fact]
        public void EditingPointsChangesPolylineLength()
        {
            var polyline = new MultiLine(new DPoint(0, 0), new DPoint(3, 4));
            polyline.Points.Add(new DPoint(3, 10));
            // Length is worked out from Points on each read: 5 + 6 = 11, and after the last point
            // is replaced, 5 + 1 = 6.
            Assert.Equal(11.0, polyline.Length);

            polyline.Points[2] = new DPoint(3, 5);
            Assert.Equal(6.0, polyline.Length);
        }
    }
}

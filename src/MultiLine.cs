/*
 * Extends Line into a polyline. The base keeps the first segment, while _points holds every vertex
 * in order, starting with begin and end, and Add appends more. Length adds each later segment to
 * the base length, and Points hands out the same list, so changes to it alter Length.
 */
using System.Collections.Generic;

namespace PhotoRuler
{
    class MultiLine : Line
    {
        /// <summary>
        /// Uses the two-point constructor, so any rectangle point on the source line is not copied.
        /// </summary>
        public MultiLine(Line line)
            : this(line.Begin, line.End)
        {

        }
        /// <summary>
        /// 入力した座標を記憶し、折れ線の座標表示を可能とする
        /// </summary>
        private List<DPoint> _points = new List<DPoint>();
        public MultiLine(DPoint b, DPoint e)
            : base(b, e)
        {
            _points.Add(b);
            _points.Add(e);
        }
        /// <summary>
        /// 矩形自由演戯時の始終点保持
        /// </summary>
        public MultiLine(DPoint b, DPoint e, DPoint rp)
            : base(b, e, rp)
        {
            _points.Add(b);
            _points.Add(e);
        }

        public void Add(DPoint np)
        {
            _points.Add(np);
        }

        /// <summary>
        /// 折れ線の長さを得る
        /// </summary>
        public override double Length
        {
            get
            {
                double result = base.Length;
                if (_points.Count > 2)
                {
                    // For points A, B, C, the base gives |AB| and i = 2 adds |BC|.
                    for (int i = 2; i < _points.Count; i++)
                    {
                        result +=
                            Line.CalcLength(_points[i - 1], _points[i]);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 変換済み座標リスト(MMの座標)
        /// </summary>
        public List<DPoint> Points
        {
            get { return _points; }
        }
    }
}

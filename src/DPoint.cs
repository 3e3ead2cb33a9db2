/*
 * Stores a 2D position as unscaled doubles and converts to and from screen GDI points with a zoom
 * ratio: the Point constructor divides by the ratio, and GetDispPoint multiplies and truncates, so
 * a round trip can drop fractions.
 */
using System.Drawing;
namespace PhotoRuler {
    struct DPoint {
        private double _x;
        private double _y;

        public DPoint(double x, double y) {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// ズーム率を考慮して座標配列に変換する
        /// </summary>
        /// <param name="p">画面出力後なので倍率を考慮しない</param>
        /// <param name="ratio">倍率</param>
        public DPoint(Point p,double ratio) {
            // Integer pixels are divided as doubles, e.g. (150, 75) at ratio 1.5 gives (100, 50).
            _x = p.X / ratio;
            _y = p.Y / ratio;
        }

        /// <summary>
        /// 画面出力座標を返す(GDIのPointに変換する)
        /// </summary>
        /// <param name="ratio">倍率</param>
        public Point GetDispPoint(double ratio) {
            // The int cast truncates toward zero, e.g. 10.7 becomes 10.
            return new Point(
                (int)(_x * ratio),
                (int)(_y * ratio));
        }

        /// <summary>
        /// x座標
        /// </summary>
        public double X {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// y座標
        /// </summary>
        public double Y {
            get { return _y; }
            set { _y = value; }
        }
    }
}

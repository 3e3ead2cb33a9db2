using System.Drawing;

namespace PhotoRuler
{
    /// <summary>
    /// Straight line between two millimetre points; when built with a third point it also describes
    /// a rectangle still being placed.
    /// </summary>
    class Line
    {
        /// <summary>
        /// --- フィールド
        /// MM単位での直線始点
        /// </summary>
        private DPoint _p1;
        /// <summary>
        /// --- フィールド
        /// MM単位での直線終点
        /// </summary>
        private DPoint _p2;
        /// <summary>
        /// --- フィールド
        /// MM単位での矩形設置中の終点
        /// </summary>
        private DPoint? _rp;

        /// <summary>
        /// --- コンストラクタ
        /// </summary>
        private Line()
        {

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="b">MM単位での直線始点</param>
        /// <param name="e">MM単位での直線終点</param>
        public Line(DPoint b, DPoint e)
        {
            _p1 = b;
            _p2 = e;
        }
        /// <summary>
        /// コンストラクタ(矩形領域描画中)
        /// </summary>
        /// <param name="b">MM単位での直線始点</param>
        /// <param name="e">MM単位での直線終点</param>
        /// <param name="rp">MM単位での矩形設置中の終点</param>
        public Line(DPoint b, DPoint e, DPoint rp)
        {
            _p1 = b;
            _p2 = e;
            _rp = rp;
        }
        /// <summary>
        /// 矩形領域描画中
        /// </summary>
        public virtual bool IsRectangle
        {
            get
            {
                // The rectangle state comes only from the three-argument constructor, so a Line
                // made from two points is never a rectangle.
                return _rp.HasValue;
            }
        }
        /// <summary>
        /// MM単位での直線始点
        /// </summary>
        public virtual DPoint Begin
        {
            get { return _p1; }
        }
        /// <summary>
        /// MM単位での直線終点
        /// </summary>
        public virtual DPoint End
        {
            get { return _p2; }
        }
        /// <summary>
        /// MM単位での矩形の右下
        /// </summary>
        public virtual DPoint RecPoint
        {
            // Throws InvalidOperationException when IsRectangle is false, so check IsRectangle
            // before reading this.
            get { return _rp.Value; }
        }

        /// <summary>
        /// 直線長さを得る
        /// </summary>
        public virtual double Length
        {
            get { return CalcLength(_p1, _p2); }
        }

        /// <summary>
        /// 2点から実寸法の距離を求める
        /// </summary>
        /// <param name="p1">2次元座標点(MM)</param>
        /// <param name="p2">2次元座標点(MM)</param>
        /// <returns>2点距離の長さ</returns>
        public static double CalcLength(DPoint p1, DPoint p2)
        {
            return CalcLength(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// 2点から実寸法の距離を求める
        /// </summary>
        /// <param name="x1">1点目のx座標(MM)</param>
        /// <param name="y1">1点目のy座標(MM)</param>
        /// <param name="x2">2点目のx座標(MM)</param>
        /// <param name="y2">2点目のy座標(MM)</param>
        /// <returns>2点距離の長さ</returns>
        public static double CalcLength(double x1, double y1, double x2, double y2)
        {
            // Euclidean distance in millimetres; the argument order does not matter. Example:
            // (0,0) and (3,4) give 5.
            return System.Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        /// <summary>
        /// point基準の2次元座標点(GDI座標点)を取得する
        /// </summary>
        /// <param name="point">対象2次元座標点</param>
        /// <param name="ratio">描画倍率</param>
        /// <returns>GDIのPoint</returns>
        public static Point CalcDispPoint(DPoint point, double ratio)
        {
            // Scales millimetres by the zoom ratio and truncates toward zero, not rounding.
            // Example: X 10.7 at ratio 2 becomes 21.4, then 21. Values beyond the int range do not
            // map reliably.
            return new Point(
                (int)(point.X * ratio),
                (int)(point.Y * ratio));
        }

        /// <summary>
        /// _p1基準の2次元座標点(GDI座標点)を取得する
        /// </summary>
        /// <param name="ratio">描画倍率</param>
        /// <returns>GDIのPoint</returns>
        public virtual Point GetDispBegin(double ratio)
        {
            // Recomputed on every call, so a changed ratio takes effect at once.
            return CalcDispPoint(_p1, ratio);
        }
        /// <summary>
        /// _p2基準の2次元座標点(GDI座標点)を取得する
        /// </summary>
        /// <param name="ratio">描画倍率</param>
        /// <returns>GDIのPoint</returns>
        public virtual Point GetDispEnd(double ratio)
        {
            return CalcDispPoint(_p2, ratio);
        }
    }
}

/*
 * Draws a white anti-aliased arc outline that starts at the top of the view and runs clockwise by
 * the angle given to SetAngle. OnMeasure builds the rectangle that OnDraw traces, and SetAngle
 * triggers a redraw.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using AView = Android.Views.View;

namespace SafeZoneApp.UI.Main
{
    public class ArcView : AView
    {
        int _angle;
        Paint _paint;
        RectF _rect;
        float _strokeWidth;

        public ArcView(Context context, IAttributeSet? attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        public ArcView(Context context, IAttributeSet? attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        void Initialize(Context context)
        {
            // The stroke width is read once from resources. It sets the pen width and also insets
            // the arc rectangle in OnMeasure, which keeps the whole stroke inside the view's
            // bounds.
            _strokeWidth = context.Resources.GetDimension(Resource.Dimension.activityIconStrokeWidth);

            _paint = new Paint(PaintFlags.AntiAlias);
            _paint.SetStyle(Android.Graphics.Paint.Style.Stroke);
            _paint.SetARGB(0xFF, 0xFF, 0xFF, 0xFF);
            _paint.StrokeWidth = _strokeWidth;
        }

        protected override void OnDraw(Canvas canvas)
        {
            // Android angles run clockwise from three o'clock, so 270 is twelve o'clock.
            // SetAngle(90) draws a quarter arc from the top to three o'clock, and a zero or
            // negative angle draws nothing.
            if (_angle > 0)
                canvas.DrawArc(_rect, 270, _angle, false, _paint);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = MeasureSpec.GetSize(widthMeasureSpec);
            var height = MeasureSpec.GetSize(widthMeasureSpec);
            SetMeasuredDimension(width, height);

            _rect = new RectF(_strokeWidth / 2, _strokeWidth / 2, width - _strokeWidth / 2, height - _strokeWidth / 2);
        }

        public void SetAngle(int angle)
        {
            _angle = angle;
            Invalidate();
        }
    }
}

// Stands in for Android: Android.Views (View, ViewGroup, touch events, the window manager and its fixed display).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum MeasureSpecMode
    {
        AtMost = -2147483648,
        Unspecified = 0,
        Exactly = 1073741824
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public enum MetaKeyStates
    {
        None = 0
    }

    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        private const int MeasuredSizeMask = 0x00ffffff;

        private ViewStates _visibility = ViewStates.Visible;
        private bool _enabled = true;
        private int _measuredHeight;

        public View(Context context) : this(context, null)
        {
        }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr)
        {
            // In this stub attrs and defStyleAttr are ignored, so XML attributes such as
            // android:id are not read here, whereas Android's View constructor applies them.
            Context = context;
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }

        public virtual int Id { get; set; } = NoId;

        public virtual Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set => _visibility = value;
        }

        public virtual bool Enabled
        {
            get => _enabled;
            set => _enabled = value;
        }

        /// <summary>
        /// Whether the view and all its parents are visible.
        /// </summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || ((View)Parent).IsShown);

        public Drawable Background { get; set; }

        public IViewParent Parent { get; internal set; }

        public View RootView => Parent is View parent ? parent.RootView : this;

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Height => Bottom - Top;

        public int MeasuredHeight => _measuredHeight & MeasuredSizeMask;

        public event EventHandler Click;

        public virtual bool PerformClick()
        {
            var handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        /// <summary>
        /// Nothing is drawn on the stand-in.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
        }

        /// <summary>
        /// Touches are not dispatched on the stand-in; whoever drags calls the listener.
        /// </summary>
        public void SetOnTouchListener(IOnTouchListener l)
        {
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Takes the size from each spec whatever its mode, whereas Android's default uses the
            // suggested minimum size for Unspecified; only the height is kept here.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            _measuredHeight = measuredHeight;
        }

        /// <summary>
        /// Places the view; there is no layout pass on the stand-in, whoever needs positions lays out.
        /// </summary>
        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// Empty in this stub, whereas Android schedules a new measure and layout pass for the
        /// view.
        /// </summary>
        public virtual void RequestLayout()
        {
        }

        protected virtual void OnFinishInflate()
        {
        }

        internal void FinishInflate() => OnFinishInflate();

        internal virtual IEnumerable<View> Descendants()
        {
            yield return this;
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public static class MeasureSpec
        {
            private const int ModeMask = unchecked((int)0xC0000000);

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }
    }

    public abstract class ViewGroup : View, IViewParent
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public virtual void AddView(View child)
        {
            // Throws InvalidOperationException here, whereas Android throws IllegalStateException;
            // the child is not measured or laid out on adding.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            _children.Add(child);
        }

        public void SetClipChildren(bool clipChildren)
        {
        }

        protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

        internal override IEnumerable<View> Descendants()
        {
            yield return this;
            foreach (var child in _children)
                foreach (var view in child.Descendants())
                    yield return view;
        }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        private MotionEvent(MotionEventActions action, float y)
        {
            Action = action;
            RawY = y;
        }

        public MotionEventActions Action { get; }

        /// <summary>
        /// Position on the screen; the stand-in's windows start at the screen's top.
        /// </summary>
        public float RawY { get; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            // Keeps only the action and y; x, the times and the meta state are dropped, unlike
            // Android's event, which keeps them all.
            return new MotionEvent(action, y);
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>
    /// The stand-in's one display: 1920 pixels high at density 2.
    /// </summary>
    public class Display : Java.Lang.Object
    {
        internal const int HeightPixels = 1920;
        internal const float Density = 2f;

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            outMetrics.HeightPixels = HeightPixels;
            outMetrics.Density = Density;
        }
    }
}

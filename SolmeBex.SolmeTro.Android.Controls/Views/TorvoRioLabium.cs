/*
 * A view group that acts as a drag-resizable panel. It lays out its visible Button children in
 * rows of up to three, stacked upward from its bottom edge, with a thin separator strip and a grab
 * handle at the top. Touches on the panel or the handle set its height to the distance from the
 * finger to the panel's bottom. That height is clamped between a minimum of 3% of the display
 * height and the height of all button rows, and on release it snaps to whole rows. OnFinishInflate
 * adds the handle and separator and reads the display metrics that layout and touch depend on.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SolmeBex.SolmeTro.Android.Controls.Views
{
	public class TorvoRioLabium : ViewGroup, View.IOnTouchListener
	{
		private static readonly string TAG_LABIUM = "Labium";
		private static readonly string TAG_SEPARATOR = "Separator";
		private int _buttonHeight;
		private Color _separatorColor = new Color(0, 0, 0, 64);
		private Drawable _labiumDrawable;
		public int ButtonHeight
		{
			get => _buttonHeight;
			set
			{
				_buttonHeight = value;
				RequestLayout();
			}
		}
		public Color SeparatorColor
		{
			get => _separatorColor;
			set
			{
				_separatorColor = value;
				RequestLayout();
			}
		}
		public Drawable LabiumDrawable
		{
			get => _labiumDrawable;
			set
			{
				_labiumDrawable = value;
				RequestLayout();
			}
		}


		private int _height;
		private float _scaleHeight;
		private float _density;
		private float _maxHeight;
		private float _minHeight;

		public TorvoRioLabium(Context context) : base(context)
		{
			Initialize(null);
		}

		public TorvoRioLabium(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize(attrs);
		}

		public TorvoRioLabium(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize(attrs);
		}

		protected TorvoRioLabium(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
			Initialize(null);
		}

		protected void Initialize(IAttributeSet attrs)
		{
			TypedArray styledAttributes =
					Context.ObtainStyledAttributes(attrs, Resource.Styleable.TorvoRioLabium, 0, 0);
			// GetDimension returns pixels, so the fallback is 64 px rather than 64 dp.
			ButtonHeight = (int)styledAttributes.GetDimension(Resource.Styleable.TorvoRioLabium_buttonHeight, 64);
			styledAttributes.Recycle();
			// The panel starts out exactly one button row tall.
			_height = ButtonHeight;
			SetClipChildren(true);
			SetOnTouchListener(this);
		}

		protected override void OnFinishInflate()
		{
			base.OnFinishInflate();
			var windowManager = Context.GetSystemService("window").JavaCast<IWindowManager>();
			DisplayMetrics metrics = new DisplayMetrics();
			windowManager.DefaultDisplay.GetMetrics(metrics);
			// One percent of display height in pixels, e.g. 1920 px gives 19.2.
			_scaleHeight = metrics.HeightPixels / 100.0F;
			_density = metrics.Density;

			View separator = new View(Context);
			separator.Tag = TAG_SEPARATOR;
			AddView(separator);

			View labiumView = new View(Context);

			// The handle gets the same listener, so a drag that starts on it also resizes the
			// panel.
			labiumView.SetOnTouchListener(this);
			labiumView.Tag = TAG_LABIUM;
			AddView(labiumView);
			// The default drawable is used only if none was assigned before inflation finished.
			if (LabiumDrawable == null)
				LabiumDrawable = Context.GetDrawable(Resource.Drawable.labium);
		}

		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			// The height comes from the dragged value, not from what the parent offers.
			SetMeasuredDimension(widthMeasureSpec, _height);
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			// One percent of the width; horizontal positions below are
			// percentages of this, so the grab handle spans 40% to 60%.
			float onePercentWidth = (r - l) / 100.0F; // 1 % del ancho del control
			float BUTTON_WIDTH = 100.0F / 3;
			float currentBottom = b - t;

			int totalButtons = 0;
			for (int i = 0; i < ChildCount; i++)
			{
				View child = GetChildAt(i);
				if (child.Visibility == ViewStates.Visible && child is Button)
					totalButtons++;
			}

			// These bounds are recomputed on every layout pass and used by OnTouch to clamp the
			// height.
			_minHeight = _scaleHeight * 3;
			// For example, 5 visible buttons need 2 rows, so with 64 px buttons the maximum height
			// is 128.
			int maxRow = (int)Math.Ceiling(totalButtons / 3.0F);
			_maxHeight = maxRow * ButtonHeight;
			for (int i = 0, buttonCount = 0; i < ChildCount; i++)
			{
				View child = GetChildAt(i);
				if (child.Visibility != ViewStates.Visible) continue;
				if (child.Tag?.ToString() == TAG_LABIUM)
				{
					// The handle's height equals the minimum, so it fills the strip left when the
					// panel is collapsed.
					child.Layout((int)(onePercentWidth * 40F), 0, (int)(onePercentWidth * 60F), (int)_minHeight);
					child.Background = LabiumDrawable;
				}
				else if (child.Tag?.ToString() == TAG_SEPARATOR)
				{
					child.Layout(0, 0, r, (int)(2 * _density));
					child.SetBackgroundColor(SeparatorColor);
				}
				else if (child is Button button)
				{

					int left = 0;
					int top = 0;
					int right = 0;
					int bottom = 0;

					int buttonsLeft = totalButtons - buttonCount;
					int currentRow = buttonCount / 3;
					int currentColumn = buttonCount % 3;

					// This picks the width for a trailing row. With 5 buttons, indices 0 to 2 are
					// thirds, and indices 3 and 4 split the last row into halves. With 4 buttons,
					// index 3 is alone in its row and takes the full width.
					if ((buttonsLeft > 2 || currentColumn > 1) || ((currentColumn > 0) && buttonsLeft > 1))
					{
						left = (int)(currentColumn * BUTTON_WIDTH * onePercentWidth);
						// Rows stack upward from the bottom.
						top = (int)(currentBottom - (currentRow + 1) * ButtonHeight);
						right = (int)(currentColumn * BUTTON_WIDTH * onePercentWidth + BUTTON_WIDTH * onePercentWidth);
						bottom = top + ButtonHeight;
					}
					else if (buttonsLeft > 1 || currentColumn > 0)
					{
						left = (int)(currentColumn * 50.0F * onePercentWidth);
						top = (int)(currentBottom - (currentRow + 1) * ButtonHeight);
						right = (int)(currentColumn * 50.0F * onePercentWidth + 50.0F * onePercentWidth);
						bottom = top + ButtonHeight;
					}
					else
					{
						left = 0;
						top = (int)(currentBottom - (currentRow + 1) * ButtonHeight);
						right = r - l;
						bottom = top + ButtonHeight;
					}

					int widthSpec = MeasureSpec.MakeMeasureSpec(right - left, MeasureSpecMode.Exactly);
					int heightSpec = MeasureSpec.MakeMeasureSpec(bottom - top, MeasureSpecMode.Exactly);
					button.Measure(widthSpec, heightSpec);
					button.Layout(left, top, right, bottom);
					buttonCount++;
				}
			}
		}

		public bool OnTouch(View v, MotionEvent e)
		{
			float topParent = GetRelativeTop(this);
			float bottom = topParent + Height;
			// RawY is in screen coordinates, so the panel's bottom is computed from its
			// accumulated offsets up the view tree.
			float height = bottom - e.RawY;
			_height = (int)height;
			if (_height > _maxHeight)
				_height = (int)_maxHeight;

			if (e.Action == MotionEventActions.Up &&
			   _height != _maxHeight &&
			   _height != _minHeight)
			{
				// A release at 100 px with 64 px buttons rounds 1.56 up to 2 rows, giving 128.
				int intRows = (int)Math.Round(_height / (float)ButtonHeight);
				_height = ButtonHeight * intRows;
			}

			// The minimum is applied after snapping, so a release that rounds to zero rows settles
			// at the minimum instead.
			if (_height < _minHeight)
				_height = (int)_minHeight;
			RequestLayout();
			// Returning true consumes the event, so move and up events keep arriving here.
			return true;
		}

		protected int GetRelativeTop(View view)
		{
			// This recurses through parents, adding each Top offset, until the parent is the root
			// view.
			return view.Parent == view.RootView ? view.Top : view.Top + GetRelativeTop((View)view.Parent);
		}
	}

	public enum IconPosition
	{
		Left,
		Right
	}
}

// Stands in for Android: Android.Widget (the views and layouts the screens use).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Raises TextChanged when the text changes.
        /// </summary>
        public string Text
        {
            get => _text;
            set
            {
                var old = _text;
                _text = value ?? "";
                // Setting the same text raises nothing here, whereas Android's TextView notifies
                // its watchers on every setText.
                if (old != _text)
                    TextChanged?.Invoke(this, new TextChangedEventArgs(_text));
            }
        }

        public Typeface Typeface { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Raises CheckedChange when the state changes.
        /// </summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Toggle() => Checked = !Checked;

        /// <summary>
        /// A click toggles the state first, as on a device.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Nothing is drawn on the stand-in.
        /// </summary>
        public void SetImageDrawable(Drawable drawable)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public interface IAdapter
    {
        int Count { get; }
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    internal interface IItemTexts
    {
        string GetItemText(int position);
    }

    public class ArrayAdapter<T> : Java.Lang.Object, ISpinnerAdapter, IItemTexts
    {
        private readonly IList<T> _objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            // The context and the item layout id are ignored here; Android uses the id to build
            // each item's view.
            _objects = objects;
        }

        public int Count => _objects.Count;

        string IItemTexts.GetItemText(int position) => _objects[position]?.ToString() ?? "";
    }

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public class Spinner : AdapterView
    {
        private ISpinnerAdapter _adapter;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// A new adapter selects its first item (no event).
        /// </summary>
        public ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                // Android later reports this first selection to its item-selected listener once
                // the spinner is laid out; here ItemSelected stays silent.
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : InvalidPosition;
            }
        }

        public int SelectedItemPosition { get; private set; } = InvalidPosition;

        /// <summary>
        /// Raises ItemSelected when the selection changes.
        /// </summary>
        public void SetSelection(int position)
        {
            if (_adapter == null || position < 0 || position >= _adapter.Count || position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal string SelectedText => SelectedItemPosition >= 0 && _adapter is IItemTexts texts ? texts.GetItemText(SelectedItemPosition) : "";
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// Children are not placed here, unlike Android's LinearLayout, which stacks them in a row
        /// or column.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }
}

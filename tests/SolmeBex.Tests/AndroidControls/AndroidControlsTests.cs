using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using SolmeBex.SolmeTro.Android.Controls.Text.Util;
using SolmeBex.SolmeTro.Android.Controls.Views;
using Xunit;

namespace SolmeBex.Tests.AndroidControls
{
    public class AndroidControlsTests
    {
        /// <summary>
        /// Exists only to reach the protected OnFinishInflate, which the test calls after all
        /// children are added.
        /// </summary>
        private sealed class InflatedLabium : TorvoRioLabium
        {
            public InflatedLabium(Context context) : base(context)
            {
            }

            public void FinishInflate() => OnFinishInflate();
        }

        private static void AssertBounds(View view, int left, int top, int right, int bottom)
        {
            // Thirds of the width may be a pixel short.
            Assert.InRange(view.Left, left - 1, left);
            // Top and bottom get no slack because the rows here are whole 64 px steps.
            Assert.Equal(top, view.Top);
            Assert.InRange(view.Right, right - 1, right);
            Assert.Equal(bottom, view.Bottom);
        }

        /// <summary>
        /// Sends a single touch event at x 0 and the given raw Y. It then measures with an exact
        /// width of 600 and a height spec of 0, which is the unspecified mode, so MeasuredHeight is
        /// the height the labium picks for itself after the drag.
        /// </summary>
        private static int HeightAfter(TorvoRioLabium labium, MotionEventActions action, float rawY)
        {
            labium.OnTouch(labium, MotionEvent.Obtain(0, 0, action, 0, rawY, MetaKeyStates.None));
            labium.Measure(View.MeasureSpec.MakeMeasureSpec(600, MeasureSpecMode.Exactly), 0);
            return labium.MeasuredHeight;
        }

        [Fact]
        public void TorvoRioLabium_LaysOutRowsFromTheBottom_AndSnapsDraggedHeightToRows()
        {
            var context = new Activity();
            var root = new LinearLayout(context);
            var labium = new InflatedLabium(context);
            // Button 2 is Gone and takes no place, which leaves five visible buttons.
            var buttons = Enumerable.Range(0, 6).Select(i => new Button(context)).ToArray();
            buttons[2].Visibility = ViewStates.Gone;
            foreach (var button in buttons)
                labium.AddView(button);
            root.AddView(labium);
            labium.FinishInflate();

            // 64 px buttons by default; a 600 x 128 panel holds two rows.
            labium.Layout(0, 1000, 600, 1128);
            // Rows fill from the bottom. The first three visible buttons share the lower row at
            // 200 px each, and the last two share the upper row at 300 px each.
            AssertBounds(buttons[0], 0, 64, 200, 128);
            AssertBounds(buttons[1], 200, 64, 400, 128);
            AssertBounds(buttons[3], 400, 64, 600, 128);
            AssertBounds(buttons[4], 0, 0, 300, 64);
            AssertBounds(buttons[5], 300, 0, 600, 64);
            // Separator 2 dp at the top, handle 40 % to 60 % wide and 3 % of the 1920 px screen high.
            AssertBounds(labium.GetChildAt(6), 0, 0, 600, 4);
            // 40 % and 60 % of 600 give 240 and 360. 3 % of 1920 is 57.6, which ends up as 57.
            AssertBounds(labium.GetChildAt(7), 240, 0, 360, 57);
            Assert.NotNull(labium.GetChildAt(7).Background);

            // The panel's bottom edge is at 1128 on the screen.
            Assert.Equal(100, HeightAfter(labium, MotionEventActions.Move, 1028));
            // While the finger moves, the height follows it: 1128 − 1028 = 100. On Up at 1038 the
            // raw 90 px snaps to one 64 px row. A move to y 0 is held at the two rows, 128. Up at
            // 1108 gives a raw 20, which ends at 57, the handle's height.
            Assert.Equal(64, HeightAfter(labium, MotionEventActions.Up, 1038));
            Assert.Equal(128, HeightAfter(labium, MotionEventActions.Move, 0));
            Assert.Equal(57, HeightAfter(labium, MotionEventActions.Up, 1108));
        }

        [Theory]
        [InlineData("+49 711 123", true)]
        [InlineData("0049 711 123", true)]
        [InlineData("0711 123", false)]
        public void PhoneNumberMatchFilter_AcceptsOnlyInternationalNumbers(string number, bool accepted)
        {
            // "Tel. " is five characters, so offsets 5 to 5 + length span exactly the number. The
            // "+" and "00" prefixes pass, and a leading single 0 does not.
            var text = new Java.Lang.String("Tel. " + number + " (Zentrale)");
            Assert.Equal(accepted, new PhoneNumberMatchFilter().AcceptMatch(text, 5, 5 + number.Length));
        }
    }
}

// Stands in for Android: Android.Util (attribute sets of inflated views, display metrics).
namespace Android.Util
{
    public interface IAttributeSet
    {
        int AttributeCount { get; }

        string GetAttributeName(int index);

        string GetAttributeValue(int index);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int HeightPixels { get; set; }

        public float Density { get; set; }
    }
}

using System.ComponentModel;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Tell the event handler which object is changed
    /// </summary>
    public class CSPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        /// <summary>
        /// The construction function
        /// </summary>
        /// <param name="propertyName">The name of the property which is changed</param>
        /// <param name="oldValue">The old value of the property</param>
        /// <param name="newValue">The new value of the property</param>
        public CSPropertyChangedEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
        {
            // Restore in CSObjectChangeTracker writes OldValue back to the field, and its
            // PropertyChanged handler casts every event to this type, so tracked objects must
            // raise this subclass.
            OldValue = oldValue;
            NewValue = newValue;
        }
        /// <summary>
        /// The old value of the property
        /// </summary>
        public object OldValue { get; private set; }
        /// <summary>
        /// The new value of the property
        /// </summary>
        public object NewValue { get; private set; }
    }
}

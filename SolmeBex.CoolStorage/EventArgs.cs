using System;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// The event args will pass to the event handler when writing an object to table
    /// </summary>
    public class ObjectWriteEventArgs : EventArgs
    {
        /// <summary>
        /// Set this value to true to cancel writing the object
        /// </summary>
        public bool CancelWrite;
    }

    /// <summary>
    /// The event args will pass to the event handler when deleting an object from table
    /// </summary>
    public class ObjectDeleteEventArgs : EventArgs
    {
        /// <summary>
        /// Set this value to true to cancel deleting the object
        /// </summary>
        public bool CancelDelete;
    }

    /// <summary>
    /// The event args passed to the event handler after the object is saved
    /// </summary>
    public class ObjectSavedEventArgs : EventArgs
    {
        /// <summary>
        /// The previous IsDirty value
        /// </summary>
        public bool OldIsDirty;
    }

    /// <summary>
    /// The args will pass to the event handler when the property is changing
    /// </summary>
    public class FieldChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Values are fixed at construction. A handler can veto the write through CancelWrite but
        /// cannot change the value written.
        /// </summary>
        private readonly string _fieldName;
        private readonly object _oldValue;
        private readonly object _newValue;
        /// <summary>
        /// Starts false, so the write goes ahead unless some handler sets it.
        /// </summary>
        private bool _cancelWrite;

        /// <summary>
        /// Create an event handler argument
        /// </summary>
        /// <param name="fieldName">The name of the column where the event is fired</param>
        /// <param name="oldValue">The orginal value of the column</param>
        /// <param name="newValue">The new value will be set if CancelWrite is false</param>
        public FieldChangedEventArgs(string fieldName, object oldValue, object newValue)
        {
            // Arguments are stored as given, and null is accepted for any of them.
            _fieldName = fieldName;
            _oldValue = oldValue;
            _newValue = newValue;
        }

        /// <summary>
        /// The name of the column
        /// </summary>
        public string FieldName { get {return _fieldName;} }
        /// <summary>
        /// The orginal value of the column
        /// </summary>
        public object OldValue { get { return _oldValue; } }
        /// <summary>
        /// The new value will be set if CancelWrite is false
        /// </summary>
        public object NewValue { get { return _newValue; } }
        /// <summary>
        /// Set this value to true to cancel setting the value
        /// </summary>
        public bool CancelWrite { get { return _cancelWrite; } set { _cancelWrite = value; } }
    }
}

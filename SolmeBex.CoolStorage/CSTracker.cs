using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace SolmeBex.CoolStorage
{
    /// <summary>
    /// Tracking the changed items in a CSList
    /// </summary>
    public class CSListChangeTracker : IDisposable
    {
        /// <summary>
        /// The name of the property refers to the CSList
        /// </summary>
        public string PropertyName { get; private set; }
        /// <summary>
        /// The CSList which is tracked
        /// </summary>
        public CSList CSList { get; private set; }
        /// <summary>
        /// Add objects to track when the list is changed
        /// </summary>
        public List<object> Added { get; private set; }
        /// <summary>
        /// Covers only the items present at construction. Items added later are recorded only in
        /// Added and get no tracker of their own.
        /// </summary>
        readonly List<CSObjectChangeTracker> _objectChangeTrackers;
        /// <summary>
        /// Create a new changes tracker for a CSList
        /// </summary>
        /// <param name="cslist">The source list you wish to track</param>
        /// <param name="changeTrackers">The parent changes tracker so that this object can recover the data if something are wrong</param>
        /// <param name="propertyName">The name that the other objects refer to the target list(mostly it's a column name)</param>
        public CSListChangeTracker(CSList cslist, List<CSObjectChangeTracker> changeTrackers, string propertyName = null)
        {
            Added = new List<object>();

            CSList = cslist;
            PropertyName = propertyName;
            _objectChangeTrackers = new List<CSObjectChangeTracker>();
            // Each item is cast to CSObject, and anything else throws InvalidCastException.
            foreach (CSObject item in cslist)
            {
                // changeTrackers is shared across the whole tree, so an object reached by several
                // paths is tracked once and cycles end.
                var contains = changeTrackers.Any(d => d.Object == item); // Circular Reference Test
                if (!contains) 
                    _objectChangeTrackers.Add(new CSObjectChangeTracker(item, changeTrackers, propertyName));
            }
            // Must be removed in Dispose, or the list keeps this tracker alive and keeps recording
            // into it.
            CSList.ListChanged += ListChanged;
        }
        /// <summary>
        /// Tell you if there are any changes on the list or any objects in this list
        /// </summary>
        public bool HasChanges
        {
            get { return Added.Count > 0 || _objectChangeTrackers.Any(d => d.HasChanges); }
        }
        /// <summary>
        /// Fire when the source list is changed. It may cause the state changing like CSObjectDataState.Added
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                // After a Reset, earlier additions are forgotten and Restore will not remove them.
                // Removals are never recorded, so Restore cannot put removed items back.
                case ListChangedType.Reset:
                    Added.Clear();
                    break;
                case ListChangedType.ItemAdded:
                    // Reads the item at event time, so the list must already hold it at NewIndex.
                    Added.Add(CSList[e.NewIndex]);
                    break;
            }
        }
        /// <summary>
        /// Unregister the event from the source list and decendent object change tracker.
        /// </summary>
        public void Dispose()
        {
            CSList.ListChanged -= ListChanged;
            foreach (var t in _objectChangeTrackers)
                t.Dispose();
        }
        /// <summary>
        /// The function which is used to recover all change in this tracker
        /// </summary>
        internal void Restore()
        {
            foreach (var added in Added)
            {
                Trace.WriteLine(string.Format("\t{0}: removing {1}", PropertyName, added));
                CSList.Remove((CSObject)added);
            }

            // Restore at CSObjectChangeTracker level
            foreach (var tracker in _objectChangeTrackers)
                tracker.Restore();
        }
    }



    /// <summary>
    /// A tracker class used to track the change of an object and also track its decendent tracker. It's used to restore the change.
    /// </summary>
    public class CSObjectChangeTracker : IDisposable
    {
        /// <summary>
        /// The object which is tracked
        /// </summary>
        public CSObject Object { get; private set; }
        /// <summary>
        /// A dictionary storage for recoreded orginal column value
        /// </summary>
        public readonly Dictionary<string, Stack<object>> Changes = new Dictionary<string, Stack<object>>();
        /// <summary>
        /// If there are CSList property, then create another tracker for that
        /// </summary>
        private readonly List<CSListChangeTracker> _listChangeTrackers = new List<CSListChangeTracker>();
        private readonly List<CSObjectChangeTracker> _objectChangeTrackers = new List<CSObjectChangeTracker>();
        /// <summary>
        /// The name of the property refer to the tracked object
        /// </summary>
        public string PropertyName { get; private set; }
        /// <summary>
        /// Recorded the stae of the tracked object
        /// </summary>
        private CSObjectDataState _objectState;
        /// <summary>
        /// Empty construction
        /// </summary>
        /// <param name="obj"></param>
        public CSObjectChangeTracker(CSObject obj) : this(obj, new List<CSObjectChangeTracker>()) { }
        /// <summary>
        /// Create a new tracker for the object
        /// </summary>
        /// <param name="obj">The tracked object</param>
        /// <param name="changeTrackersForCircularCheck">Circular Reference Test</param>
        /// <param name="propertyName">Refer to the parent tracker</param>
        internal CSObjectChangeTracker(CSObject obj, List<CSObjectChangeTracker> changeTrackersForCircularCheck, string propertyName = null)
        {
            // Registers itself before walking the relations, so a relation that leads back to this
            // object, or to any object already tracked, is found by the Any checks and the
            // recursion stops.
            changeTrackersForCircularCheck.Add(this);
            PropertyName = propertyName;
            Object = obj;
            // Snapshot of the starting state, so HasChanges and Restore can tell whether a delete
            // mark was set after tracking began.
            _objectState = obj.DataState;
            Object.PropertyChanged += PropertyChanged;

            // Looked up lazily, only when the schema has at least one relation field.
            MethodInfo mi = null;
            foreach (var relField in obj.Schema.Fields.Where(d => d.Relation != null))
            {
                if (mi == null) mi = obj.GetType().GetMethod("GetField", BindingFlags.Instance | BindingFlags.NonPublic);
                var field = mi.Invoke(obj, new[] { relField.Name });
                // A relation value that is neither a CSList nor a CSObject, such as null, gets no
                // tracker.
                if (field is CSList)
                {
                    _listChangeTrackers.Add(new CSListChangeTracker((CSList)field, changeTrackersForCircularCheck, relField.Name));
                }
                else if (field is CSObject)
                {
                    var csValue = (CSObject)field;
                    bool contains = changeTrackersForCircularCheck.Any(d => d.Object == csValue);
                    if (!contains) _objectChangeTrackers.Add(new CSObjectChangeTracker(csValue, changeTrackersForCircularCheck, relField.Name));
                }
            }
        }

        private void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Throws InvalidCastException when the object raises plain PropertyChangedEventArgs.
            var typedE = (CSPropertyChangedEventArgs)e;
            var name = e.PropertyName;
            var newValue = typedE.NewValue;
            var oldValue = typedE.OldValue;

            // The first value pushed for a field is its value before any tracked change, and it
            // stays at the bottom of the stack. For example, if a field starts at 1 and is set to
            // 2 and then 3, the stack holds 1, 2, 3 from bottom to top.
            if (!Changes.ContainsKey(name)) Changes.Add(name, new Stack<object>());
            if (Changes[name].Count == 0) Changes[name].Push(oldValue); // Change orginal value only once
            // The operator != on object compares references, so only a repeat of the same
            // reference is skipped.
            if (Changes[name].Peek() != newValue)
            {
                Changes[name].Push(newValue); // Record the change history
            }
        }
        /// <summary>
        /// Check if there are any change done in the property
        /// </summary>
        /// <param name="property">The name of the property</param>
        /// <returns>True if changed</returns>
        public bool HasChanged(string property)
        {
            // Stays true once a change is recorded, even if the field is later set back to its
            // original value.
            return Changes.ContainsKey(property) && Changes[property].Count > 0;
        }
        /// <summary>
        /// Check if there are any further changes for the object in the list or itself
        /// </summary>
        public bool HasChanges
        {
            get
            {
                // Being marked for delete counts only if the object was not already in that state
                // when tracking began.
                return
                    Changes.Any(d => d.Value.Count > 0) || _listChangeTrackers.Any(d => d.HasChanges) ||
                    _objectChangeTrackers.Any(d => d.HasChanges) || (Object.DataState == CSObjectDataState.MarkedForDelete && Object.DataState != _objectState);
            }
        }
        /// <summary>
        /// Unregister the event and decendent trackers
        /// </summary>
        public void Dispose()
        {
            Object.PropertyChanged -= PropertyChanged;

            foreach (var t in _listChangeTrackers)
                t.Dispose();

            foreach (var tracker in _objectChangeTrackers)
                tracker.Dispose();
        }
        /// <summary>
        /// Recover the changing data
        /// </summary>
        public void Restore()
        {
            // HasChanges includes descendant trackers, so children are restored only when
            // something in this subtree changed.
            if (HasChanges)
            {
                Trace.WriteLine("Restoring " + string.Join(" ", PropertyName, Object));
                MethodInfo mi = null;
                // Only a delete mark is undone. Other DataState changes are left as they are.
                if (Object.DataState == CSObjectDataState.MarkedForDelete && Object.DataState != _objectState)
                {
                    Trace.WriteLine(string.Format("\tDataState: {0} => {1}", Object.DataState, _objectState));
                    Object.SetDataState(_objectState);
                }
                foreach (var change in Changes)
                {
                    var name = change.Key;
                    // Enumerating a Stack runs from top to bottom, so Last() gives the bottom
                    // entry, which is the original value.
                    var oldValue = change.Value.Last();
                    if (mi == null) mi = Object.GetType().GetMethod("SetField", BindingFlags.Instance | BindingFlags.NonPublic);
                    Trace.WriteLine(string.Format("\t{0}: {1} => {2}", name, change.Value.Peek(), oldValue));
                    mi.Invoke(Object, new[] { name, oldValue });
                }

                foreach (var t in _listChangeTrackers)
                    t.Restore();

                foreach (var tracker in _objectChangeTrackers)
                    tracker.Restore();
            }
        }
    }
}

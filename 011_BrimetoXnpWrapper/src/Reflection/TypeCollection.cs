namespace Brimeto.Xnp.Wrapper.Reflection
{
    using System;
    using System.Collections.Generic;
    using Brimeto.Types.Devices;

    /// <summary>
    /// Used to store XNP protocol value types and associated information.
    /// </summary>
    public class TypeCollection : List<DeviceValueType>
    {
        private readonly string _name = string.Empty;
        /// <summary>
        /// This mirrors the list by Type_Id. Every change to the list has to go through the hidden
        /// members below, or the two drift apart.
        /// </summary>
        private readonly Dictionary<int, DeviceValueType> _lookup = new Dictionary<int, DeviceValueType>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCollection"/> class.
        /// </summary>
        /// <param name="name">The Type of list, this list will hold.</param>
        public TypeCollection(string name)
            : base()
        {
            _name = name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCollection"/> class.
        /// </summary>
        /// <param name="name">The Type of list.</param>
        /// <param name="collection">The Collection to copy into this instance.</param>
        public TypeCollection(string name, IEnumerable<DeviceValueType> collection)
            : base()
        {
            _name = name;
            AddRange(collection);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCollection"/> class.
        /// </summary>
        /// <param name="name">The Type of list.</param>
        /// <param name="capacity">The initial capacity of the list.</param>
        public TypeCollection(string name, int capacity)
            : base(capacity)
        {
            _name = name;
        }

        /// <summary>
        /// Gets the name of Collection.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the lookup table for the Collection contents by Id.
        /// </summary>
        public Dictionary<int, DeviceValueType> Types
        {
            get { return _lookup; }
        }

        /// <summary>
        /// Removes a value type from the lookup table using its Type ID.
        /// </summary>
        /// <param name="type">The Type to remove.</param>
        private void LookupRemove(DeviceValueType type)
        {
            if (_lookup.ContainsKey((int)type.Type_Id))
            {
                _lookup.Remove((int)type.Type_Id);
            }
        }

        /// <summary>
        /// Returns a new instance of an item in the type collection by searching for it by its
        /// type identifier.  If no type is found with the specified type identifier, the method
        /// returns null (Nothing in VB.NET).
        /// </summary>
        /// <param name="id">Type identifier to retrieve.</param>
        /// <returns>A instance of the value type matching the Id.</returns>
        public DeviceValueType GetItem(int id)
        {
            if (!_lookup.ContainsKey(id))
            {
                return null; // No type matching the type ID specified
            }

            // Each call returns a fresh instance, so callers never share or alter the stored
            // prototype; the type needs a parameterless constructor.
            object typeCopy = Activator.CreateInstance(_lookup[id].GetType());
            if (typeCopy is DeviceValueType)
            {
                return typeCopy as DeviceValueType;
            }

            return null;
        }

        /// <summary>
        /// Returns the class Type of an item in the type collection by searching for it by its
        /// type identifier.  If no type is found with the specified type identifier, the method
        /// returns null (Nothing in VB.NET).
        /// </summary>
        /// <param name="id">Type identifier to retrieve.</param>
        /// <returns>A class type matching the id.</returns>
        public Type GetItemType(int id)
        { 
            if (!_lookup.ContainsKey(id))
            {
                return null; // No type matching the type ID specified
            }

            return _lookup[id].GetType();
        }

        #region Methods

        /// <summary>
        /// Clears the Type Collection of all contents.
        /// </summary>
        public new void Clear()
        {
            // These members hide the List methods rather than override them, so calls made through
            // a List<DeviceValueType> or IList reference skip the lookup update.
            _lookup.Clear();
            base.Clear();
        }

        /// <summary>
        /// Adds a new value type to the collection. Value Types with type identifiers already
        /// in the collection are ignored and not added.
        /// </summary>
        /// <param name="item">Value Type to add to the collection.</param>
        public new void Add(DeviceValueType item)
        {
            // A duplicate Type_Id is ignored silently, with no exception and no replacement.
            if (!_lookup.ContainsKey((int)item.Type_Id))
            {
                base.Add(item);
                _lookup.Add((int)item.Type_Id, item);
            }
        }

        /// <summary>
        /// Adds a range of Value Type to the collection.
        /// </summary>
        /// <param name="collection">Collection of Value Types to add.</param>
        public new void AddRange(IEnumerable<DeviceValueType> collection)
        {
            foreach (var type in collection)
            {
                Add(type);
            }
        }

        /// <summary>
        /// Removes an item in the collection/list.
        /// </summary>
        /// <param name="item">Item to try and remove.</param>
        /// <returns>True if removed, false if not found.</returns>
        public new bool Remove(DeviceValueType item)
        {
            // The lookup entry is removed by Type_Id even when this exact instance is not in the
            // list.
            LookupRemove(item);
            return base.Remove(item);
        }

        /// <summary>
        /// Removes an item in the collection/list.
        /// </summary>
        /// <param name="index">Index to remove item.</param>
        public new void RemoveAt(int index)
        {
            // An out-of-range index is ignored here, while List.RemoveAt would throw.
            if ((0 <= index) && (index < Count))
            {
                DeviceValueType type = base[index];
                LookupRemove(type);
                base.RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes a range of items in the collection/list.
        /// </summary>
        /// <param name="index">Index to remove from.</param>
        /// <param name="count">Number of items to remove.</param>
        public new void RemoveRange(int index, int count)
        {
            // The lookup is trimmed only for the valid part of the range. base.RemoveRange then
            // still throws for a bad index or count, after the lookup may already have been
            // changed.
            int end = index + count;

            if ((0 <= index) && (index < Count))
            {
                if (end > Count)
                {
                    end = Count;
                }

                for (int i = index; i < end; i++)
                {
                    DeviceValueType type = base[i];
                    LookupRemove(type);
                }
            }

            base.RemoveRange(index, count);
        }

        #endregion
    }
}

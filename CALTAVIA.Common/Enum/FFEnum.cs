/*
 * Builds typed enumeration classes: a subclass T declares public static fields of its own type,
 * each created by E with an integer ID. E registers each value by ID and in creation order, while
 * names are filled in lazily by reflecting over T's public static fields the first time a name,
 * lookup or value list is needed. Static fields belong to each closed generic type, so every T has
 * its own maps and list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CALTAVIA.Common.Stream;

namespace CALTAVIA.Common.Enum {
    
    public abstract class FFEnum<T> : FFEnum
        where T:FFEnum<T>, new () {
        
        #region fields
        /// <summary>
        /// Set once, after names are resolved; volatile so that the unlocked first check in
        /// CheckAndUpdateNames sees the write made under the lock.
        /// </summary>
        private static volatile bool namesOK = false;
        private static Dictionary<int,T> idEnumMap = new Dictionary<int,T>();
        private static Dictionary<string,T> nameEnumMap = new Dictionary<string,T>();
        private static List<T> enums = new List<T>();
        private int mID;
        private string mName;
        #endregion
        
        #region getters/setters
        public int ID {
            get {
                return mID;
            }
        }
        
        public string Name {
            get {
                CheckAndUpdateNames();
                return mName;
            }
        }
        #endregion
        
        #region constructors
        protected FFEnum()     : base() {}
        #endregion
        
        #region static methods
        public static T ForID(int id) {
            CheckAndUpdateNames();
            T value;
            if(!idEnumMap.TryGetValue(id, out value))
                throw new ArgumentException("枚举ID不存在 -> "+id, "id");
            return value;
        }
        
        public static T ForName(string name) {
            CheckAndUpdateNames();
            T value;
            if(!nameEnumMap.TryGetValue(name, out value))
                throw new ArgumentException("枚举名称不存在 -> "+name, "name");
            return value;
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException when two values of the same T use one ID, so IDs
        /// must be unique. The Name stays null until CheckAndUpdateNames runs.
        /// </summary>
        protected static T E(int id) {
            T value = new T();
            value.mID = id;
            idEnumMap.Add(value.ID, value);
            enums.Add(value);
            return value;
        }
        
        public static CALTAVIA.Common.Stream.Stream<T> GetValues() {
            CheckAndUpdateNames();
            return FFStreamExtensions.Stream<T>(enums);
        }
        
        /// <summary>
        /// Double-checked, so that one thread fills names once under the nameEnumMap lock. Only
        /// fields typed exactly T count. Reading each field with GetValue runs T's static
        /// initialization, so the E calls that fill idEnumMap and enums have run before ForID or
        /// GetValues read them.
        /// </summary>
        private static void CheckAndUpdateNames() {
            if(!namesOK) {
                lock(nameEnumMap) {
                    if(!namesOK) {
                        Type type = typeof(T);
                        foreach(FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                            if(field.FieldType == type) { //if field is an enum
                                T value=(T)field.GetValue(null);
                                value.mName = field.Name;
                                nameEnumMap.Add(value.mName, value);
                            }
                        }
                        namesOK = true;
                    }
                }
            }
        }
        #endregion
        
        #region overrides
        /// <summary>
        /// Equality is by ID alone, and an object that is not a T never matches.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is T && ((T)obj).ID == ID;
        }
        
        public override int GetHashCode() {
            return mID.GetHashCode();
        }
        
        public override string ToString() {
            return Name;
        }
        #endregion
    }
}

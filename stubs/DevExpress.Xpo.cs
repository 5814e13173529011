// Stand-in for DevExpress XPO, which no registry here serves: only the members that src/ calls.
// Session keeps its objects in memory; there is no database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DevExpress.Xpo
{
    public class Session
    {
        internal readonly List<XPObject> Objects = new List<XPObject>();
    }

    public class XPObject
    {
        readonly Session session;

        public XPObject(Session session)
        {
            this.session = session;
            session.Objects.Add(this);
            AfterConstruction();
        }

        public virtual void AfterConstruction() { }

        /// <summary>
        /// Only assigns the field. XPO's SetPropertyValue also raises a change notification when
        /// the value differs and returns whether it changed, but this stub notifies nothing and
        /// returns no result.
        /// </summary>
        protected void SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            propertyValueHolder = newValue;
        }

        // The objects of T in this Session whose reference under the same association points here.
        protected XPCollection<T> GetCollection<T>(string propertyName) where T : XPObject
        {
            string association = GetType().GetProperty(propertyName).GetCustomAttribute<AssociationAttribute>().Name;
            PropertyInfo reference = typeof(T).GetProperties().First(p =>
                p.PropertyType.IsInstanceOfType(this) && p.GetCustomAttribute<AssociationAttribute>()?.Name == association);
            return new XPCollection<T>(session.Objects.OfType<T>().Where(o => reference.GetValue(o) == this).ToList());
        }
    }

    public class XPCollection<T> : IEnumerable<T>
    {
        readonly List<T> objects;

        internal XPCollection(List<T> objects)
        {
            this.objects = objects;
        }

        public IEnumerator<T> GetEnumerator() => objects.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SizeAttribute : Attribute
    {
        public SizeAttribute(int size) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class NonPersistentAttribute : Attribute { }
}

// Stand-in for the schema-element support library of the installer toolset that the Lux and Msmq
// serialization classes (folders 005 and 006) are written against; that library is not to be had
// here. It holds only the members that those classes call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Microsoft.Tools.WindowsInstallerXml.Serialize
{
    public interface ISchemaElement
    {
        ISchemaElement ParentElement { get; set; }

        void OutputXml(XmlWriter writer);
    }

    public interface ISetAttributes
    {
        void SetAttribute(string name, string value);
    }

    public interface IParentElement
    {
        IEnumerable Children { get; }

        IEnumerable this[Type childType] { get; }

        void AddChild(ISchemaElement child);

        void RemoveChild(ISchemaElement child);
    }

    public interface ICreateChildren
    {
        ISchemaElement CreateChild(string childName);
    }

    /// <summary>
    /// The children of an element: only the types that its items name are taken, and they
    /// enumerate in the order they were added.
    /// </summary>
    public class ElementCollection : IEnumerable
    {
        public enum CollectionType
        {
            Choice,
            Sequence,
        }

        private readonly List<Type> childTypes = new List<Type>();
        private readonly List<ISchemaElement> elements = new List<ISchemaElement>();

        /// <summary>
        /// Choice or sequence, children are taken and kept the same way.
        /// </summary>
        public ElementCollection(CollectionType collectionType)
        {
        }

        public void AddItem(CollectionItem item)
        {
            childTypes.Add(item.ElementType);
        }

        public void AddElement(ISchemaElement element)
        {
            if (!childTypes.Contains(element.GetType()))
            {
                throw new ArgumentException(element.GetType().Name + " is not a valid child of this element.", "element");
            }
            elements.Add(element);
        }

        public void RemoveElement(ISchemaElement element)
        {
            elements.Remove(element);
        }

        public IEnumerable Filter(Type childType)
        {
            return elements.FindAll(element => element.GetType() == childType);
        }

        public IEnumerator GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        public abstract class CollectionItem
        {
            protected CollectionItem(Type elementType)
            {
                ElementType = elementType;
            }

            public Type ElementType { get; private set; }
        }

        public class ChoiceItem : CollectionItem
        {
            public ChoiceItem(Type elementType) : base(elementType)
            {
            }
        }

        public class SequenceItem : CollectionItem
        {
            public SequenceItem(Type elementType) : base(elementType)
            {
            }
        }
    }
}

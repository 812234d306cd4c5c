using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Lux
{
    /// <summary>
    ///  Defines a suite of unit tests to run against a msi.
    /// </summary>

    [GeneratedCode("XsdGen", "3.0.0.0")]
    public class Mutation : IParentElement, ICreateChildren, ISchemaElement, ISetAttributes
    {
        private ElementCollection children;
        private string idField;
        private bool idFieldSet;
        private ISchemaElement parentElement;
        public Mutation()
        {
            ElementCollection c = new ElementCollection(ElementCollection.CollectionType.Sequence);
            c.AddItem(new ElementCollection.ChoiceItem(typeof(UnitTest)));
            this.children = c;
        }

        /// <summary>
        ///  Child elements.
        /// </summary>
        public virtual IEnumerable Children
        {
            get
            {
                return this.children;
            }
        }

        /// <summary>
        /// Child elements.
        /// </summary>
        public virtual IEnumerable this[Type childType]
        {
            get
            {
                return this.children.Filter(childType);
            }
        }

        /// <summary>
        ///  A unique identifier for the suite of unit tests
        /// </summary>
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idFieldSet = true;
                this.idField = value;
            }
        }

        public virtual ISchemaElement ParentElement
        {
            get
            {
                return this.parentElement;
            }
            set
            {
                this.parentElement = value;
            }
        }

        public virtual void AddChild(ISchemaElement child)
        {
            if ((null == child))
            {
                throw new ArgumentNullException("child");
            }
            this.children.AddElement(child);
            child.ParentElement = this;
        }

        public virtual void RemoveChild(ISchemaElement child)
        {
            if ((null == child))
            {
                throw new ArgumentNullException("child");
            }
            this.children.RemoveElement(child);
            child.ParentElement = null;
        }

        ISchemaElement ICreateChildren.CreateChild(string childName)
        {
            if (String.IsNullOrEmpty(childName))
            {
                throw new ArgumentNullException("childName");
            }
            ISchemaElement retVal = null;
            if (("UnitTest" == childName))
            {
                retVal = new UnitTest();
            }
            if ((null == retVal))
            {
                throw new InvalidOperationException((childName + " is not a valid child name."));
            }
            return retVal;
        }

        public virtual void OutputXml(XmlWriter writer)
        {
            if ((null == writer))
            {
                throw new ArgumentNullException("writer");
            }
            writer.WriteStartElement("Mutation", "http://schemas.microsoft.com/wix/2009/Lux");
            if (this.idFieldSet)
            {
                writer.WriteAttributeString("Id", this.idField);
            }
            IEnumerator enumerator = this.children.GetEnumerator();
            while (enumerator.MoveNext())
            {
                ISchemaElement child = ((ISchemaElement)(enumerator.Current));
                child.OutputXml(writer);
            }
            writer.WriteEndElement();
        }

        void ISetAttributes.SetAttribute(string name, string value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (("Id" == name))
            {
                this.idField = value;
                this.idFieldSet = true;
            }
        }
    }
}

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Lux
{
    /// <summary>
    ///  Defines a type of unit test to perform.
    /// </summary>
    [GeneratedCode("XsdGen", "3.0.0.0")]
    public class UnitTest : IParentElement, ICreateChildren, ISchemaElement, ISetAttributes
    {
        [GeneratedCode("XsdGen", "3.0.0.0")]
        public enum OperatorType
        {
            IllegalValue = Int32.MaxValue,
            NotSet = -1,
            equal = 0,
            notEqual = 1,
            caseInsensitiveEqual = 2,
            caseInsensitiveNotEqual = 3,
        }
        private ElementCollection children;
        private string idField;
        private bool idFieldSet;
        private string customActionField;
        private bool customActionFieldSet;
        private string propertyField;
        private bool propertyFieldSet;
        private OperatorType operatorField;
        private bool operatorFieldSet;
        private string valueField;
        private bool valueFieldSet;
        private string valueSeparatorField;
        private bool valueSeparatorFieldSet;
        private string nameValueSeparatorField;
        private bool nameValueSeparatorFieldSet;
        private string indexField;
        private bool indexFieldSet;
        private ISchemaElement parentElement;
        public UnitTest()
        {
            ElementCollection c = new ElementCollection(ElementCollection.CollectionType.Sequence);
            c.AddItem(new ElementCollection.ChoiceItem(typeof(Condition)));
            c.AddItem(new ElementCollection.ChoiceItem(typeof(Expression)));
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
        ///  Identifier for the unit test.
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

        /// <summary>
        ///  The custom action method to test.
        /// </summary>
        public string CustomAction
        {
            get
            {
                return this.customActionField;
            }
            set
            {
                this.customActionFieldSet = true;
                this.customActionField = value;
            }
        }

        /// <summary>
        ///  The msi property to unit test.
        /// </summary>
        public string Property
        {
            get
            {
                return this.propertyField;
            }
            set
            {
                this.propertyFieldSet = true;
                this.propertyField = value;
            }
        }

        /// <summary>
        ///  The comparison operator to use for a unit test, e.g. equal, notEqual
        /// </summary>
        public OperatorType Operator
        {
            get
            {
                return this.operatorField;
            }
            set
            {
                this.operatorFieldSet = true;
                this.operatorField = value;
            }
        }

        /// <summary>
        ///  The value to compare with.
        /// </summary>
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueFieldSet = true;
                this.valueField = value;
            }
        }

        /// <summary>
        ///  A separator to use for unit tests in which the Property contains multiple delimited name/value
        ///  pairs, like Control/Property combinations in the Control table, or CustomActionData.  The default
        ///  separator is a semicolon
        /// </summary>
        public string ValueSeparator
        {
            get
            {
                return this.valueSeparatorField;
            }
            set
            {
                this.valueSeparatorFieldSet = true;
                this.valueSeparatorField = value;
            }
        }

        /// <summary>
        ///  A separator to use when doing multivalue unit tests and name/value pairs are used.  This is used for unit
        ///  tests like CustomActionData, where the values are encoded name/value pairs.  The default separator 
        ///  separator is an equals.  
        /// </summary>
        public string NameValueSeparator
        {
            get
            {
                return this.nameValueSeparatorField;
            }
            set
            {
                this.nameValueSeparatorFieldSet = true;
                this.nameValueSeparatorField = value;
            }
        }

        /// <summary>
        ///  Some unit tests support multiple values such as CustomActionData.  If this is set, only the designated
        ///  index will be compared.
        /// </summary>
        public string Index
        {
            get
            {
                return this.indexField;
            }
            set
            {
                this.indexFieldSet = true;
                this.indexField = value;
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
            if (("Condition" == childName))
            {
                retVal = new Condition();
            }
            if (("Expression" == childName))
            {
                retVal = new Expression();
            }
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

        public static OperatorType ParseOperatorType(string value)
        {
            OperatorType retVal;
            TryParseOperatorType(value, out retVal);
            return retVal;
        }

        public static bool TryParseOperatorType(string value, out OperatorType parsedValue)
        {
            parsedValue = OperatorType.NotSet;
            if (String.IsNullOrEmpty(value))
            {
                return false;
            }
            if (("equal" == value))
            {
                parsedValue = OperatorType.equal;
            }
            else
            {
                if (("notEqual" == value))
                {
                    parsedValue = OperatorType.notEqual;
                }
                else
                {
                    if (("caseInsensitiveEqual" == value))
                    {
                        parsedValue = OperatorType.caseInsensitiveEqual;
                    }
                    else
                    {
                        if (("caseInsensitiveNotEqual" == value))
                        {
                            parsedValue = OperatorType.caseInsensitiveNotEqual;
                        }
                        else
                        {
                            parsedValue = OperatorType.IllegalValue;
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public virtual void OutputXml(XmlWriter writer)
        {
            if ((null == writer))
            {
                throw new ArgumentNullException("writer");
            }
            writer.WriteStartElement("UnitTest", "http://schemas.microsoft.com/wix/2009/Lux");
            if (this.idFieldSet)
            {
                writer.WriteAttributeString("Id", this.idField);
            }
            if (this.customActionFieldSet)
            {
                writer.WriteAttributeString("CustomAction", this.customActionField);
            }
            if (this.propertyFieldSet)
            {
                writer.WriteAttributeString("Property", this.propertyField);
            }
            if (this.operatorFieldSet)
            {
                if ((OperatorType.equal == this.operatorField))
                {
                    writer.WriteAttributeString("Operator", "equal");
                }
                if ((OperatorType.notEqual == this.operatorField))
                {
                    writer.WriteAttributeString("Operator", "notEqual");
                }
                if ((OperatorType.caseInsensitiveEqual == this.operatorField))
                {
                    writer.WriteAttributeString("Operator", "caseInsensitiveEqual");
                }
                if ((OperatorType.caseInsensitiveNotEqual == this.operatorField))
                {
                    writer.WriteAttributeString("Operator", "caseInsensitiveNotEqual");
                }
            }
            if (this.valueFieldSet)
            {
                writer.WriteAttributeString("Value", this.valueField);
            }
            if (this.valueSeparatorFieldSet)
            {
                writer.WriteAttributeString("ValueSeparator", this.valueSeparatorField);
            }
            if (this.nameValueSeparatorFieldSet)
            {
                writer.WriteAttributeString("NameValueSeparator", this.nameValueSeparatorField);
            }
            if (this.indexFieldSet)
            {
                writer.WriteAttributeString("Index", this.indexField);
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
            if (("CustomAction" == name))
            {
                this.customActionField = value;
                this.customActionFieldSet = true;
            }
            if (("Property" == name))
            {
                this.propertyField = value;
                this.propertyFieldSet = true;
            }
            if (("Operator" == name))
            {
                this.operatorField = UnitTest.ParseOperatorType(value);
                this.operatorFieldSet = true;
            }
            if (("Value" == name))
            {
                this.valueField = value;
                this.valueFieldSet = true;
            }
            if (("ValueSeparator" == name))
            {
                this.valueSeparatorField = value;
                this.valueSeparatorFieldSet = true;
            }
            if (("NameValueSeparator" == name))
            {
                this.nameValueSeparatorField = value;
                this.nameValueSeparatorFieldSet = true;
            }
            if (("Index" == name))
            {
                this.indexField = value;
                this.indexFieldSet = true;
            }
        }
    }
}

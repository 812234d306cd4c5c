using System;
using System.CodeDom.Compiler;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Lux
{
    /// <summary>
    ///  MSI expression to evaluate during a unit test.
    /// </summary>
    [GeneratedCode("XsdGen", "3.0.0.0")]
    public class Expression : ISchemaElement, ISetAttributes
    {
        private string contentField;
        private bool contentFieldSet;
        private ISchemaElement parentElement;

        public string Content
        {
            get
            {
                return this.contentField;
            }
            set
            {
                this.contentFieldSet = true;
                this.contentField = value;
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

        public virtual void OutputXml(XmlWriter writer)
        {
            if ((null == writer))
            {
                throw new ArgumentNullException("writer");
            }
            writer.WriteStartElement("Expression", "http://schemas.microsoft.com/wix/2009/Lux");
            if (this.contentFieldSet)
            {
                writer.WriteString(this.contentField);
            }
            writer.WriteEndElement();
        }

        void ISetAttributes.SetAttribute(string name, string value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (("Content" == name))
            {
                this.contentField = value;
                this.contentFieldSet = true;
            }
        }
    }
}

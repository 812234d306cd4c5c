using System;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq
{
    [GeneratedCode("XsdGen", "3.0.0.0")]
    public enum YesNoType
    {

        no,

        yes,

        IllegalValue = Int32.MaxValue,

        NotSet = -1,
    }

    [GeneratedCode("XsdGen", "3.0.0.0")]
    public class MessageQueue : IParentElement, ICreateChildren, ISchemaElement, ISetAttributes
    {

        [GeneratedCode("XsdGen", "3.0.0.0")]
        public enum PrivLevelType
        {

            none,

            optional,

            body,

            IllegalValue = Int32.MaxValue,

            NotSet = -1,
        }

        private ElementCollection children;

        private string idField;

        private bool idFieldSet;

        private YesNoType authenticateField;

        private bool authenticateFieldSet;

        private int basePriorityField;

        private bool basePriorityFieldSet;

        private YesNoType journalField;

        private bool journalFieldSet;

        private int journalQuotaField;

        private bool journalQuotaFieldSet;

        private string labelField;

        private bool labelFieldSet;

        private string multicastAddressField;

        private bool multicastAddressFieldSet;

        private string pathNameField;

        private bool pathNameFieldSet;

        private PrivLevelType privLevelField;

        private bool privLevelFieldSet;

        private int quotaField;

        private bool quotaFieldSet;

        private YesNoType transactionalField;

        private bool transactionalFieldSet;

        private string serviceTypeGuidField;

        private bool serviceTypeGuidFieldSet;

        private ISchemaElement parentElement;

        public MessageQueue()
        {
            ElementCollection collection = new ElementCollection(ElementCollection.CollectionType.Sequence);
            collection.AddItem(new ElementCollection.SequenceItem(typeof(Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq.MessageQueuePermission)));
            children = collection;
        }

        public virtual System.Collections.IEnumerable Children
        {
            get
            {
                return children;
            }
        }

        public virtual System.Collections.IEnumerable this[Type childType]
        {
            get
            {
                return children.Filter(childType);
            }
        }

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

        public YesNoType Authenticate
        {
            get
            {
                return this.authenticateField;
            }

            set
            {
                this.authenticateFieldSet = true;
                this.authenticateField = value;
            }
        }

        public int BasePriority
        {
            get
            {
                return this.basePriorityField;
            }

            set
            {
                this.basePriorityFieldSet = true;
                this.basePriorityField = value;
            }
        }

        public YesNoType Journal
        {
            get
            {
                return this.journalField;
            }

            set
            {
                this.journalFieldSet = true;
                this.journalField = value;
            }
        }

        public int JournalQuota
        {
            get
            {
                return this.journalQuotaField;
            }

            set
            {
                this.journalQuotaFieldSet = true;
                this.journalQuotaField = value;
            }
        }

        public string Label
        {
            get
            {
                return this.labelField;
            }

            set
            {
                this.labelFieldSet = true;
                this.labelField = value;
            }
        }

        public string MulticastAddress
        {
            get
            {
                return this.multicastAddressField;
            }

            set
            {
                this.multicastAddressFieldSet = true;
                this.multicastAddressField = value;
            }
        }

        public string PathName
        {
            get
            {
                return this.pathNameField;
            }

            set
            {
                this.pathNameFieldSet = true;
                this.pathNameField = value;
            }
        }

        public PrivLevelType PrivLevel
        {
            get
            {
                return this.privLevelField;
            }

            set
            {
                this.privLevelFieldSet = true;
                this.privLevelField = value;
            }
        }

        public int Quota
        {
            get
            {
                return this.quotaField;
            }

            set
            {
                this.quotaFieldSet = true;
                this.quotaField = value;
            }
        }

        public YesNoType Transactional
        {
            get
            {
                return this.transactionalField;
            }

            set
            {
                this.transactionalFieldSet = true;
                this.transactionalField = value;
            }
        }

        public string ServiceTypeGuid
        {
            get
            {
                return this.serviceTypeGuidField;
            }

            set
            {
                this.serviceTypeGuidFieldSet = true;
                this.serviceTypeGuidField = value;
            }
        }

        public virtual ISchemaElement ParentElement
        {
            get
            {
                return parentElement;
            }

            set
            {
                parentElement = value;
            }
        }

        public virtual void AddChild(ISchemaElement child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }

            children.AddElement(child);
            child.ParentElement = this;
        }

        public virtual void RemoveChild(ISchemaElement child)
        {
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }

            children.RemoveElement(child);
            child.ParentElement = null;
        }

        ISchemaElement ICreateChildren.CreateChild(string childName)
        {
            if (String.IsNullOrEmpty(childName))
            {
                throw new ArgumentNullException("childName");
            }

            ISchemaElement mc = null;
            if ("MessageQueuePermission" == childName)
            {
                mc = new Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq.MessageQueuePermission();
            }

            if (mc == null)
            {
                throw new InvalidOperationException(childName + " is not a valid child name.");
            }

            return mc;
        }

        public static PrivLevelType ParsePrivLevelType(string value)
        {
            PrivLevelType x;
            TryParsePrivLevelType(value, out x);
            return x;
        }

        public static bool TryParsePrivLevelType(string value, out PrivLevelType parsedValue)
        {
            parsedValue = PrivLevelType.NotSet;

            if (String.IsNullOrEmpty(value))
            {
                return false;
            }

            if ("none" == value)
            {
                parsedValue = PrivLevelType.none;
            }
            else if ("optional" == value)
            {
                parsedValue = PrivLevelType.optional;
            }
            else if ("body" == value)
            {
                parsedValue = PrivLevelType.body;

            }
            else
            {
                parsedValue = PrivLevelType.IllegalValue;
                return false;
            }

            return true;
        }

        public virtual void OutputXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteStartElement("MessageQueue", "http://schemas.microsoft.com/wix/MsmqExtension");

            if (idFieldSet)
            {
                writer.WriteAttributeString("Id", this.idField);
            }

            if (authenticateFieldSet)
            {
                if (authenticateField == YesNoType.no)
                {
                    writer.WriteAttributeString("Authenticate", "no");
                }

                if (authenticateField == YesNoType.yes)
                {
                    writer.WriteAttributeString("Authenticate", "yes");
                }
            }

            if (basePriorityFieldSet)
            {
                writer.WriteAttributeString("BasePriority", (this.basePriorityField).ToString(CultureInfo.InvariantCulture));
            }

            if (journalFieldSet)
            {
                if (journalField == YesNoType.no)
                {
                    writer.WriteAttributeString("Journal", "no");
                }

                if (journalField == YesNoType.yes)
                {
                    writer.WriteAttributeString("Journal", "yes");
                }
            }

            if (journalQuotaFieldSet)
            {
                writer.WriteAttributeString("JournalQuota", (this.journalQuotaField).ToString(CultureInfo.InvariantCulture));
            }

            if (labelFieldSet)
            {
                writer.WriteAttributeString("Label", this.labelField);
            }

            if (multicastAddressFieldSet)
            {
                writer.WriteAttributeString("MulticastAddress", this.multicastAddressField);
            }

            if (pathNameFieldSet)
            {
                writer.WriteAttributeString("PathName", this.pathNameField);
            }

            if (privLevelFieldSet)
            {
                if (privLevelField == PrivLevelType.none)
                {
                    writer.WriteAttributeString("PrivLevel", "none");
                }

                if (privLevelField == PrivLevelType.optional)
                {
                    writer.WriteAttributeString("PrivLevel", "optional");
                }

                if (privLevelField == PrivLevelType.body)
                {
                    writer.WriteAttributeString("PrivLevel", "body");
                }
            }

            if (quotaFieldSet)
            {
                writer.WriteAttributeString("Quota", (this.quotaField).ToString(CultureInfo.InvariantCulture));
            }

            if (transactionalFieldSet)
            {
                if (transactionalField == YesNoType.no)
                {
                    writer.WriteAttributeString("Transactional", "no");
                }

                if (transactionalField == YesNoType.yes)
                {
                    writer.WriteAttributeString("Transactional", "yes");
                }
            }

            if (serviceTypeGuidFieldSet)
            {
                writer.WriteAttributeString("ServiceTypeGuid", this.serviceTypeGuidField);
            }

            foreach(ISchemaElement e in children)
            {
                e.OutputXml(writer);
            }

            writer.WriteEndElement();
        }

        void ISetAttributes.SetAttribute(string name, string value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if ("Id" == name)
            {
                this.idField = value;
                this.idFieldSet = true;
            }

            if ("Authenticate" == name)
            {
                this.authenticateField = Enums.ParseYesNoType(value);
                this.authenticateFieldSet = true;
            }

            if ("BasePriority" == name)
            {
                this.basePriorityField = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                this.basePriorityFieldSet = true;
            }

            if ("Journal" == name)
            {
                this.journalField = Enums.ParseYesNoType(value);
                this.journalFieldSet = true;
            }

            if ("JournalQuota" == name)
            {
                this.journalQuotaField = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                this.journalQuotaFieldSet = true;
            }

            if ("Label" == name)
            {
                this.labelField = value;
                this.labelFieldSet = true;
            }

            if ("MulticastAddress" == name)
            {
                this.multicastAddressField = value;
                this.multicastAddressFieldSet = true;
            }

            if ("PathName" == name)
            {
                this.pathNameField = value;
                this.pathNameFieldSet = true;
            }

            if ("PrivLevel" == name)
            {
                this.privLevelField = MessageQueue.ParsePrivLevelType(value);
                this.privLevelFieldSet = true;
            }

            if ("Quota" == name)
            {
                this.quotaField = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                this.quotaFieldSet = true;
            }

            if ("Transactional" == name)
            {
                this.transactionalField = Enums.ParseYesNoType(value);
                this.transactionalFieldSet = true;
            }

            if ("ServiceTypeGuid" == name)
            {
                this.serviceTypeGuidField = value;
                this.serviceTypeGuidFieldSet = true;
            }
        }
    }

    [GeneratedCode("XsdGen", "3.0.0.0")]
    public class MessageQueuePermission : ISchemaElement, ISetAttributes
    {

        private string idField;

        private bool idFieldSet;

        private string messageQueueField;

        private bool messageQueueFieldSet;

        private string userField;

        private bool userFieldSet;

        private string groupField;

        private bool groupFieldSet;

        private YesNoType deleteMessageField;

        private bool deleteMessageFieldSet;

        private YesNoType peekMessageField;

        private bool peekMessageFieldSet;

        private YesNoType writeMessageField;

        private bool writeMessageFieldSet;

        private YesNoType deleteJournalMessageField;

        private bool deleteJournalMessageFieldSet;

        private YesNoType setQueuePropertiesField;

        private bool setQueuePropertiesFieldSet;

        private YesNoType getQueuePropertiesField;

        private bool getQueuePropertiesFieldSet;

        private YesNoType deleteQueueField;

        private bool deleteQueueFieldSet;

        private YesNoType getQueuePermissionsField;

        private bool getQueuePermissionsFieldSet;

        private YesNoType changeQueuePermissionsField;

        private bool changeQueuePermissionsFieldSet;

        private YesNoType takeQueueOwnershipField;

        private bool takeQueueOwnershipFieldSet;

        private YesNoType receiveMessageField;

        private bool receiveMessageFieldSet;

        private YesNoType receiveJournalMessageField;

        private bool receiveJournalMessageFieldSet;

        private YesNoType queueGenericReadField;

        private bool queueGenericReadFieldSet;

        private YesNoType queueGenericWriteField;

        private bool queueGenericWriteFieldSet;

        private YesNoType queueGenericExecuteField;

        private bool queueGenericExecuteFieldSet;

        private YesNoType queueGenericAllField;

        private bool queueGenericAllFieldSet;

        private ISchemaElement parentElement;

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

        public string MessageQueue
        {
            get
            {
                return this.messageQueueField;
            }

            set
            {
                this.messageQueueFieldSet = true;
                this.messageQueueField = value;
            }
        }

        public string User
        {
            get
            {
                return this.userField;
            }

            set
            {
                this.userFieldSet = true;
                this.userField = value;
            }
        }

        public string Group
        {
            get
            {
                return this.groupField;
            }

            set
            {
                this.groupFieldSet = true;
                this.groupField = value;
            }
        }

        public YesNoType DeleteMessage
        {
            get
            {
                return this.deleteMessageField;
            }

            set
            {
                this.deleteMessageFieldSet = true;
                this.deleteMessageField = value;
            }
        }

        public YesNoType PeekMessage
        {
            get
            {
                return this.peekMessageField;
            }

            set
            {
                this.peekMessageFieldSet = true;
                this.peekMessageField = value;
            }
        }

        public YesNoType WriteMessage
        {
            get
            {
                return this.writeMessageField;
            }

            set
            {
                this.writeMessageFieldSet = true;
                this.writeMessageField = value;
            }
        }

        public YesNoType DeleteJournalMessage
        {
            get
            {
                return this.deleteJournalMessageField;
            }

            set
            {
                this.deleteJournalMessageFieldSet = true;
                this.deleteJournalMessageField = value;
            }
        }

        public YesNoType SetQueueProperties
        {
            get
            {
                return this.setQueuePropertiesField;
            }

            set
            {
                this.setQueuePropertiesFieldSet = true;
                this.setQueuePropertiesField = value;
            }
        }

        public YesNoType GetQueueProperties
        {
            get
            {
                return this.getQueuePropertiesField;
            }

            set
            {
                this.getQueuePropertiesFieldSet = true;
                this.getQueuePropertiesField = value;
            }
        }

        public YesNoType DeleteQueue
        {
            get
            {
                return this.deleteQueueField;
            }

            set
            {
                this.deleteQueueFieldSet = true;
                this.deleteQueueField = value;
            }
        }

        public YesNoType GetQueuePermissions
        {
            get
            {
                return this.getQueuePermissionsField;
            }

            set
            {
                this.getQueuePermissionsFieldSet = true;
                this.getQueuePermissionsField = value;
            }
        }

        public YesNoType ChangeQueuePermissions
        {
            get
            {
                return this.changeQueuePermissionsField;
            }

            set
            {
                this.changeQueuePermissionsFieldSet = true;
                this.changeQueuePermissionsField = value;
            }
        }

        public YesNoType TakeQueueOwnership
        {
            get
            {
                return this.takeQueueOwnershipField;
            }

            set
            {
                this.takeQueueOwnershipFieldSet = true;
                this.takeQueueOwnershipField = value;
            }
        }

        public YesNoType ReceiveMessage
        {
            get
            {
                return this.receiveMessageField;
            }

            set
            {
                this.receiveMessageFieldSet = true;
                this.receiveMessageField = value;
            }
        }

        public YesNoType ReceiveJournalMessage
        {
            get
            {
                return this.receiveJournalMessageField;
            }

            set
            {
                this.receiveJournalMessageFieldSet = true;
                this.receiveJournalMessageField = value;
            }
        }

        public YesNoType QueueGenericRead
        {
            get
            {
                return this.queueGenericReadField;
            }

            set
            {
                this.queueGenericReadFieldSet = true;
                this.queueGenericReadField = value;
            }
        }

        public YesNoType QueueGenericWrite
        {
            get
            {
                return this.queueGenericWriteField;
            }

            set
            {
                this.queueGenericWriteFieldSet = true;
                this.queueGenericWriteField = value;
            }
        }

        public YesNoType QueueGenericExecute
        {
            get
            {
                return this.queueGenericExecuteField;
            }

            set
            {
                this.queueGenericExecuteFieldSet = true;
                this.queueGenericExecuteField = value;
            }
        }

        public YesNoType QueueGenericAll
        {
            get
            {
                return this.queueGenericAllField;
            }

            set
            {
                this.queueGenericAllFieldSet = true;
                this.queueGenericAllField = value;
            }
        }

        public virtual ISchemaElement ParentElement
        {
            get
            {
                return parentElement;
            }

            set
            {
                parentElement = value;
            }
        }

        public virtual void OutputXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteStartElement("MessageQueuePermission", "http://schemas.microsoft.com/wix/MsmqExtension");

            if (idFieldSet)
            {
                writer.WriteAttributeString("Id", this.idField);
            }

            if (messageQueueFieldSet)
            {
                writer.WriteAttributeString("MessageQueue", this.messageQueueField);
            }

            if (userFieldSet)
            {
                writer.WriteAttributeString("User", this.userField);
            }

            if (groupFieldSet)
            {
                writer.WriteAttributeString("Group", this.groupField);
            }

            if (deleteMessageFieldSet)
            {
                if (deleteMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("DeleteMessage", "no");
                }

                if (deleteMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("DeleteMessage", "yes");
                }
            }

            if (peekMessageFieldSet)
            {
                if (peekMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("PeekMessage", "no");
                }

                if (peekMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("PeekMessage", "yes");
                }
            }

            if (writeMessageFieldSet)
            {
                if (writeMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("WriteMessage", "no");
                }

                if (writeMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("WriteMessage", "yes");
                }
            }

            if (deleteJournalMessageFieldSet)
            {
                if (deleteJournalMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("DeleteJournalMessage", "no");
                }

                if (deleteJournalMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("DeleteJournalMessage", "yes");
                }
            }

            if (setQueuePropertiesFieldSet)
            {
                if (setQueuePropertiesField == YesNoType.no)
                {
                    writer.WriteAttributeString("SetQueueProperties", "no");
                }

                if (setQueuePropertiesField == YesNoType.yes)
                {
                    writer.WriteAttributeString("SetQueueProperties", "yes");
                }
            }

            if (getQueuePropertiesFieldSet)
            {
                if (getQueuePropertiesField == YesNoType.no)
                {
                    writer.WriteAttributeString("GetQueueProperties", "no");
                }

                if (getQueuePropertiesField == YesNoType.yes)
                {
                    writer.WriteAttributeString("GetQueueProperties", "yes");
                }
            }

            if (deleteQueueFieldSet)
            {
                if (deleteQueueField == YesNoType.no)
                {
                    writer.WriteAttributeString("DeleteQueue", "no");
                }

                if (deleteQueueField == YesNoType.yes)
                {
                    writer.WriteAttributeString("DeleteQueue", "yes");
                }
            }

            if (getQueuePermissionsFieldSet)
            {
                if (getQueuePermissionsField == YesNoType.no)
                {
                    writer.WriteAttributeString("GetQueuePermissions", "no");
                }

                if (getQueuePermissionsField == YesNoType.yes)
                {
                    writer.WriteAttributeString("GetQueuePermissions", "yes");
                }
            }

            if (changeQueuePermissionsFieldSet)
            {
                if (changeQueuePermissionsField == YesNoType.no)
                {
                    writer.WriteAttributeString("ChangeQueuePermissions", "no");
                }

                if (changeQueuePermissionsField == YesNoType.yes)
                {
                    writer.WriteAttributeString("ChangeQueuePermissions", "yes");
                }
            }

            if (takeQueueOwnershipFieldSet)
            {
                if (takeQueueOwnershipField == YesNoType.no)
                {
                    writer.WriteAttributeString("TakeQueueOwnership", "no");
                }

                if (takeQueueOwnershipField == YesNoType.yes)
                {
                    writer.WriteAttributeString("TakeQueueOwnership", "yes");
                }
            }

            if (receiveMessageFieldSet)
            {
                if (receiveMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("ReceiveMessage", "no");
                }

                if (receiveMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("ReceiveMessage", "yes");
                }
            }

            if (receiveJournalMessageFieldSet)
            {
                if (receiveJournalMessageField == YesNoType.no)
                {
                    writer.WriteAttributeString("ReceiveJournalMessage", "no");
                }

                if (receiveJournalMessageField == YesNoType.yes)
                {
                    writer.WriteAttributeString("ReceiveJournalMessage", "yes");
                }
            }

            if (queueGenericReadFieldSet)
            {
                if (queueGenericReadField == YesNoType.no)
                {
                    writer.WriteAttributeString("QueueGenericRead", "no");
                }

                if (queueGenericReadField == YesNoType.yes)
                {
                    writer.WriteAttributeString("QueueGenericRead", "yes");
                }
            }

            if (queueGenericWriteFieldSet)
            {
                if (queueGenericWriteField == YesNoType.no)
                {
                    writer.WriteAttributeString("QueueGenericWrite", "no");
                }

                if (queueGenericWriteField == YesNoType.yes)
                {
                    writer.WriteAttributeString("QueueGenericWrite", "yes");
                }
            }

            if (queueGenericExecuteFieldSet)
            {
                if (queueGenericExecuteField == YesNoType.no)
                {
                    writer.WriteAttributeString("QueueGenericExecute", "no");
                }

                if (queueGenericExecuteField == YesNoType.yes)
                {
                    writer.WriteAttributeString("QueueGenericExecute", "yes");
                }
            }

            if (queueGenericAllFieldSet)
            {
                if (queueGenericAllField == YesNoType.no)
                {
                    writer.WriteAttributeString("QueueGenericAll", "no");
                }

                if (queueGenericAllField == YesNoType.yes)
                {
                    writer.WriteAttributeString("QueueGenericAll", "yes");
                }
            }

            writer.WriteEndElement();
        }

        void ISetAttributes.SetAttribute(string name, string value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if ("Id" == name)
            {
                this.idField = value;
                this.idFieldSet = true;
            }

            if ("MessageQueue" == name)
            {
                this.messageQueueField = value;
                this.messageQueueFieldSet = true;
            }

            if ("User" == name)
            {
                this.userField = value;
                this.userFieldSet = true;
            }

            if ("Group" == name)
            {
                this.groupField = value;
                this.groupFieldSet = true;
            }

            if ("DeleteMessage" == name)
            {
                this.deleteMessageField = Enums.ParseYesNoType(value);
                this.deleteMessageFieldSet = true;
            }

            if ("PeekMessage" == name)
            {
                this.peekMessageField = Enums.ParseYesNoType(value);
                this.peekMessageFieldSet = true;
            }

            if ("WriteMessage" == name)
            {
                this.writeMessageField = Enums.ParseYesNoType(value);
                this.writeMessageFieldSet = true;
            }

            if ("DeleteJournalMessage" == name)
            {
                this.deleteJournalMessageField = Enums.ParseYesNoType(value);
                this.deleteJournalMessageFieldSet = true;
            }

            if ("SetQueueProperties" == name)
            {
                this.setQueuePropertiesField = Enums.ParseYesNoType(value);
                this.setQueuePropertiesFieldSet = true;
            }

            if ("GetQueueProperties" == name)
            {
                this.getQueuePropertiesField = Enums.ParseYesNoType(value);
                this.getQueuePropertiesFieldSet = true;
            }

            if ("DeleteQueue" == name)
            {
                this.deleteQueueField = Enums.ParseYesNoType(value);
                this.deleteQueueFieldSet = true;
            }

            if ("GetQueuePermissions" == name)
            {
                this.getQueuePermissionsField = Enums.ParseYesNoType(value);
                this.getQueuePermissionsFieldSet = true;
            }

            if ("ChangeQueuePermissions" == name)
            {
                this.changeQueuePermissionsField = Enums.ParseYesNoType(value);
                this.changeQueuePermissionsFieldSet = true;
            }

            if ("TakeQueueOwnership" == name)
            {
                this.takeQueueOwnershipField = Enums.ParseYesNoType(value);
                this.takeQueueOwnershipFieldSet = true;
            }

            if ("ReceiveMessage" == name)
            {
                this.receiveMessageField = Enums.ParseYesNoType(value);
                this.receiveMessageFieldSet = true;
            }

            if ("ReceiveJournalMessage" == name)
            {
                this.receiveJournalMessageField = Enums.ParseYesNoType(value);
                this.receiveJournalMessageFieldSet = true;
            }

            if ("QueueGenericRead" == name)
            {
                this.queueGenericReadField = Enums.ParseYesNoType(value);
                this.queueGenericReadFieldSet = true;
            }

            if ("QueueGenericWrite" == name)
            {
                this.queueGenericWriteField = Enums.ParseYesNoType(value);
                this.queueGenericWriteFieldSet = true;
            }

            if ("QueueGenericExecute" == name)
            {
                this.queueGenericExecuteField = Enums.ParseYesNoType(value);
                this.queueGenericExecuteFieldSet = true;
            }

            if ("QueueGenericAll" == name)
            {
                this.queueGenericAllField = Enums.ParseYesNoType(value);
                this.queueGenericAllFieldSet = true;
            }
        }
    }
}

// Builds a Lux mutation and an Msmq message queue, partly by name as a reader of their XML would,
// and prints the XML of each.
using System;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Lux;
using Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq;
using Microsoft.Tools.WindowsInstallerXml.Serialize;

namespace SerializeExample
{
    public static class Program
    {
        public static void Main()
        {
            var mutation = new Mutation { Id = "InstallerMutation" };
            var unitTest = (UnitTest)((ICreateChildren)mutation).CreateChild("UnitTest");
            var setUnitTest = (ISetAttributes)unitTest;
            setUnitTest.SetAttribute("CustomAction", "SetInstallFolder");
            setUnitTest.SetAttribute("Property", "INSTALLFOLDER");
            setUnitTest.SetAttribute("Operator", "caseInsensitiveEqual");
            setUnitTest.SetAttribute("Value", @"C:\Program Files\Example");
            unitTest.AddChild(new Condition { Content = "NOT Installed" });
            var expression = ((ICreateChildren)unitTest).CreateChild("Expression");
            ((ISetAttributes)expression).SetAttribute("Content", "VersionNT >= 601");
            unitTest.AddChild(expression);
            mutation.AddChild(unitTest);

            var queue = new MessageQueue { Id = "OrdersQueue", Label = "Orders", Quota = 1024 };
            ((ISetAttributes)queue).SetAttribute("Transactional", "yes");
            ((ISetAttributes)queue).SetAttribute("PrivLevel", "body");
            var permission = ((ICreateChildren)queue).CreateChild("MessageQueuePermission");
            ((ISetAttributes)permission).SetAttribute("User", "OrdersService");
            ((ISetAttributes)permission).SetAttribute("ReceiveMessage", "yes");
            ((ISetAttributes)permission).SetAttribute("DeleteMessage", "no");
            queue.AddChild(permission);

            Print(mutation);
            Print(queue);
        }

        private static void Print(ISchemaElement element)
        {
            using (var writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                element.OutputXml(writer);
            }
            Console.WriteLine();
        }
    }
}

using System;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Lux;
using Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq;
using Microsoft.Tools.WindowsInstallerXml.Serialize;
using Xunit;

namespace CommandRunner.Tests
{
    public class SerializationTests
    {
        private static string Xml(ISchemaElement element)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                element.OutputXml(writer);
            }
            return text.ToString();
        }

        [Fact]
        public void LuxTreeWritesItsXml()
        {
            var unitTest = new UnitTest { Id = "t1", Property = "P", Operator = UnitTest.OperatorType.notEqual, Value = "v" };
            unitTest.AddChild(new Condition { Content = "NOT Installed" });
            unitTest.AddChild(new Expression { Content = "A < B" });
            var mutation = new Mutation { Id = "m" };
            mutation.AddChild(unitTest);

            Assert.Equal("<Mutation Id=\"m\" xmlns=\"http://schemas.microsoft.com/wix/2009/Lux\"><UnitTest Id=\"t1\" Property=\"P\" Operator=\"notEqual\" Value=\"v\">"
                + "<Condition>NOT Installed</Condition><Expression>A &lt; B</Expression></UnitTest></Mutation>", Xml(mutation));
        }

        [Fact]
        public void LuxElementsAreFilledByNameAndRefuseWhatTheyDontTake()
        {
            var mutation = new Mutation();
            var unitTest = (UnitTest)((ICreateChildren)mutation).CreateChild("UnitTest");
            ((ISetAttributes)unitTest).SetAttribute("Operator", "caseInsensitiveNotEqual");
            var expression = ((ICreateChildren)unitTest).CreateChild("Expression");
            ((ISetAttributes)expression).SetAttribute("Content", "X");
            unitTest.AddChild(expression);
            var illegal = (UnitTest)((ICreateChildren)unitTest).CreateChild("UnitTest");
            ((ISetAttributes)illegal).SetAttribute("Operator", "greater");
            unitTest.AddChild(illegal);

            Assert.Equal(UnitTest.OperatorType.IllegalValue, illegal.Operator);
            Assert.Equal("<UnitTest Operator=\"caseInsensitiveNotEqual\" xmlns=\"http://schemas.microsoft.com/wix/2009/Lux\"><Expression>X</Expression><UnitTest /></UnitTest>", Xml(unitTest));
            Assert.Throws<InvalidOperationException>(() => ((ICreateChildren)mutation).CreateChild("Condition"));
            Assert.Throws<ArgumentException>(() => mutation.AddChild(new Condition()));
            Assert.Empty(mutation.Children);
        }

        [Fact]
        public void ChildrenKeepTheirOrderAndFilterByType()
        {
            var unitTest = new UnitTest();
            var first = new Condition();
            var expression = new Expression();
            var second = new Condition();
            unitTest.AddChild(first);
            unitTest.AddChild(expression);
            unitTest.AddChild(second);
            unitTest.RemoveChild(expression);

            Assert.Equal(new object[] { first, second }, unitTest.Children.Cast<object>());
            Assert.Equal(new object[] { first, second }, unitTest[typeof(Condition)].Cast<object>());
            Assert.Empty(unitTest[typeof(Expression)]);
            Assert.Null(expression.ParentElement);
            Assert.Same(unitTest, first.ParentElement);
        }

        [Fact]
        public void MsmqQueueSetByNameWritesItsXml()
        {
            var queue = new MessageQueue();
            var setQueue = (ISetAttributes)queue;
            setQueue.SetAttribute("Id", "q");
            setQueue.SetAttribute("Authenticate", "yes");
            setQueue.SetAttribute("Journal", "no");
            setQueue.SetAttribute("Transactional", "maybe");
            setQueue.SetAttribute("BasePriority", "3");
            setQueue.SetAttribute("PrivLevel", "optional");
            var permission = ((ICreateChildren)queue).CreateChild("MessageQueuePermission");
            ((ISetAttributes)permission).SetAttribute("User", "svc");
            ((ISetAttributes)permission).SetAttribute("PeekMessage", "yes");
            queue.AddChild(permission);

            Assert.Equal(YesNoType.IllegalValue, queue.Transactional);
            Assert.Equal("<MessageQueue Id=\"q\" Authenticate=\"yes\" BasePriority=\"3\" Journal=\"no\" PrivLevel=\"optional\" xmlns=\"http://schemas.microsoft.com/wix/MsmqExtension\">"
                + "<MessageQueuePermission User=\"svc\" PeekMessage=\"yes\" /></MessageQueue>", Xml(queue));
            Assert.Throws<InvalidOperationException>(() => ((ICreateChildren)queue).CreateChild("MessageQueue"));
            Assert.Throws<ArgumentException>(() => queue.AddChild(new MessageQueue()));
        }

        [Fact]
        public void MsmqTreeBuiltInCodeWritesItsXml()
        {
            var queue = new MessageQueue { Label = "Orders", Quota = 10, PrivLevel = MessageQueue.PrivLevelType.body };
            queue.AddChild(new MessageQueuePermission { Group = "ops", QueueGenericAll = YesNoType.yes, DeleteQueue = YesNoType.no });

            Assert.Equal("<MessageQueue Label=\"Orders\" PrivLevel=\"body\" Quota=\"10\" xmlns=\"http://schemas.microsoft.com/wix/MsmqExtension\">"
                + "<MessageQueuePermission Group=\"ops\" DeleteQueue=\"no\" QueueGenericAll=\"yes\" /></MessageQueue>", Xml(queue));
        }
    }
}

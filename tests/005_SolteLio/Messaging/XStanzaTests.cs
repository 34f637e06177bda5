using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using Xunit;

namespace SolteLio.Tests.Messaging
{
    public class XStanzaTests
    {
        [Fact]
        public void MessageRoundTripsThroughXmlWithItsError()
        {
            var message = new XMessage
            {
                To = (XId)"bob@example.com",
                From = (XId)"alice@example.com/phone",
                Type = "chat",
                Bodies = new[] { new XBody { Text = "hello" } }
            };
            var error = message.ToError(XStanzaErrors.ItemNotFound.WithDescription("no such user"));

            var back = (XMessage)(XStanza)XElement.Parse(error.ToString());

            Assert.True(back.IsError);
            Assert.IsType<XAccountId>(back.From);
            Assert.IsType<XAccountResourceId>(back.To);
            Assert.True(back.Error.ConditionEquals(XStanzaErrors.ItemNotFound));
            Assert.False(back.Error.ConditionEquals(XStanzaErrors.BadRequest));
            Assert.Equal("cancel", back.Error.Type);
            Assert.Equal("no such user", back.Error.Description);
        }

        [Fact]
        public void MessageKeepsItsChildrenInOrderAndNormalIsTheDefaultType()
        {
            var message = new XMessage { Type = "normal" };
            message.Error = XStanzaErrors.Conflict;
            message.Bodies = new[] { new XBody { Text = "a" } };
            message.Subjects = new[] { new XSubject() };

            Assert.Null(message.Element.Attribute("type"));
            Assert.Equal("normal", message.Type);
            Assert.Equal(new[] { "subject", "body", "error" }, message.Element.Elements().Select(x => x.Name.LocalName));
        }

        [Fact]
        public void QueryErrorRoundTripsWithItsApplicationCondition()
        {
            var query = new XQuery
            {
                From = (XId)"alice@example.com/phone",
                To = (XId)"example.com",
                Id = "q1",
                Type = "get",
                RequestOrResponse = new XElement("{urn:test}ping")
            };
            var condition = new XElement("{urn:test}too-busy");
            var reply = query.ToError(new XStanzaBadRequest().ToError("wait", condition));

            var back = (XQuery)(XStanza)XElement.Parse(reply.ToString());

            Assert.True(back.IsResultOrError);
            Assert.Equal("q1", back.Id.ToString());
            Assert.Equal(condition.Name, back.Error.ApplicationCondition.Name);
            Assert.True(back.Error.ConditionEquals(XStanzaErrors.BadRequest, XErrorConditionMatchOptions.AllowPartialMatch));
            Assert.False(back.Error.ConditionEquals(XStanzaErrors.BadRequest));
        }

        [Fact]
        public void SealedErrorRefusesChangesButCopiesDoNot()
        {
            Assert.Throws<System.InvalidOperationException>(() => XStanzaErrors.Forbidden.Type = "wait");
            Assert.Equal("x", XStanzaErrors.Forbidden.WithDescription("x").Description);
            Assert.Null(XStanzaErrors.Forbidden.Description);
        }
    }
}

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

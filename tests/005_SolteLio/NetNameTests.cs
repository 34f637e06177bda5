namespace SolteLio.Tests.Net
{
	using System;
	using SolteLio.Net;
	using Xunit;

	public class NetNameTests
	{
		[Fact]
		public void EmailAddressParsesIntoLocalPartAndDomain()
		{
			var address = EmailAddress.Parse("Jo.Smith+x@Bücher.Example");
			Assert.Equal("Jo.Smith+x", address.LocalPart);
			Assert.Equal("xn--bcher-kva.example", address.DomainName.Ascii);
			Assert.Equal("Jo.Smith+x@bücher.example", address.ToString());
		}

		[Theory]
		[InlineData("")]
		[InlineData("no-at.example.com")]
		[InlineData("a@b@example.com")]
		[InlineData("@example.com")]
		[InlineData(".jo@example.com")]
		[InlineData("jo..smith@example.com")]
		[InlineData("jo smith@example.com")]
		public void BadEmailAddressIsRefused(string value)
		{
			Assert.False(EmailAddress.TryParse(value, out var address));
			Assert.Null(address);
		}

		[Fact]
		public void EmailAddressParseThrowsOnBadInput()
		{
			Assert.Throws<FormatException>(() => EmailAddress.Parse("jo@"));
		}

		[Theory]
		[InlineData("exa_mple.com")]
		[InlineData("example.com-")]
		[InlineData("a.")]
		public void BadDomainNameIsRefused(string value)
		{
			Assert.False(DomainName.TryParse(value, out _));
		}

		[Fact]
		public void DomainNameRefusesLongLabelAndAcceptsLimit()
		{
			Assert.False(DomainName.TryParse(new string('a', 64) + ".com", out _));
			Assert.True(DomainName.TryParse(new string('a', 63) + ".com", out var name));
			Assert.Equal(DomainName.Parse(name.Ascii.ToUpperInvariant()), name);
		}
	}
}

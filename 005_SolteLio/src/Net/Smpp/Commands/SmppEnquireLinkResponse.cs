/*
 * Models an SMPP enquire-link response, which has no body: neither constructor stores anything,
 * and ToPacket builds a packet carrying just the EnquireLinkResponse id.
 */
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;

namespace SolteLio.Net.Smpp.Commands
{
	[PublicAPI, SuppressMessage("ReSharper", "UnusedMember.Global")]
	public class SmppEnquireLinkResponse : ISmppCommand
	{
		/// <summary>
		/// The packet is never read, since this response has no fields to parse.
		/// </summary>
		public SmppEnquireLinkResponse([SmppSuccess] SmppPacket packet)
		{
		}

		public SmppEnquireLinkResponse()
		{
		}

		#region Implementation of ISmppCommand

		public SmppPacket ToPacket() => new SmppPacket(SmppCommandId.EnquireLinkResponse);

		public SmppCommandId Id => SmppCommandId.EnquireLinkResponse;

		#endregion
	}
}

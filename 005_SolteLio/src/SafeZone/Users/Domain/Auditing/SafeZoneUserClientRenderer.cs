/*
 * Renders safe zone users named in audit tags by looking them up through a user client. The tag
 * overload pulls an account id out of the tag and hands it, with the record's ServiceId, to the
 * public overload. The Id style returns the account id with no lookup. Other styles check the
 * shared cache first, then fetch and format the user and store the text under the key. A missing
 * user becomes a placeholder that is cached too, while other errors reach the caller and leave the
 * cache unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.SafeZone.Users.Domain.Auditing;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.Auditing.Domain;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Users.Domain.Auditing
{
    public class SafeZoneUserClientRenderer : TagParameterRenderer
    {
        #region "Fields"

        /// <summary>
        /// Fixed per instance. It decides both whether the client is called and how the fetched
        /// user is formatted.
        /// </summary>
        private readonly SafeZoneUserRenderStyle _style;
        private readonly ISafeZoneUserClient _client;

        #endregion

        #region "Constructors"

        public SafeZoneUserClientRenderer(SafeZoneUserRenderStyle style, [NotNull] ISafeZoneUserClient client)
        {
            _style = style;
            _client = client;
        }

        #endregion

        #region "IAuditParameterRenderer"

        public async Task<string> RenderAsync(XServerId serviceId, XAccountId accountId, IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            // The Id style needs neither cache nor client. The account id is returned as it is.
            if (_style == SafeZoneUserRenderStyle.Id)
            {
                return accountId;
            }

            string key = SafeZoneUserRenderer.GetCacheKey(serviceId, accountId);

            if (cache.TryGetValue(key, out string content))
            {
                return content;
            }

            try
            {
                XSafeZoneUser use = await _client.GetUserAsync(serviceId, accountId, asyncOptions);

                content = SafeZoneUserRenderer.Render(use, _style);
            }
            catch (XStanzaErrorException ex) when (ex.StanzaError.ConditionEquals(XStanzaErrors.ItemNotFound))
            {
                content = $"[user not found] ({accountId})";
            }

            // Placeholders are stored as well, so an unknown account is queried only once for a
            // given cache.
            cache[key] = content;

            return content;
        }

        #endregion

        #region "TagParameterRenderer"

        protected override async Task<string> RenderAsync(XAuditRecord record, XTag tag, IDictionary<string, string> cache, AsyncOptions asyncOptions)
        {
            XAccountId accountId = SafeZoneUserRenderer.GetAccountId(tag);

            // Tags that carry no account, either by name or by a value of "none", render as null,
            // the same as non-tag parameters in the base class.
            if (accountId != null)
            {
                return await RenderAsync(record.ServiceId, accountId, cache, asyncOptions);
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
}

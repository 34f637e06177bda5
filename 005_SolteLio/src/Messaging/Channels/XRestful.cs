/*
 * Supplies one shared IXRestful whose request methods all fail with a 503 Service Unavailable
 * HttpException instead of sending anything. The global usings make these namespaces available to
 * every file in the project.
 */
global using System;
global using System.Collections.Generic;
global using System.Diagnostics.CodeAnalysis;
global using System.IO;
global using System.Linq;
global using System.Net;
global using System.Net.Http;
global using System.Text;
global using System.Text.RegularExpressions;
global using System.Threading.Tasks;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Channels;

public static class XRestful
{
    #region Constructors

    /// <summary>
    /// The implementation has no fields, so a single instance can be shared by all callers.
    /// </summary>
    public static readonly IXRestful Unavailable = new UnavailableRestful();

    #endregion


    #region Classes

    /// <summary>
    /// Every method throws directly rather than returning a faulted task, so the exception surfaces
    /// at the call itself, before any Task exists; awaiting the call still catches it.
    /// </summary>
    private class UnavailableRestful : IXRestful
    {
        #region IXRestContext Implementation

        public Task<HttpResponseMessage> DeleteAsync([Relative(true)] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            // The URL and options are ignored; the same exception is produced for any input.
            throw new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }

        public Task<HttpResponseMessage> GetAsync([Relative(true)] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            throw new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }

        /// <summary>
        /// The content function is never invoked, so no request body is ever built.
        /// </summary>
        public Task<HttpResponseMessage> PostAsync([Relative(true)] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            throw new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }

        public Task<HttpResponseMessage> PutAsync([Relative(true)] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            throw new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }

        public Task<HttpResponseMessage> PutAsync([Relative(true)] Uri relativeUrl, [NotNull] Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            throw new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }

        #endregion
    }

    #endregion
}

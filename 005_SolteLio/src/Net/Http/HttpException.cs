/*
 * Describes a failed HTTP request by its WebExceptionStatus plus, when a response was received,
 * its HTTP status code and description. These values come either from explicit constructor
 * arguments or from a WebException, whose response is read when present. IsTransient classifies
 * the failure by the connection status first and the response code second, and Message appends the
 * code and description to the base text.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;


namespace SolteLio.Net.Http
{
    public class HttpException :
        Exception
    {
        /// <summary>
        /// No response details are set, so ResponseStatusCode and ResponseStatusDescription stay
        /// null.
        /// </summary>
        public HttpException(WebExceptionStatus status)
            : base()
        {
            Status = status;
        }

        public HttpException(WebExceptionStatus status, HttpStatusCode responseStatusCode)
            : base()
        {
            Status = status;

            ResponseStatusCode = responseStatusCode;
        }

        public HttpException(WebExceptionStatus status, HttpStatusCode responseStatusCode, string responseStatusDescription)
            : base()
        {
            Status = status;

            ResponseStatusCode = responseStatusCode;
            ResponseStatusDescription = responseStatusDescription;
        }

        /// <summary>
        /// The argument is validated inside the base call, so a null WebException fails before its
        /// Message is read; the original is kept as the inner exception.
        /// </summary>
        public HttpException([NotNull] WebException webException)
            : base(Validate.Argument.IsNotNull("webException", webException).Message, webException)
        {
            Status = webException.Status;

            if (webException.Response != null)
            {
                // A response that is not an HttpWebResponse is rejected by validation here instead
                // of reaching the cast below.
                Validate.Argument.IsAssignableTo<HttpWebResponse, WebResponse>("webException.Response", webException.Response);
                
                var response = (HttpWebResponse)webException.Response;

                ResponseStatusCode = response.StatusCode;
                ResponseStatusDescription = response.StatusDescription;
            }
        }

        public bool IsTransient
        {
            get
            {
                // Connection-level statuses count as transient whatever response code is set.
                switch (Status)
                {
                    case WebExceptionStatus.NameResolutionFailure:
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.ReceiveFailure:
                    case WebExceptionStatus.SendFailure:
                    case WebExceptionStatus.PipelineFailure:
                    case WebExceptionStatus.RequestCanceled:
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.KeepAliveFailure:
                    case WebExceptionStatus.Timeout:
                        return true;
                }

                // Null means no response was recorded, so only the status above decides; for
                // example 503 ServiceUnavailable returns true and 404 NotFound falls through to
                // false.
                if (ResponseStatusCode != null)
                {
                    switch (ResponseStatusCode)
                    {
                        case HttpStatusCode.RequestTimeout:
                        case HttpStatusCode.BadGateway:
                        case HttpStatusCode.ServiceUnavailable:
                        case HttpStatusCode.GatewayTimeout:
                            return true;
                    }
                }

                return false;
            }
        }

        public override string Message
        {
            get
            {
                // A null code interpolates as empty text, giving the base message, a new line and
                // "[]"; a set code renders by its enum name, such as "[BadGateway]".
                var message = $"{base.Message}{Environment.NewLine}[{ResponseStatusCode}]";

                if (!String.IsNullOrEmpty(ResponseStatusDescription))
                {
                    message += $" {ResponseStatusDescription}";
                }

                return message;
            }
        }

        public HttpStatusCode? ResponseStatusCode
        {
            get;
        }

        public string ResponseStatusDescription
        {
            get;
        }

        public WebExceptionStatus Status
        {
            get;
        }
    }
}

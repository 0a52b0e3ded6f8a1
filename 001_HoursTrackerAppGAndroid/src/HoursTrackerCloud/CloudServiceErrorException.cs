/*
 * Exception for a failed cloud call that carries the HTTP status code and the underlying
 * HttpRequestException as read-only properties; it passes no message or inner exception to the
 * base Exception, so the base defaults apply.
 */
using System;
using System.Net;
using System.Net.Http;

namespace HoursTrackerApp.GAndroid.HoursTrackerCloud
{
    public class CloudServiceErrorException : Exception
    {
        #region Constructors and Destructors

        public CloudServiceErrorException(HttpStatusCode statusCode, HttpRequestException httpRequestException)
        {
            this.statusCode = statusCode;
            this.httpRequestException = httpRequestException;
        }

        #endregion


        #region Properties

        public HttpStatusCode StatusCode => this.statusCode;

        public HttpRequestException HttpRequestException => this.httpRequestException;

        #endregion


        #region Fields

        private readonly HttpRequestException httpRequestException;

        private readonly HttpStatusCode statusCode;

        #endregion
    }
}

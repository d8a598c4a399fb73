/*
 * Maps HTTP status codes to short text descriptions through a static lookup table that is filled
 * once, before its first use. Only codes from 400 to 599 are listed, with gaps between them, so
 * any other code gets the fallback text.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.WPF.WebBrowser
{
    /// <summary>
    /// Http error code and description collection.
    /// </summary>
    public class HttpStatusCodeCollection
    {
        /// <summary>
        /// Assigned only in the static constructor. The runtime runs that constructor before
        /// GetDescription first touches this field, so the field is never null when it is read.
        /// </summary>
        private static Dictionary<int, string> Collection;

        /// <summary>
        /// Add throws on a duplicate key, so listing the same code twice would make type
        /// initialization fail, and every later use of the class would then throw
        /// TypeInitializationException.
        /// </summary>
        static HttpStatusCodeCollection()
        {
            Collection = new Dictionary<int, string>();
            Collection.Add(400, "request cannot be fulfilled due to bad syntax");
            Collection.Add(401, "authentication is possible but has failed");
            Collection.Add(402, "payment required, reserved for future use");
            Collection.Add(403, "server refuses to respond to request");
            Collection.Add(404, "requested resource could not be found");
            Collection.Add(405, "request method not supported by that resource");
            Collection.Add(406, "content not acceptable according to the Accept headers");
            Collection.Add(407, "client must first authenticate itself with the proxy");
            Collection.Add(408, "server timed out waiting for the request");
            Collection.Add(409, "request could not be processed because of conflict");
            Collection.Add(410, "resource is no longer available and will not be available again");
            Collection.Add(411, "request did not specify the length of its content");
            Collection.Add(412, "server does not meet request preconditions");
            Collection.Add(413, "request is larger than the server is willing or able to process");
            Collection.Add(414, "URI provided was too long for the server to process");
            Collection.Add(415, "server does not support media type");
            Collection.Add(416, "client has asked for unprovidable portion of the file");
            Collection.Add(417, "server cannot meet requirements of Expect request-header field");
            Collection.Add(418, "I'm a teapot");
            Collection.Add(420, "Twitter rate limiting");
            Collection.Add(422, "request unable to be followed due to semantic errors");
            Collection.Add(423, "resource that is being accessed is locked");
            Collection.Add(424, "request failed due to failure of a previous request");
            Collection.Add(426, "client should switch to a different protocol");
            Collection.Add(428, "origin server requires the request to be conditional");
            Collection.Add(429, "user has sent too many requests in a given amount of time");
            Collection.Add(431, "server is unwilling to process the request");
            Collection.Add(444, "server returns no information and closes the connection");
            Collection.Add(449, "request should be retried after performing action");
            Collection.Add(450, "Windows Parental Controls blocking access to webpage");
            Collection.Add(451, "The server cannot reach the client's mailbox.");
            Collection.Add(499, "connection closed by client while HTTP server is processing");
            Collection.Add(500, "generic error message");
            Collection.Add(501, "server does not recognise method or lacks ability to fulfill");
            Collection.Add(502, "server received an invalid response from upstream server");
            Collection.Add(503, "server is currently unavailable");
            Collection.Add(504, "gateway did not receive response from upstream server");
            Collection.Add(505, "server does not support the HTTP protocol version");
            Collection.Add(506, "content negotiation for the request results in a circular reference");
            Collection.Add(507, "server is unable to store the representation");
            Collection.Add(508, "server detected an infinite loop while processing the request");
            Collection.Add(509, "bandwidth limit exceeded");
            Collection.Add(510, "further extensions to the request are required");
            Collection.Add(511, "client needs to authenticate to gain network access");
            Collection.Add(598, "network read timeout behind the proxy");
            Collection.Add(599, "network connect timeout behind the proxy");
        }

        /// <summary>
        /// Looks the code up in the table. For example, 404 returns the "requested resource could
        /// not be found" entry, while 200 or 419 are not in the table and return the fallback text.
        /// Negative numbers and zero also fall through to the fallback and do not throw.
        /// </summary>
        public static string GetDescription(int httpStatusCode)
        {
            if (Collection.ContainsKey(httpStatusCode))
            {
                return Collection[httpStatusCode];
            }
            else return "Unknow HttpStatusCode";
        }
    }//END OF CLASS
}

/*
 * Turns "host:port" text into an endpoint. The text is split at the last colon, the host part is
 * classified with Uri.CheckHostName, and the port is read as an int. A DNS name gives a
 * DnsEndPoint and an IPv4 or IPv6 literal gives an IPEndPoint. Parse throws ArgumentException on
 * bad input, and TryParse turns any exception into false.
 */
using System;
using System.Net;

namespace Petabridge.Cmd.Util
{
    /// <summary>
    /// Parses a string representing an IP or DNS name and returns the right type of <see cref="System.Net.EndPoint"/>
    /// </summary>
    internal static class EndpointParser
    {
        /// <summary>
        /// Try to parse the endpoint.
        /// </summary>
        /// <param name="endPoint">The endpoint.</param>
        /// <param name="ep">The matching endpoint.</param>
        /// <returns><c>true</c> if the endpoint could be parsed, otherwise <c>false</c>.</returns>
        public static bool TryParse(string endPoint, out EndPoint ep)
        {
            // Catches every exception, including one from an endpoint constructor rejecting the
            // port, so no input makes TryParse throw.
            try
            {
                ep = Parse(endPoint);
                return true;
            }
            catch
            {
                ep = null;
                return false;
            }
        }

        /// <summary>
        /// Parses a string representing an IP or DNS name and returns the right EndPoint.
        /// </summary>
        /// <param name="endPoint">An IP or DNS endpoint, with the port after the colon</param>
        /// <returns>An EndPoint respresenting the string</returns>
        public static EndPoint Parse(string endPoint)
        {
            if (string.IsNullOrEmpty(endPoint))
            {
                throw new ArgumentException("Endpoint was null");
            }

            // Uses the last colon so that unbracketed IPv6 hosts still split correctly. For
            // example, "::1:9110" becomes host "::1" and port "9110".
            var colonIndex = endPoint.LastIndexOf(":", StringComparison.Ordinal);
            if (colonIndex < 0)
            {
                throw new ArgumentException(endPoint + " does not match the format `host:port`.", "endPoint");
            }

            var sections = new[] { endPoint.Substring(0, colonIndex), endPoint.Substring(colonIndex + 1) };
            var hostnameType = Uri.CheckHostName(sections[0]);

            // Basic is rejected together with Unknown, so only DNS names and IP literals pass. An
            // empty host, as in ":9110", fails here.
            if (hostnameType == UriHostNameType.Unknown || hostnameType == UriHostNameType.Basic)
            {
                throw new ArgumentException(endPoint + " does not contain a valid hostname.", "endPoint");
            }

            int port;
            // Only checks that the port is an int, so "host:" fails here. A number outside the
            // valid port range passes this check and is left to the endpoint constructor below.
            if (!int.TryParse(sections[1], out port))
            {
                throw new ArgumentException(endPoint + " does not contain a valid port number.", "endPoint");
            }

            switch (hostnameType)
            {
                case UriHostNameType.Dns:
                    // "localhost:9110" takes this branch. The name is kept as text and not
                    // resolved here.
                    return new DnsEndPoint(sections[0], port);
                case UriHostNameType.IPv4:
                case UriHostNameType.IPv6:
                    return new IPEndPoint(IPAddress.Parse(sections[0]), port);
                case UriHostNameType.Unknown:
                default:
                    throw new InvalidOperationException("should have been able to determine port");
            }
        }
    }
}

/*
 * Holds the connection settings passed to the REST calls: a server address normalised to https,
 * login and key strings, a name, a version and a master flag.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace REST
{
    public class Credentials
    {
        #region Properties
        public bool isMaster;
        private string _Url;
        private Uri URI;
        public string Version { get; set; }
        public string Url
        {
            get
            {
                // Returns null until a value has parsed; otherwise the stored address without its
                // trailing slash.
                if(URI == null)
                    return null;
                else
                    return URI.AbsoluteUri.TrimEnd('/');
            }
            set
            {
                Uri parsed;
                // A value that does not parse as an absolute address leaves the previously stored
                // address unchanged.
                if (Uri.TryCreate(value, UriKind.Absolute, out parsed))
                {
                    string newUrl;
                    if (parsed.Scheme == Uri.UriSchemeHttps)
                        newUrl = parsed.AbsoluteUri;
                    else
                        newUrl = string.Format("https://{0}:{1}{2}", parsed.DnsSafeHost, parsed.Port.ToString(), parsed.AbsolutePath);

                    if (newUrl.EndsWith("/api"))
                        newUrl = newUrl.Substring(0, newUrl.Length - "/api".Length);

                    //trim last "/"
                    if (newUrl.EndsWith("/"))
                        newUrl = newUrl.Trim('/');

                    // A value read as a scheme without a host (e.g. "localhost:52311") can't be
                    // rebuilt as a URL; it is ignored like a value that does not parse.
                    if (Uri.TryCreate(newUrl, UriKind.Absolute, out parsed))
                        URI = parsed;
                }
            }
        }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string PublicKey { get; set; }
        public string PrivateKey { get; set; }
        #endregion

        /// <summary>
        /// Reports whether the host name resolves through DNS, returning false when resolution
        /// raises a SocketException.
        /// </summary>
        private Boolean UrlIsValid(String hostname)
        {
            try
            {
                Dns.Resolve(hostname);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

    }
}

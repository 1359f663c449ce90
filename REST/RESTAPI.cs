/*
 * Sends authenticated HTTP requests to a server and wraps their outcome in a RESTResult instead of
 * throwing. Each request method resolves a relative path against credentials.Url, checks that it
 * is an absolute URI, attaches the username and password, and then issues a DELETE, PUT, POST or
 * GET. PUT and POST bodies come from an XML-serialized BES or BESAPI object, from a file, or are
 * empty. On success the response bytes or stream go to RESTResult for decoding and parsing. On a
 * WebException the server's error body is read and passed along as error text. An array-append
 * extension method sits alongside.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using REST.BESAPI_Namespace;
using REST.BES_Namespace;

namespace REST   // Begin Namespace
{
/// <summary>
/// The methods keep no state of their own; the only shared state they touch is
/// ServicePointManager.SecurityProtocol, which is process-wide.
/// </summary>
public static class RESTAPI     // Begin Class
{

/// <summary>
/// Issues a DELETE with an empty body; the reply bytes go to RESTResult(byte[]), which also parses
/// them as BES or BESAPI XML when the schema attribute is present.
/// </summary>
public static RESTResult deleteREST(string resourceURL, Credentials credentials)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    // A string that still isn't an absolute URI becomes an error result here, before any network
    // activity.
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        // WebClient sends these credentials only after the server answers with a 401 challenge;
        // unlike getREST, no Basic header is added up front.
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        // SecurityProtocol is static and process-wide: assigning Tls12 replaces whatever protocols
        // other code had enabled, for every connection opened afterward.
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        try
        {
            // Passing the method name makes UploadData send DELETE, and the empty array gives a
            // zero-length body.
            byte[] dataReturned = wc.UploadData(resource, "DELETE", new byte[0]);
            return new RESTResult(dataReturned);
        }
        catch (System.Net.WebException wex)
        {
            string exmessage = null;
            // Response is null when no HTTP reply arrived, as with a DNS or connection failure.
            // For an error status such as 400 or 500, the server's body is read so its explanation
            // reaches the caller.
            if (wex.Response != null)
            {
                using (var responseStream = wex.Response.GetResponseStream())
                {
                    using (var reader = new System.IO.StreamReader(responseStream))
                    {
                        exmessage = reader.ReadToEnd();
                    }
                }
            }
            // exmessage may still be null here; RESTResult appends it after the exception's
            // message chain.
            return new RESTResult(wex, exmessage);
        }
        catch (Exception ex) { return new RESTResult(ex); }
    }
}

/// <summary>
/// PUTs a BES object serialized to XML, or an empty body when bes is null. Passing a literal null
/// as the third argument would be ambiguous among the three putREST overloads.
/// </summary>
public static RESTResult putREST(string resourceURL, Credentials credentials, REST.BES_Namespace.BES bes)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;
        if (bes != null)        //bes data
        {
            // A new serializer is built on every call. The XML text is kept in xmlString so that a
            // failed request can report exactly what was sent.
            XmlSerializer _serializer = new XmlSerializer(typeof(REST.BES_Namespace.BES));
            string xmlString = null; byte[] xmlBytes;
            // Utf8StringWriter makes the serializer declare encoding utf-8 instead of
            // StringWriter's default utf-16, so the declaration matches the UTF-8 bytes produced
            // below.
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                // Serialization sits outside the try blocks, so an exception thrown here
                // propagates to the caller instead of becoming a RESTResult.
                _serializer.Serialize(textWriter, bes);
                xmlString = textWriter.ToString();
            }
            // Encoding.UTF8.GetBytes emits no byte-order mark, so the body starts directly with
            // the XML declaration.
            xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
            try { dataReturned = wc.UploadData(resource, "PUT", xmlBytes); }
            catch (System.Net.WebException wex)
            {
                // Same error-body capture as in deleteREST, kept separately for the serialized and
                // empty branches.
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                // The third argument appends the request XML to the error message after a
                // separator line.
                return new RESTResult(wex, exmessage, xmlString);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        else         //no BES Data
        {
            // With no object the PUT is still sent, with a zero-length body.
            try { dataReturned = wc.UploadData(resource, "PUT", new byte[0]); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                return new RESTResult(wex, exmessage);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        // Reached only when the upload succeeded, because each catch above returns.
        return new RESTResult(dataReturned);
    }
}

/// <summary>
/// Same flow as the BES overload, but the compile-time type of the third argument selects BESAPI
/// serialization.
/// </summary>
public static RESTResult putREST(string resourceURL, Credentials credentials, REST.BESAPI_Namespace.BESAPI besapi)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;
        if (besapi != null)        //bes data
        {
            // The serializer type must match the object's root type; a BES object cannot be passed
            // here.
            XmlSerializer _serializer = new XmlSerializer(typeof(REST.BESAPI_Namespace.BESAPI));
            string xmlString = null; byte[] xmlBytes;
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                _serializer.Serialize(textWriter, besapi);
                xmlString = textWriter.ToString();
            }
            xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
            try { dataReturned = wc.UploadData(resource, "PUT", xmlBytes); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                // As with the BES overload, the failing request's XML follows the server's error
                // text.
                return new RESTResult(wex, exmessage, xmlString);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        else        //No BESAPI Data
        {
            // A null besapi still sends the PUT with an empty body.
            try { dataReturned = wc.UploadData(resource, "PUT", new byte[0]); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                return new RESTResult(wex, exmessage);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        // Success path: the reply bytes are decoded and parsed by RESTResult.
        return new RESTResult(dataReturned);
    }
}

/// <summary>
/// POSTs a BES object. UploadData without a method argument uses POST.
/// </summary>
public static RESTResult postREST(string resourceURL, Credentials credentials, REST.BES_Namespace.BES bes)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;

        if (bes != null)        //bes data
        {
            XmlSerializer _serializer = new XmlSerializer(typeof(REST.BES_Namespace.BES));
            string xmlString = null; byte[] xmlBytes;
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                _serializer.Serialize(textWriter, bes);
                xmlString = textWriter.ToString();
            }
            // Removes every literal "<Target />", the form the serializer writes for an empty
            // Target element, so the posted document has no empty Target. Only this overload does
            // so, and the XML reported on failure is the stripped text.
            xmlString = xmlString.Replace("<Target />", "");
            xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
            try { dataReturned = wc.UploadData(resource, xmlBytes); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                // rawXml here is the text after Target removal, matching what was actually sent.
                return new RESTResult(wex, exmessage, xmlString);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        else
        {
            // No object: an empty POST body is sent.
            try { dataReturned = wc.UploadData(resource, new byte[0]); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                return new RESTResult(wex, exmessage);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        return new RESTResult(dataReturned);
    }
}

/// <summary>
/// Same as the BES POST but with a BESAPI object, and with no Target removal.
/// </summary>
public static RESTResult postREST(string resourceURL, Credentials credentials, REST.BESAPI_Namespace.BESAPI besapi)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;

        if (besapi != null)        //bes data
        {
            XmlSerializer _serializer = new XmlSerializer(typeof(REST.BESAPI_Namespace.BESAPI));
            string xmlString = null; byte[] xmlBytes;
            using (StringWriter textWriter = new Utf8StringWriter())
            {
                _serializer.Serialize(textWriter, besapi);
                xmlString = textWriter.ToString();
            }
            xmlBytes = System.Text.Encoding.UTF8.GetBytes(xmlString);
            try { dataReturned = wc.UploadData(resource, xmlBytes); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                // The error message carries the serialized BESAPI text that was posted.
                return new RESTResult(wex, exmessage, xmlString);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        else
        {
            // Empty POST body when besapi is null.
            try { dataReturned = wc.UploadData(resource, new byte[0]); }
            catch (System.Net.WebException wex)
            {
                string exmessage = null;
                if (wex.Response != null)
                {
                    using (var responseStream = wex.Response.GetResponseStream())
                    {
                        using (var reader = new System.IO.StreamReader(responseStream))
                        {
                            exmessage = reader.ReadToEnd();
                        }
                    }
                }
                return new RESTResult(wex, exmessage);
            }
            catch (Exception ex) { return new RESTResult(ex); }
        }
        return new RESTResult(dataReturned);
    }
}

/// <summary>
/// Uploads a local file with PUT; WebClient reads the file named by fileName. Both reading and
/// sending failures end in an error result.
/// </summary>
public static RESTResult putREST(string resourceURL, Credentials credentials, string fileName)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;
        // The string overload of UploadFile takes the method name, so the same call shape serves
        // PUT here and POST in postREST.
        try { dataReturned = wc.UploadFile(resource, "PUT", fileName); }
        catch (System.Net.WebException wex)
        {
            string exmessage = null;
            if (wex.Response != null)
            {
                using (var responseStream = wex.Response.GetResponseStream())
                {
                    using (var reader = new System.IO.StreamReader(responseStream))
                    {
                        exmessage = reader.ReadToEnd();
                    }
                }
            }
            return new RESTResult(wex, exmessage);
        }
        catch (Exception ex) { return new RESTResult(ex); }
        // Reached only when the upload returned without throwing.
        return new RESTResult(dataReturned);
    }
}

/// <summary>
/// POST counterpart of the file PUT above; only the method string differs.
/// </summary>
public static RESTResult postREST(string resourceURL, Credentials credentials, string fileName)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    using (WebClient wc = new WebClient())
    {
        wc.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        byte[] dataReturned;
        // A null or empty fileName, or a missing file, fails inside this call and is caught below.
        try { dataReturned = wc.UploadFile(resource, "POST", fileName); }
        catch (System.Net.WebException wex)
        {
            string exmessage = null;
            if (wex.Response != null)
            {
                using (var responseStream = wex.Response.GetResponseStream())
                {
                    using (var reader = new System.IO.StreamReader(responseStream))
                    {
                        exmessage = reader.ReadToEnd();
                    }
                }
            }
            return new RESTResult(wex, exmessage);
        }
        catch (Exception ex) { return new RESTResult(ex); }
        return new RESTResult(dataReturned);
    }
}
/// <summary>
/// Fetches a resource with HttpWebRequest rather than WebClient and builds the result from the
/// response stream.
/// </summary>
public static RESTResult getREST(string resourceURL, Credentials credentials, bool isSSL = true)
{
    if (!resourceURL.ToLower().StartsWith("http")) { resourceURL = credentials.Url + resourceURL; }
    if (isSSL == false) { resourceURL = resourceURL.Replace("https://", "http://"); }

    Uri resource;
    if (!(Uri.TryCreate(resourceURL, UriKind.Absolute, out resource))) { return new RESTResult(new Exception("Invalid resource URL")); }
    HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(resource);
    // Credentials covers challenge-based authentication, and the header added below sends Basic
    // authentication on the first request. Example: user "a" and password "b" give "a:b", which
    // Base64-encodes to "YTpi".
    myHttpWebRequest.Credentials = new NetworkCredential(credentials.Username, credentials.Password);
    string cred = credentials.Username + ":" + credentials.Password;
    cred = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(cred));
    myHttpWebRequest.Headers.Add("Authorization", "Basic " + cred);

    if (isSSL)
    {
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
    }
    // KeepAlive false asks for the connection to be closed after this response instead of kept for
    // reuse.
    myHttpWebRequest.KeepAlive = false;
    try
    {
        using (WebResponse myWebResponse = myHttpWebRequest.GetResponse())
        {
            // Only a status description of exactly "OK" counts as success. Any other description
            // that didn't raise a WebException, such as "Created", becomes an error result
            // carrying that text.
            if (((HttpWebResponse)myWebResponse).StatusDescription == "OK")
            {
                try
                {
                    // The RESTResult constructor reads the whole stream into memory before
                    // returning. That must happen here, because leaving the using block disposes
                    // the response and its stream.
                    Stream dataStream = myWebResponse.GetResponseStream();
                    return new RESTResult(dataStream);
                }
                catch (Exception ex) { return new RESTResult(ex); }
            }
            else
            {
                return new RESTResult(new Exception(((HttpWebResponse)myWebResponse).StatusDescription));
            }
        }
    }
    catch (System.Net.WebException wex)
    {
        // An HTTP error status arrives as a WebException from GetResponse, so the server's error
        // body is captured here.
        string exmessage = null;
        if (wex.Response != null)
        {
            using (var responseStream = wex.Response.GetResponseStream())
            {
                using (var reader = new System.IO.StreamReader(responseStream))
                {
                    exmessage = reader.ReadToEnd();
                }
            }
        }
        // No rawXml argument here, since a GET sends no body.
        return new RESTResult(wex, exmessage);
    }
    catch (Exception ex) { return new RESTResult(ex); }
}

/// <summary>
/// Extension method that returns a new array one element longer than original, with itemToAdd at
/// the end. The original array is left as it was, so callers must keep the returned array. Example:
/// {1, 2} and 3 give {1, 2, 3}. A null original throws at original.Length.
/// </summary>
public static T[] AddItemToArray<T>(this T[] original, T itemToAdd)
{
    // Allocate a new array with room for the extra item.
    // This array will be the return value
    T[] newArray = new T[original.Length + 1];
    // Loop through the old array and copy its values into the new array
    for (int i = 0; i < original.Length; i++) { newArray[i] = original[i]; }
    // Add the new item to the end of the new array.
    newArray[newArray.Length - 1] = itemToAdd;
    // Return the new array
    return newArray;
}

} //End Class
}  // End Namespace

/*
 * Parses a query string once, then returns named parameters or a given default.
 */
using System.Collections.Specialized;
using System.Web;

public class URLMessage
{
    private NameValueCollection parameters;

    public URLMessage(string message)
    {
        parameters = HttpUtility.ParseQueryString(message);
    }

    public string GetParam(string name, string defaultValue)
    {
        // Absent names return the default; repeated names return their values joined by commas.
        return parameters[name] ?? defaultValue;
    }
}

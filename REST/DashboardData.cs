/*
 * Keeps an in-process cache of dashboard variables for the SyncBFME.ojo dashboard and writes
 * values to the server through RESTAPI. Save looks a name up with Get. It then either updates the
 * cached variable and posts it to that variable's own resource, or builds a new variable with
 * default fields, posts it to the dashboard's collection and caches it once the post succeeds.
 * Each value is stored as JSON inside a serialized string-to-string dictionary.
 */
using System;
using System.Collections.Generic;

namespace REST
{
    public class DashboardData
    {
        #region Attributes
        /// <summary>
        /// Shared by all callers and only added to by Save; Get searches it in list order.
        /// </summary>
        public static List<BESAPI_Namespace.BESAPIDashboardData> DashboardVariables = new List<BESAPI_Namespace.BESAPIDashboardData>();
        #endregion

        #region Methods
        public static BESAPI_Namespace.BESAPIDashboardData Get(string name)
        {
            // The name is URL-escaped before comparing because Save stores the escaped form as the
            // variable name; the match ignores case and returns the first hit, or null.
            string cleanName = Uri.EscapeDataString(name);
            foreach (BESAPI_Namespace.BESAPIDashboardData item in DashboardVariables)
            {
                if (item.Name.ToLower() == cleanName.ToLower())
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Returns an empty string on success; any failure is caught, logged to the log file of
        /// startTime and returned as "ERROR:  " plus the exception message.
        /// </summary>
        public static string Save(string name, object value, Credentials credentials, DateTime startTime, int debugLevel)
        {
            string returnValue = "";
            try
            {
                string cleanName = Uri.EscapeDataString(name);
                BESAPI_Namespace.BESAPIDashboardData dashboardData = Get(name);
                System.Web.Script.Serialization.JavaScriptSerializer js = new System.Web.Script.Serialization.JavaScriptSerializer();
                if (dashboardData != null)
                {
                    var dashboardVariableValue = js.Deserialize<Dictionary<string, string>>(dashboardData.Value);
                    // The value is JSON-encoded, and serializedValue holds that JSON encoded again
                    // as a string: for value 5, value is "5" and serializedValue is "\"5\"".
                    dashboardVariableValue["value"] = js.Serialize(value);
                    dashboardVariableValue["serializedValue"] = js.Serialize(dashboardVariableValue["value"]);
                    dashboardData.Value = js.Serialize(dashboardVariableValue);

                    var postObject = new BESAPI_Namespace.BESAPI();
                    postObject.Items = new[] { dashboardData };
                    postObject.ItemsElementName = new[] { BESAPI_Namespace.ItemsChoiceType1.DashboardData };

                    // The cached object was already changed in place above, so it holds the new
                    // value even if this post fails.
                    REST.RESTResult returnResult = REST.RESTAPI.postREST("/api/dashboardvariable/SyncBFME.ojo/" + cleanName, credentials, postObject);
                    if (returnResult.isError)
                        throw new Exception(returnResult.ErrorMessage);
                }
                else
                {
                    dashboardData = new BESAPI_Namespace.BESAPIDashboardData();
                    dashboardData.Dashboard = "SyncBFME.ojo";
                    dashboardData.IsPrivate = false;
                    dashboardData.IsPrivateSpecified = true;
                    dashboardData.Name = cleanName;
                    dashboardData.User = "";
                    var dashboardVariableValue = new Dictionary<string, string>();
                    dashboardVariableValue.Add("originalObject", null);
                    dashboardVariableValue.Add("isDeletedSVar", "False");
                    dashboardVariableValue.Add("dashboardID", "SyncBFME.ojo");
                    dashboardVariableValue.Add("serializedValue", "");
                    dashboardVariableValue.Add("lastSavedBy", "");
                    dashboardVariableValue.Add("isPrivate", "True");
                    // Both dates use UTC; in lastDateSaved the GMT-0500 offset is literal text in
                    // the format, not worked out from the time, and hh gives a 12-hour clock.
                    dashboardVariableValue.Add("dateSaved", DateTime.Now.ToUniversalTime().ToString("MM/dd/yy"));
                    dashboardVariableValue.Add("value", "");
                    dashboardVariableValue.Add("name", cleanName);
                    dashboardVariableValue.Add("lastDateSaved", DateTime.Now.ToUniversalTime().ToString("ddd MMM dd hh:mm:ss 'GMT-0500' yyyy"));
                    dashboardVariableValue["value"] = js.Serialize(value);
                    dashboardVariableValue["serializedValue"] = js.Serialize(dashboardVariableValue["value"]);
                    dashboardData.Value = js.Serialize(dashboardVariableValue);

                    var postObject = new BESAPI_Namespace.BESAPI();
                    postObject.Items = new[] { dashboardData };
                    postObject.ItemsElementName = new[] { BESAPI_Namespace.ItemsChoiceType1.DashboardData };

                    REST.RESTResult returnResult = REST.RESTAPI.postREST("/api/dashboardvariables/SyncBFME.ojo", credentials, postObject);
                    if (returnResult.isError)
                        throw new Exception(returnResult.ErrorMessage);
                    // The new variable is cached only after the post succeeds, so after a failed
                    // post the next Save for that name takes the create path again.
                    DashboardVariables.Add(dashboardData);
                }
            }
            catch (Exception ex)
            {
                string eStack = ex.Message;
                // Messages of the whole inner-exception chain are joined one per line for the log
                // entry.
                for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
                    eStack = eStack + Environment.NewLine + inner.Message;
                Log.Add("ERROR:  (DashboardData:122)" + eStack, Log.Stack(ex), startTime, true, 15);
                returnValue = "ERROR:  " + ex.Message;
            }
            return returnValue;
        }
        #endregion
    }

    /// <summary>
    /// Property names mirror the dictionary keys Save builds, except serializedVariable where Save
    /// uses the key serializedValue.
    /// </summary>
    internal class DashboardVariableValue
    {
        #region Properties
        public object originalObject { get; set; }
        public string isDeletedSVar { get; set; }
        public string dashboardID { get; set; }
        public string serializedVariable { get; set; }
        public string lastSavedBy { get; set; }
        public string isPrivate { get; set; }
        public string dateSaved { get; set; }
        public string value { get; set; }
        public string name { get; set; }
        public string lastDateSaved { get; set; }
        #endregion
    }
}

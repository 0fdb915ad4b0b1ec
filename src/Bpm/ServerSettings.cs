/*
 * A WCF service that reads the application's appSettings through ConfigurationManager. It returns
 * one value, a chosen set of values or, for authenticated callers only, every entry, and it also
 * reports the caller's identity name from the ASP.NET context.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Security;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace BPM
{
    [ServiceContract(Namespace = "")]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ServerSettings
    {
        [OperationContract]
        public string GetSetting(string key)
        {
            return ConfigurationManager.AppSettings.Get(key);
        }

        [OperationContract]
        public Dictionary<string, string> GetSettings(List<string> keys)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // A key absent from appSettings maps to null, while a key listed twice makes Add throw
            // ArgumentException, so the whole call fails instead of returning partial results.
            foreach (string key in keys)
            {
                ret.Add(key, ConfigurationManager.AppSettings.Get(key));
            }

            return ret;
        }

        [OperationContract]
        public Dictionary<string, string> GetAllSettings()
        {
            // The check reads the ASP.NET user, so it depends on the request running with ASP.NET
            // compatibility.
            if (!System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
            {
                throw new SecurityException("GetAllSettings needs an authenticated caller.");
            }

            Dictionary<string, string> ret = new Dictionary<string, string>();

            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
            {
                ret.Add(key, ConfigurationManager.AppSettings.Get(key));
            }

            return ret;
        }

        [OperationContract]
        public string GetClientIdentity()
        {
            return System.Web.HttpContext.Current.User.Identity.Name;
        }
    }
}

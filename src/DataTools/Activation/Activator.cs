/*
 * Tracks whether this install is licensed, keeping the result in a JSON save file and checking it
 * against a license server. The single instance is built lazily; its constructor sets the starting
 * status from the saved flag, the stored machine ID and the age of the last successful check.
 * activate and checkActivation check their input on the caller's thread, then run the HTTP request
 * on a new thread. That thread updates status and the save, flushes it, and raises
 * ActivationAnswer from the worker thread. Callers should subscribe to ActivationAnswer before
 * starting a request, or they miss the answer.
 */
using System;
using System.Linq;
using System.Net;
using SimpleJSON;
using System.IO;
using System.Threading;
using System.Net.NetworkInformation;

namespace BelroRio.DataTools.Activation
{
    public class Activator
    {
        private static Activator instance = null;
        public static Activator Instance
        {
            // The result of the new expression is dropped, because the constructor itself stores
            // the object in instance.
            get { if (instance == null) new Activator(); return instance; }
        }

        public enum ActivationStatus
        {
            NOT_CHECKED=0,
            NEEDS_CHECK_FORCED=1,
            NEEDS_CHECK_RELAXED=2,
            CHECKING = 3,
            ACTIVATED=4,
            NOT_ACTIVATED=5,
            ERROR=6,
            NO_CD=7 
        }

        /// <summary>
        /// The constructor overwrites this starting value on every path, so NOT_CHECKED is never
        /// seen once Instance returns.
        /// </summary>
        private ActivationStatus status=ActivationStatus.NOT_CHECKED;
        public ActivationStatus Status
        {
            get { return status; }
        }

        public delegate void ActivationAnswerDelegate(ActivationStatus status);
        public event ActivationAnswerDelegate ActivationAnswer;
        
        
        private JSONSaveFile activationSave;
        string currentUUID;

        
      
        private Activator()
        {
            currentUUID = UniqueID.getID();
            // Seconds since the Unix epoch, truncated to Int32; it is compared against the saved
            // lastCheck value.
            Int32 unixTimestamp = (Int32)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;

            activationSave = new JSONSaveFile("BelroRio", "settings.sav", true);
            // A fresh save gets defaults: not activated, ActivationID -1, the current machine ID
            // and lastCheck -1.
            if (activationSave.newSaveFile)
            {
                activationSave["Activated"].AsBool = false;
                activationSave["ActivationID"].AsInt = -1;                
                activationSave["UID"].Value = currentUUID;
                activationSave["lastCheck"].AsInt = -1;                
            }
            // The object is stored here, before status is set, so the Instance getter finds it
            // after the constructor returns.
            instance = this;

            if (!activationSave["Activated"].AsBool)
            {
                status = ActivationStatus.NOT_ACTIVATED;
            }
            else
            {
                // The saved ID differs from the one UniqueID reports now, so the new ID is stored
                // at once and a server check becomes mandatory.
                if (activationSave["UID"].Value != currentUUID)
                {
                    activationSave["UID"].Value = currentUUID;
                    activationSave.flush();
                    status = ActivationStatus.NEEDS_CHECK_FORCED;
                }
                else
                {
                    // 604800 seconds is seven days. For example, lastCheck 1,000,000 and now
                    // 1,700,000 gives 700,000, which is over the limit and so forces a check.
                    if (unixTimestamp - activationSave["lastCheck"].AsInt > 60 * 60 * 24 * 7)//7 days
                    {

                        status = ActivationStatus.NEEDS_CHECK_FORCED;
                    }
                    else
                    {
                        status = ActivationStatus.NEEDS_CHECK_RELAXED;
                    }
                }
            }
            
        }
         public void activate(string key)
         {
             // Only uppercase letters, digits and hyphen pass, so the key can go into the query
             // string without escaping. An empty key passes this check.
             string allowedKeys = "QWERTYUIOPASDFGHJKLZXCVBNM-0123456789";
             key = key.ToUpper();
             foreach (var c in key)
             {
                 if (!allowedKeys.Contains(c.ToString()))
                 {
                     // Thrown on the caller's thread, before any thread is started.
                     throw new Exception("Invalid character");
                 }
             }

             Thread thread=new Thread(()=>{doActivate(key);});
             thread.Name = "activate thread";
             thread.Start();
         }
         public void checkActivation(bool force)
         {
              // The ID is read on the caller's thread and captured by the lambda. It is -1 if this
              // install was never activated.
              int activationID = activationSave["ActivationID"].AsInt;
              Thread thread = new Thread(() => { activationCheck(activationID, currentUUID,force); });
              thread.Name = "check thread";
              thread.Start();
         }
         private void doActivate(string key)
         {
             bool error=false;
             try
             {
                 // GetHtmlFromUrl returns an empty string on any network failure or on a
                 // non-success status, so that case is treated as an error.
                 string response = GetHtmlFromUrl("http://license-server.example/scripts/teacher_util/activate.php?key=" + key + "&auth=" + System.Web.HttpUtility.UrlEncode(currentUUID));
                 if (string.IsNullOrEmpty(response))
                     error = true;
                 else
                 {
                     // If the response is not a JSON object, root is null and the next line
                     // throws; the catch below turns that into an error.
                     JSONClass root = JSON.Parse(response) as JSONClass;
                     if (root.m_Dict.ContainsKey("error"))
                         error = true;
                     else
                     {
                    
                         if (root["activated"].AsBool == true)
                         {
                             // A successful activation stores the server's ID and stamps
                             // lastCheck, which starts the seven-day window used by the
                             // constructor.
                             status = ActivationStatus.ACTIVATED;
                             activationSave["Activated"].AsBool = true;
                             activationSave["ActivationID"].AsInt = root["ID"].AsInt;
                             activationSave["lastCheck"].AsInt = (Int32)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
                             activationSave["UID"].Value = currentUUID;
                         }
                         else
                         {
                             status = ActivationStatus.NOT_ACTIVATED;
                             activationSave["Activated"].AsBool = false;
                         }
                     }
                 }
             }
             catch
             {
                 error = true;
             }
           
            
            // On an error, only status changes. Anything already written to the save before the
            // failure is kept and is flushed below.
            if (error)
            {
                status = ActivationStatus.ERROR;
            }
             activationSave.flush();
             if (ActivationAnswer != null)
                 ActivationAnswer(status);
         }
         /// <summary>
         /// Uses the same request and parsing as doActivate, but calls the check endpoint with the
         /// stored ID. The force flag decides how failures are judged.
         /// </summary>
         private void activationCheck(int activationID,string auth, bool force)
         {
             bool error = false;
             string response="";
             try
             {
                  response = GetHtmlFromUrl("http://license-server.example/scripts/teacher_util/check.php?ID=" + activationID + "&auth=" + System.Web.HttpUtility.UrlEncode(auth));

                 if (string.IsNullOrEmpty(response))
                     error = true;
                 else
                 {
                     JSONClass root = JSON.Parse(response) as JSONClass;
                     if (root.m_Dict.ContainsKey("error"))
                         error = true;
                     else
                     {

                         // A negative answer clears the saved flag, so the next start reports
                         // NOT_ACTIVATED.
                         if (root["activated"].AsBool == true)
                         {
                             status = ActivationStatus.ACTIVATED;
                             activationSave["Activated"].AsBool = true;
                             activationSave["ActivationID"].AsInt = root["ID"].AsInt;
                             activationSave["lastCheck"].AsInt = (Int32)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
                             activationSave["UID"] = currentUUID;
                         }
                         else
                         {
                             status = ActivationStatus.NOT_ACTIVATED;
                             activationSave["Activated"].AsBool = false;
                         }
                     }
                 }
             }
             catch (Exception ex)
             {
                 ex.GetType();
                 error = true;
             }
            
            if (error)
            {
                // A forced check that fails gives ERROR. A relaxed check falls back to the saved
                // flag, so an install activated within the last seven days stays ACTIVATED without
                // the server. lastCheck is not updated on failure, so the seven days keep counting
                // from the last success.
                if (force)
                    status = ActivationStatus.ERROR;
                else
                {
                    if(activationSave["Activated"].AsBool==false)
                        status=ActivationStatus.ERROR;
                    else
                        status = ActivationStatus.ACTIVATED;
                }
            }
             activationSave.flush();
             if (ActivationAnswer != null)
                 ActivationAnswer(status);
         }
        /// <summary>
        /// Performs a GET with a 4-second timeout and returns the body only for status codes from
        /// 200 up to 298. Every exception, including a timeout or an error status raised as a
        /// WebException, yields an empty string.
        /// </summary>
        private string GetHtmlFromUrl(string resource)
        {
        
            string html = string.Empty;
            
            HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(resource);
            httpReq.Timeout = 4000;
            try
            {
                using (HttpWebResponse httpRes = (HttpWebResponse)httpReq.GetResponse())
                {
                    bool isSuccess = (int)httpRes.StatusCode < 299 && (int)httpRes.StatusCode >= 200;
                    if (isSuccess)
                    {
                        using (StreamReader reader = new StreamReader(httpRes.GetResponseStream()))
                        {
                            html = reader.ReadToEnd();
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
            return html;
        }

    }
}

using System.Collections.Generic;
using System.Net.Http;
using Planet.Enums;
using Logger = Planet.Tools.Logger;

namespace Tools
{
    /// <summary>
    /// Posts a problem report (message, optional email, build number and the recent report log)
    /// to Constants.ProblemReportServerUrl in the background; a failure is only logged.
    /// </summary>
    public static class ProblemReportSender
    {
        private static readonly HttpClient Client = new HttpClient();

        public static void SendReportAProblem(string message)
        {
            SendReportAProblem(string.Empty, message);
        }

        public static void SendReportAProblem(string email, string message)
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                {"email", email ?? string.Empty},
                {"message", message ?? string.Empty},
                {"build", Constants.BuildNumber.ToString()},
                {"log", Logger.Report}
            });
            Client.PostAsync(Constants.ProblemReportServerUrl, form).ContinueWith(task =>
            {
                if (task.IsFaulted)
                    Logger.LogWarning(Logger.LogComponents.Network, "Problem report not sent: " + task.Exception.GetBaseException().Message);
                else
                    task.Result.Dispose();
            });
        }
    }
}

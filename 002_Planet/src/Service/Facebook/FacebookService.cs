/*
 * Wraps the Facebook SDK for login, friend invites, screenshot posts and feed posts, and reports
 * login outcomes through three events. The SDK is initialised in the constructor. Login waits for
 * initialisation by rescheduling itself, asks for permissions, and on success fetches the user's
 * profile through the Graph API, saves the name in the options and only then raises the success
 * event. A failed login or profile request raises the failure event. A user already logged in with
 * complete stored registration data gets the already-logged-in event instead.
 */
namespace Planet.Service.Facebook
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    using global::Facebook;
    using global::Facebook.MiniJSON;

    using Planet.Controller;
    using Planet.Service.Options;

    using Tools;

    public class FacebookService : IFacebookService
    {
        #region Fields

        private readonly IDelayedStartLauncher _delayedStartLauncher;

        private readonly IOptionsService _optionsService;

        #endregion Fields

        #region Constructors

        public FacebookService(IDelayedStartLauncher delayedStartLauncher, IOptionsService optionsService)
        {
            _delayedStartLauncher = delayedStartLauncher;
            _optionsService = optionsService;

            // The SDK is initialised with no callbacks, so Login polls for readiness through
            // FB.IsInitialized.
            FB.Init(null, null, null);
        }

        #endregion Constructors

        #region Events

        public event Action FacebookLoginFailed;

        public event Action FacebookLoginSucceeded;

        public event Action FacebookAlreadyLogin;

        #endregion

        #region Methods

        #region Public

        public void Login()
        {
            // A new login is skipped only when there is a live SDK session and the stored
            // registration data is complete.
            if (FB.IsLoggedIn && !IsFacebookRegisterDataEmpty)
            {
                OnFacebookAlreadyLogin();
                return;
            }

            if (FB.IsInitialized)
            {
                FB.Login("email,publish_actions", FacebookLoginCallback);
            }
            else
            {
                // Until the SDK reports itself initialised, Login reschedules itself through the
                // delayed launcher with a delay argument of 1000 and repeats this check on each
                // retry.
                _delayedStartLauncher.PerformAction(Login, 1000);
            }
        }

        public void Logout()
        {
            if (FB.IsLoggedIn)
            {
                FB.Logout();
            }
        }

        public void InviteFriends()
        {
            var filterToken = new FacebookDelegate(InviteUserRequestCallback);
            FB.AppRequest("Let's play, mine & craft with Planet of Cubes online!", null, null, null, null, string.Empty, string.Empty, filterToken);
        }

        private void InviteUserRequestCallback(FBResult result)
        {
            // The outcome is logged as a cancel when the result text contains "cancelled" and as a
            // confirmation otherwise.
            Flurry.LogEvent(result.Text.Contains("cancelled") ? "InviteUserCancel" : "InviteUserConfirm");
            Logger.Log(Logger.LogComponents.Network, "FacebookAppRequestCallback: " + result.Text);
        }

        public void PostScreenshotToFacebook(Texture2D texture, string message)
        {
            var wwwForm = new WWWForm();
            // The texture is encoded to PNG and posted, together with the message, as a multipart
            // form to the user's photos edge.
            wwwForm.AddBinaryData("image", texture.EncodeToPNG(), "screen.png");
            wwwForm.AddField("message", message);

            FB.API("me/photos", HttpMethod.POST, PostScreenshotCallback, wwwForm);
        }

        public void ResetSubscriptions()
        {
            // Setting the events to null drops every handler at once, including those added by
            // other subscribers.
            FacebookLoginFailed = null;
            FacebookLoginSucceeded = null;
            FacebookAlreadyLogin = null;
        }

        public void FBFeed()
        {
            if (FB.IsLoggedIn)
            {
                FB.Feed(
                    string.Empty, 
                    "https://briritec.example", 
                    "Briritec", 
                    "Test Caption", 
                    "Test link description");
            }
        }

        private void PostScreenshotCallback(FBResult result)
        {
            Flurry.LogEvent("PostScreenshotToFacebook");
            Logger.Log(Logger.LogComponents.Network, "Post screenshot result: " + result.Text);
        }

        #endregion Public

        #region Properties

        public bool IsLoggedIn
        {
            get
            {
                return FB.IsLoggedIn;
            }
        }

        private bool IsFacebookRegisterDataEmpty
        {
            get
            {
                // True when any one of the stored auth key, auth id or Facebook id is unset, with
                // -1 marking an unset auth id.
                return _optionsService.Options.UserAuthKey.Equals(string.Empty) 
                        || _optionsService.Options.UserAuthId == -1 
                        || _optionsService.Options.FacebookId.Equals(string.Empty);
            }
        }

        #endregion Properties

        #region Private

        private void FacebookLoginCallback(FBResult result)
        {
            // Success is judged from the SDK's session state rather than from the result object.
            if (FB.IsLoggedIn)
            {
                RequestUserProfileData();
            }
            else
            {
                OnFacebookLoginFailed();
            }
        }

        private void RequestUserProfileData()
        {
            FB.API("/me", HttpMethod.GET, FacebookAPICallback);
        }

        private void OnFacebookAlreadyLogin()
        {
            if (FacebookAlreadyLogin != null)
            {
                FacebookAlreadyLogin();
            }
        }

        private void OnFacebookLoginFailed()
        {
            if (FacebookLoginFailed != null)
            {
                FacebookLoginFailed();
            }
        }

        private void OnFacebookLoginSucceeded()
        {
            if (FacebookLoginSucceeded != null)
            {
                FacebookLoginSucceeded();
            }
        }

        private void FacebookAPICallback(FBResult result)
        {
            // On error the login failure event is raised.
            if (!string.IsNullOrEmpty(result.Error))
            {
                Logger.Log("FBAPICallback: Error getting user info: + " + result.Error);
                OnFacebookLoginFailed();
                return;
            }

            // Fields missing from the profile become empty strings, and the picture address is
            // built only when an id is present. The name is saved to the options before the
            // success event is raised.
            var userData = Json.Deserialize(result.Text) as Dictionary<string, object>;
            var user = new Dictionary<string, string>();

            user["facebookId"] = GetDataValueForKey(userData, "id");
            user["name"] = GetDataValueForKey(userData, "name");
            user["gender"] = GetDataValueForKey(userData, "gender");
            user["birthday"] = GetDataValueForKey(userData, "birthday");
            user["relationship"] = GetDataValueForKey(userData, "relationship_status");
            if (user["facebookId"] != string.Empty)
            {
                user["pictureURL"] =
                string.Format("{0}{1}{2}", "https://graph.facebook.com/", user["facebookId"], "/picture?type=large&return_ssl_resources=1");
            }

            _optionsService.SetFacebookName(user["name"]);
            OnFacebookLoginSucceeded();
        }

        private string GetDataValueForKey(Dictionary<string, object> dict, string key)
        {
            object resultObject;
            // Returns an empty string for a missing key; a value that is present is cast directly
            // to string.
            return dict.TryGetValue(key, out resultObject) ? (string)resultObject : string.Empty;
        }

        #endregion Private

        #endregion Methods
    }
}

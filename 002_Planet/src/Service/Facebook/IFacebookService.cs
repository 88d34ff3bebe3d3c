/*
 * Facebook login, logout, screenshot posting and friend invites, with events for failed and
 * successful login and for an existing login, plus ResetSubscriptions.
 */
using Facebook;
using System;
using UnityEngine;


namespace Planet.Service.Facebook
{
    public interface IFacebookService
    {
        event Action FacebookLoginFailed;
        event Action FacebookLoginSucceeded;
        event Action FacebookAlreadyLogin;

        void Login();
        bool IsLoggedIn { get; }
        void PostScreenshotToFacebook(Texture2D texture, string message);
        void Logout();
        void InviteFriends();
        void ResetSubscriptions();
    }
}

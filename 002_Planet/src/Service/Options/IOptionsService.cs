/*
 * Holds the client's settings and account data behind a get-only IOptions and one setter per
 * value, with Save, Reset, DeletePref and LogOut for the stored set. ChangeNickname and ChangeSkin
 * sit beside paired success and failure events. OptionsSaved and the two chunk-highlight events
 * are parameterless.
 */
using System;
using System.Collections.Generic;

using Planet.Enums;
using Planet.Model.Options;
using Planet.Tools.Map;
using protocol;

// ReSharper disable InconsistentNaming

namespace Planet.Service.Options
{
    public interface IOptionsService
    {
        /// <summary>
        /// The failure events pass an ActionError, while both success events are parameterless,
        /// unlike the IProcessEventService events that carry the new nickname or skin.
        /// </summary>
        event Action<ActionError> ChangeNicknameFailed;
        event Action ChangeNicknameSucceeded;
        event Action<ActionError> ChangeSkinFailed;
        event Action ChangeSkinSucceeded;
        event Action ChangeTimeAutoHideMyChunks;
        event Action ChangeEnableAutoHighlightMyChunks;
        event Action OptionsSaved;

        /// <summary>
        /// Get-only; the setters below are the members here that take new values.
        /// </summary>
        IOptions Options { get; }

        /// <summary>
        /// Removes one stored preference by its string key.
        /// </summary>
        void DeletePref(string key);

        void LogOut();

        void Reset();

        void Save();

        void SetAkkaServerAddress(string value);

        void SetAkkaServerIsLoginGuest(bool value);

        void SetApplicationIsStarted(bool value);

        void SetAutoJump(bool value);

        void SetChatMessageColor(string value);

        void SetChunkletLookRadius(int value);

        void SetDarkAreaBrightness(float value);

        /// <summary>
        /// Deferred purchases here are a string-to-string map, while SetIOSDeferredPurchases takes
        /// a plain list of strings.
        /// </summary>
        void SetDeferredPurchases(Dictionary<string, string> value);

        void SetDisableNight(bool value);

        void SetEnableClouds(bool value);

        void SetFacebookId(string facebookId);

        void SetFacebookName(string facebookName);

        void SetIsNotificationEnabled(bool value);

        void SetGamesStarted(int value);

        /// <summary>
        /// Banner, fullscreen and rewarded ad call counts each have their own int setter.
        /// </summary>
        void SetBannerAdsCallsCount(int value);

        void SetFullscreenAdsCallsCount(int value);
        
        void SetRewardedAdsCallsCount(int value);

        void SetHideMovePad(bool value);

        void SetInvertYAxis(bool value);

        void SetIOSDeferredPurchases(List<string> value);

        void SetIsApplicationStartedFirstTime(bool value);

        void SetIsFlying(bool value);

        void SetIsLeftHandedMode(bool value);

        void SetIsRated(bool value);

        void SetIsSplitControlMode(bool value);

        void SetLanguage(string value);

        /// <summary>
        /// The last map position is an integer 3D vector, while SetLastPosition takes a 2D one.
        /// </summary>
        void SetLastMapPosition(Vector3i position);

        void SetLastPosition(Vector2i position);

        void SetLastSessionType(SessionType sessionType);

        void SetLastShownTip(int value);

        void SetHighlightRentedChunks(int value);

        void SetMusicVolume(float value);

        void SetNickname(string value);

        void SetPersistentDataPath(string value);

        void SetRateUsPeriod(int value);

        /// <summary>
        /// Takes no argument, unlike ChangeSkin.
        /// </summary>
        void SetSkin();

        void SetSoundVolume(float value);

        void SetUserAuthId(long value);

        void SetUserAuthKey(string value);

        void ChangeSkin(int skinId);

        /// <summary>
        /// Takes a whole pUserAccountInfo, the type IProcessEventService passes on login, session
        /// restore and account updates.
        /// </summary>
        void UpdateUserInfo(pUserAccountInfo userAccountInfo);

        void ChangeNickname(string username);

        void SetLastGameType(string gameType);

        void SetSpawnZoneWarningAlwaysShow(bool value);

        void SetTutorialEnabled(bool value);

        /// <summary>
        /// Takes a TexturePack value rather than a name or an index.
        /// </summary>
        void SetTexturePack(TexturePack texturePack);

        /// <summary>
        /// Notification ids are kept as a list of ints.
        /// </summary>
        void SetNotificationIds(List<int> value);

        void SetCreativeSpawnZoneWarningAlwaysShow(bool value);

        void SetClosestAvailableChunkAlertShow(bool value);

        void SetChangesRollbackWarningAlwaysShow(bool value);

        /// <summary>
        /// Pairs by name with the ChangeEnableAutoHighlightMyChunks event; SetHighlightRentedChunks
        /// takes an int instead of a bool.
        /// </summary>
        void SetEnableAutoHighlightMyChunks(bool value);

        void SetHorizontalMovementMode(bool value);
    }
}

/*
 * Writable side of IOptions, with one setter per setting, each taking the type the matching getter
 * returns, so code that only reads options can be handed IOptions.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;

namespace Planet.Model.Options
{
    public interface IEditableOptions : IOptions
    {
        /// <summary>
        /// Setter names mirror the getters, with one exception: SetLanguage pairs with
        /// CurrentLanguage.
        /// </summary>
        void SetAkkaServerAddress(string value);
        void SetAkkaServerIsLoginGuest(bool value);
        void SetApplicationIsStarted(bool value);
        void SetAutoJump(bool value);
        void SetChatMessageColor(string value);
        void SetChunkletLookRadius(int value);
        /// <summary>
        /// FogDistance, IsMusicEnabled, IsSoundEnabled and MaxChunkletRadius have no setter in this
        /// contract.
        /// </summary>
        void SetDarkAreaBrightness(float value);
        void SetDisableNight(bool value);
        void SetEnableClouds(bool value);
        void SetFacebookId(string facebookId);
        void SetFacebookName(string facebookName);
        void SetGamesStarted(int value);
        void SetBannerAdsCallsCount(int value);
        void SetFullscreenAdsCallsCount(int value);
        void SetRewardedAdsCallsCount(int value);
        void SetHideMovePad(bool value);
        void SetInvertYAxis(bool value);
        void SetIsApplicationStartedFirstTime(bool value);
        void SetIsFlying(bool value);
        void SetIsLeftHandedMode(bool value);
        void SetIsRated(bool value);
        void SetIsSplitControlMode(bool value);
        void SetLanguage(string value);
        /// <summary>
        /// The two last-position setters take different types: a Vector3i map position and a
        /// Vector2i position.
        /// </summary>
        void SetLastMapPosition(Vector3i position);
        void SetLastPosition(Vector2i position);
        void SetLastSessionType(SessionType sessionType);
        void SetLastShownTip(int value);
        void SetMusicVolume(float value);
        void SetNickname(string value);
        void SetPersistentDataPath(string value);
        void SetRateUsPeriod(int value);
        void SetSkin(int value);
        void SetSoundVolume(float value);
        /// <summary>
        /// HighlightRentedChunks takes an int rather than a bool, unlike the flags around it, so it
        /// can hold more than two states.
        /// </summary>
        void SetHighlightRentedChunks(int value);
        void SetUniqueIdentifier(string id);
        void SetTexturePack(TexturePack texturePack);
        void SetLastGameType(string gameType);
        void SetSpawnZoneWarningAlwaysShow(bool value);
        void SetCreativeSpawnZoneWarningAlwaysShow(bool value);
        void SetChangesRollbackWarningAlwaysShow(bool value);
        void SetHorizontalMovementMode(bool value);
        void SetTutorialEnabled(bool value);
        void SetUserAuthId(long value);
        void SetUserAuthKey(string value);
        /// <summary>
        /// The collection setters take whole Dictionary or List values, the same types the getters
        /// return.
        /// </summary>
        void SetDeferredPurchases(Dictionary<string, string> value);
        void SetIOSDeferredPurchases(List<string> value);
        void SetIsNotificationEnabled(bool value);
        void SetNotificationIds(List<int> value);
        void SetClosestAvailableChunkAlertShow(bool value);
        void SetEnableAutoHighlightMyChunks(bool value);
    }
}

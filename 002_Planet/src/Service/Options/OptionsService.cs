/*
 * Connects the editable options model to PlayerPrefs and relays the server's answers to nickname
 * and skin changes. Each public setter updates the model first and then writes the matching pref,
 * so both hold the same value. Nickname and skin changes are only requested through
 * IProcessActionService; when IProcessEventService reports the outcome, the constructor's handlers
 * store the new value and raise this service's own Succeeded or Failed event. Booleans are kept as
 * 0/1 ints, longs as invariant-culture strings, and lists as newline-joined strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Planet.Enums;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;
using UnityEngine;
using Prefs = Planet.Enums.Constants.Prefs;

namespace Planet.Service.Options
{
    /// <summary>
    /// Keeps the options in PlayerPrefs under the Constants.Prefs keys: they are read once at
    /// construction, each setter writes its pref, and Save flushes them.
    /// </summary>
    public class OptionsService : IOptionsService
    {
        /// <summary>
        /// Exposed read-only through Options; changes made through the setters here keep the model
        /// and PlayerPrefs in step.
        /// </summary>
        private readonly IEditableOptions _options;
        /// <summary>
        /// Used only to send nickname and skin change requests; their outcomes arrive through the
        /// event service.
        /// </summary>
        private readonly IProcessActionService _processActionService;
        /// <summary>
        /// The source SetSkin reads; the ChangeSkinSucceeded handler writes the new skin into it
        /// first.
        /// </summary>
        private readonly IAccount _account;

        public OptionsService(IEditableOptions options, IProcessActionService processActionService, IProcessEventService processEventService, IAccount account)
        {
            _options = options;
            _processActionService = processActionService;
            _account = account;
            // The nickname is stored in the model and prefs before subscribers hear
            // ChangeNicknameSucceeded, so a handler reading Options sees the new name.
            processEventService.ChangeNicknameSucceeded += nickname => { SetNickname(nickname); Raise(ChangeNicknameSucceeded); };
            // Failures are passed on unchanged, and neither the model nor the prefs are touched.
            processEventService.ChangeNicknameFailed += error => { if (ChangeNicknameFailed != null) ChangeNicknameFailed(error); };
            // The order matters: _account.Skin must be set before SetSkin, because SetSkin reads
            // the skin from the account, not from this lambda's argument.
            processEventService.ChangeSkinSucceeded += skin => { _account.Skin = skin; SetSkin(); Raise(ChangeSkinSucceeded); };
            processEventService.ChangeSkinFailed += error => { if (ChangeSkinFailed != null) ChangeSkinFailed(error); };
            // Runs after the fields are assigned, because Load writes into _options and reads its
            // MaxChunkletRadius as a default.
            Load();
        }

        /// <summary>
        /// The four nickname and skin events are raised only from the handlers attached in the
        /// constructor.
        /// </summary>
        public event Action<ActionError> ChangeNicknameFailed;
        public event Action ChangeNicknameSucceeded;
        public event Action<ActionError> ChangeSkinFailed;
        public event Action ChangeSkinSucceeded;
        /// <summary>
        /// Raised by SetHighlightRentedChunks after it writes the AutoHideMyChunks pref.
        /// </summary>
        public event Action ChangeTimeAutoHideMyChunks;
        /// <summary>
        /// Raised by SetEnableAutoHighlightMyChunks after it writes its pref.
        /// </summary>
        public event Action ChangeEnableAutoHighlightMyChunks;
        /// <summary>
        /// Raised by Save after PlayerPrefs.Save, and therefore also by LogOut.
        /// </summary>
        public event Action OptionsSaved;

        /// <summary>
        /// The same object as _options, typed so that callers cannot call its setters.
        /// </summary>
        public IOptions Options { get { return _options; } }

        /// <summary>
        /// Reads every pref; a missing one gives the default shown here.
        /// </summary>
        private void Load()
        {
            // With no stored address, the creative server's default host is used.
            _options.SetAkkaServerAddress(PlayerPrefs.GetString(Prefs.AkkaServerAddress, Constants.CreativeAkkaServerDefaultHost));
            _options.SetLastGameType(PlayerPrefs.GetString(Prefs.LastGameType, GameType.Creative));
            // The id is a long, which PlayerPrefs cannot hold as an int, so it is stored as an
            // invariant-culture string with -1 when absent. A malformed stored string makes
            // long.Parse throw FormatException, which escapes the constructor.
            _options.SetUserAuthId(long.Parse(PlayerPrefs.GetString(Prefs.AkkaServerAuthId, "-1"), CultureInfo.InvariantCulture));
            _options.SetUserAuthKey(PlayerPrefs.GetString(Prefs.AkkaServerAuthKey, string.Empty));
            _options.SetAkkaServerIsLoginGuest(GetBool(Prefs.AkkaServerIsLoginGuest, false));
            // Enums are stored as their int value; a stored int outside the enum's names is cast
            // without any check.
            _options.SetLastSessionType((SessionType)PlayerPrefs.GetInt(Prefs.LastSessionType, (int)SessionType.None));
            _options.SetFacebookId(PlayerPrefs.GetString(Prefs.FacebookIdKey, string.Empty));
            _options.SetFacebookName(PlayerPrefs.GetString(Prefs.FacebookNameKey, string.Empty));
            _options.SetNickname(PlayerPrefs.GetString(Prefs.PlayerNamePref, string.Empty));
            _options.SetSkin(PlayerPrefs.GetInt(Prefs.SkinPref, 0));
            _options.SetLanguage(PlayerPrefs.GetString(Prefs.Language, "en"));
            // The device identifier is written only on the first load and read back afterwards, so
            // the stored value wins even if SystemInfo reports a different one later; Reset
            // deletes it and a fresh one is taken.
            if (!PlayerPrefs.HasKey(Prefs.UniqueIdentifier)) PlayerPrefs.SetString(Prefs.UniqueIdentifier, SystemInfo.deviceUniqueIdentifier);
            _options.SetUniqueIdentifier(PlayerPrefs.GetString(Prefs.UniqueIdentifier));
            _options.SetApplicationIsStarted(GetBool(Prefs.ApplicationIsStarted, false));
            // Defaults to true, so a fresh install, or a store after Reset, reads as a first
            // start.
            _options.SetIsApplicationStartedFirstTime(GetBool(Prefs.IsStartedFirstTime, true));
            // The default comes from the model's own MaxChunkletRadius, so the model must already
            // know it when the service is built.
            _options.SetChunkletLookRadius(PlayerPrefs.GetInt(Prefs.ChunkLoadRadiusPref, _options.MaxChunkletRadius));
            // Brightness and both volumes fall back to fixed floats when their prefs are absent.
            _options.SetDarkAreaBrightness(PlayerPrefs.GetFloat(Prefs.DarkAreaBrightness, 0.88f));
            _options.SetMusicVolume(PlayerPrefs.GetFloat(Prefs.MusicValuePref, 0.3f));
            _options.SetSoundVolume(PlayerPrefs.GetFloat(Prefs.SoundValuePref, 0.3f));
            // Kept as a string in the semicolon-separated form of the default "1;1;1"; this
            // service never parses it.
            _options.SetChatMessageColor(PlayerPrefs.GetString(Prefs.ChatMessageColor, "1;1;1"));
            _options.SetAutoJump(GetBool(Prefs.Autojump, false));
            _options.SetEnableClouds(GetBool(Prefs.EnableSkies, true));
            _options.SetDisableNight(GetBool(Prefs.DisableNight, false));
            _options.SetInvertYAxis(GetBool(Prefs.InvertYAxisPref, false));
            _options.SetHideMovePad(GetBool(Prefs.HideMovePad, false));
            _options.SetIsSplitControlMode(GetBool(Prefs.SplitControlsMode, false));
            _options.SetIsLeftHandedMode(GetBool(Prefs.LeftHandedMode, false));
            _options.SetHorizontalMovementMode(GetBool(Prefs.HorizontalMovementMode, false));
            _options.SetIsFlying(GetBool(Prefs.IsFlying, false));
            _options.SetTexturePack((TexturePack)PlayerPrefs.GetInt(Prefs.TexturePack, (int)TexturePack.Default));
            _options.SetTutorialEnabled(GetBool(Prefs.TutorialEnabled, true));
            _options.SetIsNotificationEnabled(GetBool(Prefs.NotificationEnabled, true));
            _options.SetSpawnZoneWarningAlwaysShow(GetBool(Prefs.SpawnZoneWarningAlwaysShow, true));
            _options.SetCreativeSpawnZoneWarningAlwaysShow(GetBool(Prefs.CreativeSpawnZoneWarningAlwaysShow, true));
            _options.SetClosestAvailableChunkAlertShow(GetBool(Prefs.ClosestAvailableChunkAlertShow, true));
            _options.SetChangesRollbackWarningAlwaysShow(GetBool(Prefs.ChangesRollbackWarningAlwaysShow, true));
            _options.SetEnableAutoHighlightMyChunks(GetBool(Prefs.EnableAutoHighlightMyChunks, true));
            // The AutoHideMyChunks pref feeds HighlightRentedChunks and defaults to 10;
            // SetHighlightRentedChunks writes to the same key.
            _options.SetHighlightRentedChunks(PlayerPrefs.GetInt(Prefs.AutoHideMyChunks, 10));
            _options.SetIsRated(GetBool(Prefs.Rated, false));
            _options.SetRateUsPeriod(PlayerPrefs.GetInt(Prefs.RateUsPeriod, Constants.RateUsPeriod));
            _options.SetGamesStarted(PlayerPrefs.GetInt(Prefs.GamesStarted, 0));
            // -1 when no tip has been shown yet.
            _options.SetLastShownTip(PlayerPrefs.GetInt(Prefs.LastShownTip, -1));
            // No defaults are passed, so missing coordinates read as 0, giving (0, 0).
            _options.SetLastPosition(new Vector2i(PlayerPrefs.GetInt(Prefs.LastPositionX), PlayerPrefs.GetInt(Prefs.LastPositionZ)));
            // Only X and Y are stored, so Z is always 0 after a load.
            _options.SetLastMapPosition(new Vector3i(PlayerPrefs.GetInt(Prefs.LastMapPositionX), PlayerPrefs.GetInt(Prefs.LastMapPositionY), 0));
            _options.SetBannerAdsCallsCount(PlayerPrefs.GetInt(Prefs.BannerAdsCallsCount));
            _options.SetFullscreenAdsCallsCount(PlayerPrefs.GetInt(Prefs.FullscreenAdsCallsCount));
            _options.SetRewardedAdsCallsCount(PlayerPrefs.GetInt(Prefs.RewardedAdsCallsCount));
            // Each line holds key, tab, value; lines that do not split into exactly two parts are
            // dropped. For example, "a\tb\nc" gives {a: b}. A key repeated on two lines makes
            // ToDictionary throw ArgumentException.
            _options.SetDeferredPurchases(Split(Prefs.DeferredPurchasesPref).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]));
            _options.SetIOSDeferredPurchases(Split(Prefs.IOSDeferredPurchasesPref).ToList());
            // Every line must parse as an int; a bad line makes int.Parse throw and stops the load
            // there.
            _options.SetNotificationIds(Split(Prefs.NotificationIds).Select(int.Parse).ToList());
        }

        /// <summary>
        /// Removes only the pref; the model keeps its current value until the next load.
        /// </summary>
        public void DeletePref(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// Clears the nickname and Facebook name in both the model and the prefs, then saves; the
        /// auth id, auth key and Facebook id are left as they are.
        /// </summary>
        public void LogOut()
        {
            SetNickname(string.Empty);
            SetFacebookName(string.Empty);
            Save();
        }

        /// <summary>
        /// DeleteAll removes every PlayerPrefs key, including ones this service does not manage.
        /// Load then refills the model with defaults and stores a new device identifier. Nothing is
        /// saved and no event is raised.
        /// </summary>
        public void Reset()
        {
            PlayerPrefs.DeleteAll();
            Load();
        }

        /// <summary>
        /// Flushes the prefs first, so OptionsSaved handlers run after the data is written.
        /// </summary>
        public void Save()
        {
            PlayerPrefs.Save();
            Raise(OptionsSaved);
        }

        /// <summary>
        /// Every setter below follows the same order: update the model, then write the pref. The
        /// value is not persisted until Save is called.
        /// </summary>
        public void SetAkkaServerAddress(string value)
        {
            _options.SetAkkaServerAddress(value);
            PlayerPrefs.SetString(Prefs.AkkaServerAddress, value);
        }

        public void SetAkkaServerIsLoginGuest(bool value)
        {
            _options.SetAkkaServerIsLoginGuest(value);
            SetBool(Prefs.AkkaServerIsLoginGuest, value);
        }

        public void SetApplicationIsStarted(bool value)
        {
            _options.SetApplicationIsStarted(value);
            SetBool(Prefs.ApplicationIsStarted, value);
        }

        public void SetAutoJump(bool value)
        {
            _options.SetAutoJump(value);
            SetBool(Prefs.Autojump, value);
        }

        public void SetChatMessageColor(string value)
        {
            _options.SetChatMessageColor(value);
            PlayerPrefs.SetString(Prefs.ChatMessageColor, value);
        }

        public void SetChunkletLookRadius(int value)
        {
            _options.SetChunkletLookRadius(value);
            PlayerPrefs.SetInt(Prefs.ChunkLoadRadiusPref, value);
        }

        public void SetDarkAreaBrightness(float value)
        {
            _options.SetDarkAreaBrightness(value);
            PlayerPrefs.SetFloat(Prefs.DarkAreaBrightness, value);
        }

        /// <summary>
        /// Stored as one line per entry in the form key, tab, value. A key or value containing a
        /// tab or a newline will not read back as the same entry.
        /// </summary>
        public void SetDeferredPurchases(Dictionary<string, string> value)
        {
            _options.SetDeferredPurchases(value);
            PlayerPrefs.SetString(Prefs.DeferredPurchasesPref, string.Join("\n", value.Select(p => p.Key + "\t" + p.Value)));
        }

        public void SetDisableNight(bool value)
        {
            _options.SetDisableNight(value);
            SetBool(Prefs.DisableNight, value);
        }

        public void SetEnableClouds(bool value)
        {
            _options.SetEnableClouds(value);
            SetBool(Prefs.EnableSkies, value);
        }

        public void SetFacebookId(string facebookId)
        {
            _options.SetFacebookId(facebookId);
            PlayerPrefs.SetString(Prefs.FacebookIdKey, facebookId);
        }

        public void SetFacebookName(string facebookName)
        {
            _options.SetFacebookName(facebookName);
            PlayerPrefs.SetString(Prefs.FacebookNameKey, facebookName);
        }

        public void SetIsNotificationEnabled(bool value)
        {
            _options.SetIsNotificationEnabled(value);
            SetBool(Prefs.NotificationEnabled, value);
        }

        public void SetGamesStarted(int value)
        {
            _options.SetGamesStarted(value);
            PlayerPrefs.SetInt(Prefs.GamesStarted, value);
        }

        public void SetBannerAdsCallsCount(int value)
        {
            _options.SetBannerAdsCallsCount(value);
            PlayerPrefs.SetInt(Prefs.BannerAdsCallsCount, value);
        }

        public void SetFullscreenAdsCallsCount(int value)
        {
            _options.SetFullscreenAdsCallsCount(value);
            PlayerPrefs.SetInt(Prefs.FullscreenAdsCallsCount, value);
        }

        public void SetRewardedAdsCallsCount(int value)
        {
            _options.SetRewardedAdsCallsCount(value);
            PlayerPrefs.SetInt(Prefs.RewardedAdsCallsCount, value);
        }

        public void SetHideMovePad(bool value)
        {
            _options.SetHideMovePad(value);
            SetBool(Prefs.HideMovePad, value);
        }

        public void SetInvertYAxis(bool value)
        {
            _options.SetInvertYAxis(value);
            SetBool(Prefs.InvertYAxisPref, value);
        }

        /// <summary>
        /// Joined with newlines; Load drops empty entries, so an empty string in the list is lost
        /// after a reload.
        /// </summary>
        public void SetIOSDeferredPurchases(List<string> value)
        {
            _options.SetIOSDeferredPurchases(value);
            PlayerPrefs.SetString(Prefs.IOSDeferredPurchasesPref, string.Join("\n", value));
        }

        public void SetIsApplicationStartedFirstTime(bool value)
        {
            _options.SetIsApplicationStartedFirstTime(value);
            // The pref receives the value read back from the model rather than the argument.
            SetBool(Prefs.IsStartedFirstTime, _options.IsApplicationStartedFirstTime);
        }

        public void SetIsFlying(bool value)
        {
            _options.SetIsFlying(value);
            SetBool(Prefs.IsFlying, value);
        }

        public void SetIsLeftHandedMode(bool value)
        {
            _options.SetIsLeftHandedMode(value);
            SetBool(Prefs.LeftHandedMode, value);
        }

        public void SetIsRated(bool value)
        {
            _options.SetIsRated(value);
            SetBool(Prefs.Rated, value);
        }

        public void SetIsSplitControlMode(bool value)
        {
            _options.SetIsSplitControlMode(value);
            SetBool(Prefs.SplitControlsMode, value);
        }

        public void SetLanguage(string value)
        {
            _options.SetLanguage(value);
            PlayerPrefs.SetString(Prefs.Language, value);
        }

        /// <summary>
        /// Only X and Y are written to prefs; Z stays in the model for this session but comes back
        /// as 0 after a load.
        /// </summary>
        public void SetLastMapPosition(Vector3i position)
        {
            _options.SetLastMapPosition(position);
            PlayerPrefs.SetInt(Prefs.LastMapPositionX, position.X);
            PlayerPrefs.SetInt(Prefs.LastMapPositionY, position.Y);
        }

        /// <summary>
        /// Vector2i's second component is Z, so the pair is stored under LastPositionX and
        /// LastPositionZ.
        /// </summary>
        public void SetLastPosition(Vector2i position)
        {
            _options.SetLastPosition(position);
            PlayerPrefs.SetInt(Prefs.LastPositionX, position.X);
            PlayerPrefs.SetInt(Prefs.LastPositionZ, position.Z);
        }

        public void SetLastSessionType(SessionType sessionType)
        {
            _options.SetLastSessionType(sessionType);
            PlayerPrefs.SetInt(Prefs.LastSessionType, (int)sessionType);
        }

        public void SetLastShownTip(int value)
        {
            _options.SetLastShownTip(value);
            PlayerPrefs.SetInt(Prefs.LastShownTip, value);
        }

        /// <summary>
        /// Written under the AutoHideMyChunks key, which Load reads back into
        /// HighlightRentedChunks, and then ChangeTimeAutoHideMyChunks is raised.
        /// </summary>
        public void SetHighlightRentedChunks(int value)
        {
            _options.SetHighlightRentedChunks(value);
            PlayerPrefs.SetInt(Prefs.AutoHideMyChunks, value);
            Raise(ChangeTimeAutoHideMyChunks);
        }

        public void SetMusicVolume(float value)
        {
            _options.SetMusicVolume(value);
            PlayerPrefs.SetFloat(Prefs.MusicValuePref, value);
        }

        public void SetNickname(string value)
        {
            _options.SetNickname(value);
            PlayerPrefs.SetString(Prefs.PlayerNamePref, value);
        }

        /// <summary>
        /// Set in the model only; no pref is written, so the path must be supplied again after
        /// every start.
        /// </summary>
        public void SetPersistentDataPath(string value)
        {
            _options.SetPersistentDataPath(value);
        }

        public void SetRateUsPeriod(int value)
        {
            _options.SetRateUsPeriod(value);
            PlayerPrefs.SetInt(Prefs.RateUsPeriod, value);
        }

        /// <summary>
        /// Takes the skin of the signed-in account.
        /// </summary>
        public void SetSkin()
        {
            // Takes no argument: it copies _account.Skin into the model and the prefs, so the
            // account has to be updated before this is called.
            _options.SetSkin(_account.Skin);
            PlayerPrefs.SetInt(Prefs.SkinPref, _account.Skin);
        }

        public void SetSoundVolume(float value)
        {
            _options.SetSoundVolume(value);
            PlayerPrefs.SetFloat(Prefs.SoundValuePref, value);
        }

        public void SetUserAuthId(long value)
        {
            _options.SetUserAuthId(value);
            // Written as an invariant-culture string so that the long.Parse in Load reads it back.
            PlayerPrefs.SetString(Prefs.AkkaServerAuthId, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetUserAuthKey(string value)
        {
            _options.SetUserAuthKey(value);
            PlayerPrefs.SetString(Prefs.AkkaServerAuthKey, value);
        }

        /// <summary>
        /// Only sends the request; the skin is stored when ChangeSkinSucceeded arrives from the
        /// event service.
        /// </summary>
        public void ChangeSkin(int skinId)
        {
            _processActionService.ChangeSkinAction(skinId);
        }

        /// <summary>
        /// Sets the nickname through SetNickname, but writes the skin straight from the server data
        /// to the model and prefs without touching _account, unlike SetSkin.
        /// </summary>
        public void UpdateUserInfo(pUserAccountInfo userAccountInfo)
        {
            SetNickname(userAccountInfo.nickname);
            _options.SetSkin(userAccountInfo.skin);
            PlayerPrefs.SetInt(Prefs.SkinPref, userAccountInfo.skin);
        }

        /// <summary>
        /// Only sends the request; SetNickname runs when the success event arrives.
        /// </summary>
        public void ChangeNickname(string username)
        {
            _processActionService.ChangeNicknameAction(username);
        }

        public void SetLastGameType(string gameType)
        {
            _options.SetLastGameType(gameType);
            PlayerPrefs.SetString(Prefs.LastGameType, gameType);
        }

        public void SetSpawnZoneWarningAlwaysShow(bool value)
        {
            _options.SetSpawnZoneWarningAlwaysShow(value);
            SetBool(Prefs.SpawnZoneWarningAlwaysShow, value);
        }

        public void SetTutorialEnabled(bool value)
        {
            _options.SetTutorialEnabled(value);
            SetBool(Prefs.TutorialEnabled, value);
        }

        public void SetTexturePack(TexturePack texturePack)
        {
            _options.SetTexturePack(texturePack);
            PlayerPrefs.SetInt(Prefs.TexturePack, (int)texturePack);
        }

        /// <summary>
        /// Each id is written on its own line, matching the int.Parse per line in Load.
        /// </summary>
        public void SetNotificationIds(List<int> value)
        {
            _options.SetNotificationIds(value);
            PlayerPrefs.SetString(Prefs.NotificationIds, string.Join("\n", value));
        }

        public void SetCreativeSpawnZoneWarningAlwaysShow(bool value)
        {
            _options.SetCreativeSpawnZoneWarningAlwaysShow(value);
            SetBool(Prefs.CreativeSpawnZoneWarningAlwaysShow, value);
        }

        public void SetClosestAvailableChunkAlertShow(bool value)
        {
            _options.SetClosestAvailableChunkAlertShow(value);
            SetBool(Prefs.ClosestAvailableChunkAlertShow, value);
        }

        public void SetChangesRollbackWarningAlwaysShow(bool value)
        {
            _options.SetChangesRollbackWarningAlwaysShow(value);
            SetBool(Prefs.ChangesRollbackWarningAlwaysShow, value);
        }

        public void SetEnableAutoHighlightMyChunks(bool value)
        {
            _options.SetEnableAutoHighlightMyChunks(value);
            SetBool(Prefs.EnableAutoHighlightMyChunks, value);
            // Raised after the pref is written, so handlers that read Options see the new value.
            Raise(ChangeEnableAutoHighlightMyChunks);
        }

        public void SetHorizontalMovementMode(bool value)
        {
            _options.SetHorizontalMovementMode(value);
            SetBool(Prefs.HorizontalMovementMode, value);
        }

        /// <summary>
        /// Any nonzero int reads as true, and an absent key gives the default. For example, a
        /// stored 2 gives true.
        /// </summary>
        private static bool GetBool(string key, bool defaultValue)
        {
            return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
        }

        /// <summary>
        /// Stores true as 1 and false as 0, the values GetBool compares against.
        /// </summary>
        private static void SetBool(string key, bool value)
        {
            PlayerPrefs.SetInt(key, value ? 1 : 0);
        }

        /// <summary>
        /// The lines of a list pref; an absent or empty pref gives none.
        /// </summary>
        private static IEnumerable<string> Split(string key)
        {
            // PlayerPrefs.GetString gives an empty string for a missing key, and empty lines are
            // skipped, so "3\n\n7" yields "3" and "7".
            return PlayerPrefs.GetString(key).Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The null check covers an event that has no subscribers.
        /// </summary>
        private static void Raise(Action handler)
        {
            if (handler != null) handler();
        }
    }
}

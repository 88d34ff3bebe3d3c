/*
 * Holds the player's client settings and saved session state as properties that anyone can read
 * but that change only through the matching Set methods. Each Set method stores the value it is
 * given, with no validation, clamping or change notification. A few values are worked out on each
 * read instead of stored: fog distance comes from the chunklet look radius, the music and sound
 * switches come from their volumes, and the maximum chunklet radius comes from the device's memory
 * size. Because nothing is checked here, callers own the ranges. SetupProtocolSettings.Init, for
 * example, fits the look radius to its limits before writing it back through
 * SetChunkletLookRadius.
 */
using System.Collections.Generic;

using Planet.Enums;
using Planet.Tools.Map;

using UnityEngine;

namespace Planet.Model.Options
{
    /// <summary>
    /// No constructor assigns anything, so a new instance starts with every property at its type
    /// default (null strings and collections, false, zero) until a Set method is called.
    /// </summary>
    public class Options : IEditableOptions, IOptions
    {
        public string AkkaServerAddress { get; private set; }
        public bool AkkaServerIsLoginGuest { get; private set; }
        public bool ApplicationIsStarted { get; private set; }
        public bool AutoJump { get; private set; }
        public string ChatMessageColor { get; private set; }
        public bool ChangesRollbackWarningAlwaysShow { get; private set; }
        public bool HorizontalMovementMode { get; private set; }
        public int ChunkletLookRadius { get; private set; }
        public bool CreativeSpawnZoneWarningAlwaysShow { get; private set; }
        public bool ClosestAvailableChunkAlertShow { get; private set; }
        public bool EnableAutoHighlightMyChunks { get; private set; }
        public string CurrentLanguage { get; private set; }
        public float DarkAreaBrightness { get; private set; }
        /// <summary>
        /// Holds the same dictionary reference passed to SetDeferredPurchases, so it is null until
        /// set and later edits made by the caller show up here.
        /// </summary>
        public Dictionary<string, string> DeferredPurchases { get; private set; }
        public bool DisableNight { get; private set; }
        public bool EnableClouds { get; private set; }
        public string FacebookId { get; private set; }
        public string FacebookName { get; private set; }
        /// <summary>
        /// The look radius times 16, so a radius of 4 gives 64. It follows every change to
        /// ChunkletLookRadius and has no setter of its own.
        /// </summary>
        public int FogDistance { get { return ChunkletLookRadius * 16; } }
        public int GamesStarted { get; private set; }
        public bool HideMovePad { get; private set; }
        public int HighlightRentedChunks { get; private set; }
        public bool InvertYAxis { get; private set; }
        public List<string> IOSDeferredPurchases { get; private set; }
        /// <summary>
        /// The ad call counters are replaced outright by their setters, so any counting has to read
        /// the current value and set the new one.
        /// </summary>
        public int BannerAdsCallsCount { get; private set; }
        public int FullscreenAdsCallsCount { get; private set; }
        public int RewardedAdsCallsCount { get; private set; }
        public bool IsApplicationStartedFirstTime { get; private set; }
        public bool IsFlying { get; private set; }
        public bool IsLeftHandedMode { get; private set; }
        /// <summary>
        /// There is no separate music flag: a MusicVolume of 0 or below reports music off, and any
        /// positive volume reports it on.
        /// </summary>
        public bool IsMusicEnabled { get { return MusicVolume > 0; } }
        public bool IsNotificationEnabled { get; private set; }
        public bool IsRated { get; private set; }
        /// <summary>
        /// Works the same way as IsMusicEnabled, so a SoundVolume of 0 reads as sound off.
        /// </summary>
        public bool IsSoundEnabled { get { return SoundVolume > 0; } }
        public bool IsSplitControlMode { get; private set; }
        public string LastGameType { get; private set; }
        public Vector3i LastMapPosition { get; private set; }
        public Vector2i LastPosition { get; private set; }
        public SessionType LastSessionType { get; private set; }
        public int LastShownTip { get; private set; }
        /// <summary>
        /// The upper bound for the look radius, re-read on every call from Unity's
        /// SystemInfo.systemMemorySize, which reports megabytes. A device with 256 or less gets 2,
        /// and anything larger gets 6.
        /// </summary>
        public int MaxChunkletRadius
        {
            get
            {
                if (SystemInfo.systemMemorySize <= 256)
                    return 2;
                return 6;
            }
        }
        public float MusicVolume { get; private set; }
        public string Nickname { get; private set; }
        /// <summary>
        /// Holds the list reference as passed to SetNotificationIds, so it is null until set.
        /// </summary>
        public List<int> NotificationIds { get; private set; }
        public string PersistentDataPath { get; private set; }
        public int RateUsPeriod { get; private set; }
        public int Skin { get; private set; }
        public float SoundVolume { get; private set; }
        public bool SpawnZoneWarningAlwaysShow { get; private set; }
        public TexturePack TexturePack { get; private set; }
        public bool TutorialEnabled { get; private set; }
        public string UniqueIdentifier { get; private set; }
        public long UserAuthId { get; private set; }
        public string UserAuthKey { get; private set; }

        public void SetAkkaServerAddress(string value)
        {
            AkkaServerAddress = value;
        }

        public void SetAkkaServerIsLoginGuest(bool value)
        {
            AkkaServerIsLoginGuest = value;
        }

        public void SetApplicationIsStarted(bool value)
        {
            ApplicationIsStarted = value;
        }

        public void SetAutoJump(bool value)
        {
            AutoJump = value;
        }

        public void SetHorizontalMovementMode(bool value)
        {
            HorizontalMovementMode = value;
        }

        public void SetChangesRollbackWarningAlwaysShow(bool value)
        {
            ChangesRollbackWarningAlwaysShow = value;
        }

        public void SetChatMessageColor(string value)
        {
            ChatMessageColor = value;
        }

        /// <summary>
        /// No range check happens here. The value feeds FogDistance directly, and the fitting done
        /// in SetupProtocolSettings.Init applies only when that method runs.
        /// </summary>
        public void SetChunkletLookRadius(int value)
        {
            ChunkletLookRadius = value;
        }

        public void SetClosestAvailableChunkAlertShow(bool value)
        {
            ClosestAvailableChunkAlertShow = value;
        }

        public void SetEnableAutoHighlightMyChunks(bool value)
        {
            EnableAutoHighlightMyChunks = value;
        }

        public void SetCreativeSpawnZoneWarningAlwaysShow(bool value)
        {
            CreativeSpawnZoneWarningAlwaysShow = value;
        }

        public void SetDarkAreaBrightness(float value)
        {
            DarkAreaBrightness = value;
        }

        /// <summary>
        /// Stores the caller's reference rather than a copy; passing null leaves DeferredPurchases
        /// null.
        /// </summary>
        public void SetDeferredPurchases(Dictionary<string, string> value)
        {
            DeferredPurchases = value;
        }

        public void SetDisableNight(bool value)
        {
            DisableNight = value;
        }

        public void SetEnableClouds(bool value)
        {
            EnableClouds = value;
        }

        public void SetFacebookId(string facebookId)
        {
            FacebookId = facebookId;
        }

        public void SetFacebookName(string facebookName)
        {
            FacebookName = facebookName;
        }

        public void SetGamesStarted(int value)
        {
            GamesStarted = value;
        }

        public void SetHideMovePad(bool value)
        {
            HideMovePad = value;
        }

        public void SetHighlightRentedChunks(int value)
        {
            HighlightRentedChunks = value;
        }

        public void SetInvertYAxis(bool value)
        {
            InvertYAxis = value;
        }

        /// <summary>
        /// Like SetDeferredPurchases, this keeps the caller's list reference.
        /// </summary>
        public void SetIOSDeferredPurchases(List<string> value)
        {
            IOSDeferredPurchases = value;
        }

        public void SetBannerAdsCallsCount(int value)
        {
            BannerAdsCallsCount = value;
        }

        public void SetFullscreenAdsCallsCount(int value)
        {
            FullscreenAdsCallsCount = value;
        }

        public void SetRewardedAdsCallsCount(int value)
        {
            RewardedAdsCallsCount = value;
        }

        /// <summary>
        /// Sets or clears the first-start flag.
        /// </summary>
        public void SetIsApplicationStartedFirstTime(bool value)
        {
            IsApplicationStartedFirstTime = value;
        }

        public void SetIsFlying(bool value)
        {
            IsFlying = value;
        }

        public void SetIsLeftHandedMode(bool value)
        {
            IsLeftHandedMode = value;
        }

        public void SetIsNotificationEnabled(bool value)
        {
            IsNotificationEnabled = value;
        }

        public void SetIsRated(bool value)
        {
            IsRated = value;
        }

        public void SetIsSplitControlMode(bool value)
        {
            IsSplitControlMode = value;
        }

        public void SetLanguage(string value)
        {
            CurrentLanguage = value;
        }

        public void SetLastGameType(string gameType)
        {
            LastGameType = gameType;
        }

        public void SetLastMapPosition(Vector3i position)
        {
            LastMapPosition = position;
        }

        public void SetLastPosition(Vector2i position)
        {
            LastPosition = position;
        }

        public void SetLastSessionType(SessionType sessionType)
        {
            LastSessionType = sessionType;
        }

        public void SetLastShownTip(int value)
        {
            LastShownTip = value;
        }

        /// <summary>
        /// The volume is also the music on/off switch through IsMusicEnabled, so setting 0 mutes
        /// music.
        /// </summary>
        public void SetMusicVolume(float value)
        {
            MusicVolume = value;
        }

        public void SetNickname(string value)
        {
            Nickname = value;
        }

        public void SetNotificationIds(List<int> value)
        {
            NotificationIds = value;
        }

        public void SetPersistentDataPath(string value)
        {
            PersistentDataPath = value;
        }

        public void SetRateUsPeriod(int value)
        {
            RateUsPeriod = value;
        }

        public void SetSkin(int value)
        {
            Skin = value;
        }

        /// <summary>
        /// The volume is also the sound switch through IsSoundEnabled, so 0 turns sound off.
        /// </summary>
        public void SetSoundVolume(float value)
        {
            SoundVolume = value;
        }

        public void SetSpawnZoneWarningAlwaysShow(bool value)
        {
            SpawnZoneWarningAlwaysShow = value;
        }

        public void SetTexturePack(TexturePack value)
        {
            TexturePack = value;
        }

        public void SetTutorialEnabled(bool value)
        {
            TutorialEnabled = value;
        }

        public void SetUniqueIdentifier(string id)
        {
            UniqueIdentifier = id;
        }

        public void SetUserAuthId(long value)
        {
            UserAuthId = value;
        }

        public void SetUserAuthKey(string value)
        {
            UserAuthKey = value;
        }
    }
}

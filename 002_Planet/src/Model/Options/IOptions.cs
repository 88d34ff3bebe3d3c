/*
 * Read-only view of the client's settings and saved state: controls, graphics, audio, ad counters,
 * last positions, session and purchase data. Every member is a getter; writes go through
 * IEditableOptions, which extends this interface.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Tools.Map;

namespace Planet.Model.Options
{
    public interface IOptions
    {
        string AkkaServerAddress { get; }
        bool AkkaServerIsLoginGuest { get; }
        bool ApplicationIsStarted { get; }
        bool AutoJump { get; }
        string ChatMessageColor { get; }
        /// <summary>
        /// ChunkletLookRadius can be set, while MaxChunkletRadius beside it only has a getter.
        /// </summary>
        int ChunkletLookRadius { get; }
        string CurrentLanguage { get; }
        float DarkAreaBrightness { get; }
        bool DisableNight { get; }
        bool EnableClouds { get; }
        string FacebookId { get; }
        string FacebookName { get; }
        /// <summary>
        /// FogDistance has no matching setter in IEditableOptions.
        /// </summary>
        int FogDistance { get; }
        int GamesStarted { get; }
        int BannerAdsCallsCount { get; }
        int FullscreenAdsCallsCount { get; }
        int RewardedAdsCallsCount { get; }
        bool HideMovePad { get; }
        bool InvertYAxis { get; }
        bool IsApplicationStartedFirstTime { get; }
        bool IsFlying { get; }
        bool IsLeftHandedMode { get; }
        /// <summary>
        /// IsMusicEnabled and IsSoundEnabled have no setters, while MusicVolume and SoundVolume do.
        /// </summary>
        bool IsMusicEnabled { get; }
        bool IsRated { get; }
        bool IsSoundEnabled { get; }
        bool IsNotificationEnabled { get; }
        bool IsSplitControlMode { get; }
        /// <summary>
        /// The two last positions have different types: a three-axis map position and a two-axis
        /// position.
        /// </summary>
        Vector3i LastMapPosition { get; }
        Vector2i LastPosition { get; }
        string LastGameType { get; }
        SessionType LastSessionType { get; }
        int LastShownTip { get; }
        int MaxChunkletRadius { get; }
        float MusicVolume { get; }
        string Nickname { get; }
        string PersistentDataPath { get; }
        int RateUsPeriod { get; }
        int Skin { get; }
        float SoundVolume { get; }
        int HighlightRentedChunks { get; }
        string UniqueIdentifier { get; }
        TexturePack TexturePack { get; }
        bool SpawnZoneWarningAlwaysShow { get; }
        bool CreativeSpawnZoneWarningAlwaysShow { get; }
        bool ClosestAvailableChunkAlertShow { get; }
        bool TutorialEnabled { get; }

        /// <summary>
        /// The auth id is a long and the key a string, and IEditableOptions sets each of them
        /// separately.
        /// </summary>
        long UserAuthId { get; }
        string UserAuthKey { get; }
        /// <summary>
        /// DeferredPurchases maps string keys to string values, while IOSDeferredPurchases is a
        /// flat string list, so the two are stored in different shapes.
        /// </summary>
        Dictionary<string, string> DeferredPurchases { get; }
        List<string> IOSDeferredPurchases { get; }

        List<int> NotificationIds { get; }
        bool ChangesRollbackWarningAlwaysShow { get; }
        bool EnableAutoHighlightMyChunks { get; }
        bool HorizontalMovementMode { get; }
    }
}

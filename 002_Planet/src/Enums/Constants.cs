/*
 * Holds shared constants for settings keys, server endpoints, network timing, chunk rent limits,
 * localisation sheet names and UI object paths. Most members are compile-time constants.
 * RateUsPeriod can be changed while running. ServersDictionary is built once when the class is
 * first used. The rent-option table is rebuilt with localised labels on each read.
 */
using System.Collections.Generic;
using Planet.Tools;
using UnityEngine;

namespace Planet.Enums
{
	public class Constants
	{
		/// <summary>
		/// Each stored entry is identified by the string value, not the constant name, and several
		/// differ: AkkaServerAddress holds "AkkaServerAdres" and IsStartedFirstTime holds
		/// "StartedFirstTime", so changing a value stops old saved data matching.
		/// </summary>
		public class Prefs
		{
			public const string AdsShowPref = "AdsShow";
			public const string AkkaServerAddress = "AkkaServerAdres";
			public const string AkkaServerAuthId = "AkkaServerAuthId";
			public const string AkkaServerAuthKey = "AkkaServerAuthKey";
			public const string AkkaServerIsLoginGuest = "AkkaServerLoginGuest";
			public const string ApplicationIsStarted = "ApplicationIsStarted";
			public const string Autojump = "Autojump";
			public const string BuildNumber = "BuildNumber";
			public const string ChatMessageColor = "ChatMessageColor";
			public const string FacebookIdKey = "FacebookIdKey";
			public const string ChunkLoadRadiusPref = "ChunkLoadRadius";
			public const string CreativeGamesMoved = "CreativeGamesMoved";
			public const string DarkAreaBrightness = "DarkAreaBrightness";
			public const string EnableSkies = "EnableSkies";
			public const string FPSPref = "FPS";
			public const string FacebookNameKey = "FacebookNameKey";
			public const string GamesStarted = "GamesStarted";
			public const string HideMovePad = "HideMovePad";
			public const string HotKeysPref = "HotKeys";
			public const string InvertYAxisPref = "InvertYAxis";
			public const string IsFlying = "IsFlying";
			public const string IsStartedFirstTime = "StartedFirstTime";
			public const string LastGameType = "LastGameType";
			public const string LastMapPositionX = "LastMapPositionX";
			public const string LastMapPositionY = "LastMapPositionY";
			public const string LastPositionX = "LastPositionX";
			public const string LastPositionZ = "LastPositionZ";
			public const string LastSessionType = "LastSessionType";
			public const string LastShownTip = "LastShownTip";
			public const string LeftHandedMode = "LeftHandedMode";
			public const string MusicValuePref = "MusicValue";
			public const string PlayerNamePref = "PlayerName";
			public const string RateUsPeriod = "RateUsPeriod";
			public const string Rated = "Rated";
			public const string SkinPref = "Skin";
			public const string SkinPackPref = "SkinPack";
			public const string SoundValuePref = "SoundValue";
			public const string SplitControlsMode = "SplitControlsMode";
			public const string EulaAccepted = "EulaAccepted";
			public const string AutoHideMyChunks = "AutoHideMyChunks";
			public const string Language = "Language";
			public const string UniqueIdentifier = "UniqueIdentifier";
			public const string DisableNight = "DisableNight";
			public const string DeferredPurchasesPref = "DeferredPurchases";
			public const string IOSDeferredPurchasesPref = "IOSDeferredPurchases";
			public const string TexturePack = "TexturePack";
			public const string SpawnZoneWarningAlwaysShow = "SpawnZoneWarningAlwaysShow";
			public const string TutorialEnabled = "TutorialEnabled";
			public const string NotificationEnabled = "NotificationEnabled";
			public const string NotificationIds = "NotificationIds";
			public const string CreativeSpawnZoneWarningAlwaysShow = "CreativeSpawnZoneWarningAlwaysShow";
			public const string ClosestAvailableChunkAlertShow = "ClosestAvailableChunkAlertShow";
			public const string ChangesRollbackWarningAlwaysShow = "ChangesRollbackWarningAlwaysShow";
			public const string EnableAutoHighlightMyChunks = "EnableAutoHighlightMyChunks";
			public const string HorizontalMovementMode = "HorizontalMovementMode";
			public const string BannerAdsCallsCount = "BannerAdsCallsCount";
			public const string FullscreenAdsCallsCount = "FullscreenAdsCallsCount";
			public const string RewardedAdsCallsCount = "RewardedAdsCallsCount";
		}

		public const string DefaultSkinPackName = "Default";

		public const string ScriptsGOName = "Scripts";

		public const bool FogEnabled = true;

		/// <summary>
		/// A const int is copied into every assembly that reads it at compile time, so changing it
		/// needs those assemblies rebuilt. It is separate from Prefs.BuildNumber, which is only the
		/// key string "BuildNumber".
		/// </summary>
		public const int BuildNumber = 23;

		/// <summary>
		/// Rent periods range from 1 to 30 inclusive; MaxChunkRentPeriod is also the 30 key in
		/// AutoHideRentedChunksOptionValues.
		/// </summary>
		public const int MinChunkRentPeriod = 1;

		public const int MaxChunkRentPeriod = 30;

		/// <summary>
		/// Used as the port for the creative entry in ServersDictionary; survival uses
		/// SurvivalAkkaServerPort instead.
		/// </summary>
		public const int AkkaServerPort = 443;

		public const int SurvivalAkkaServerPort = 25566;

		public const string CreativeAkkaServerDefaultHost = "creative.gameserver.example";

		public const string SurvivalAkkaServerDefaultHost = "survival.gameserver.example";

		public const int ReceiveTimeout = 0;

		public const int ConnectTimeout = 10000;

		public const int SendTimeout = 5000;

		public const int MaxReconnectAttemptsCount = 6;

		public const int MinChunkletRadius = 2;

		public const float EpsilonFloat = 0.001f;

		public const string ProblemReportServerUrl = "http://problemreports.gameserver.example";

		/// <summary>
		/// Unlike the neighbouring constants this is a mutable static field, so code may change it
		/// at runtime and readers see the current value rather than a compiled-in copy.
		/// </summary>
		public static int RateUsPeriod = 10;

		/// <summary>
		/// Keys match GameType.Creative and GameType.Survival. There is no "tutorial" entry, so
		/// indexing with GameType.Tutorial throws KeyNotFoundException. The field is readonly, but
		/// the dictionary's contents can still be changed.
		/// </summary>
		public static readonly Dictionary<string, Couple<string, int>> ServersDictionary = new Dictionary<string, Couple<string, int>>
		{
			{ "creative", new Couple<string, int>(CreativeAkkaServerDefaultHost, AkkaServerPort) },
			{ "survival", new Couple<string, int>(SurvivalAkkaServerDefaultHost, SurvivalAkkaServerPort) }
		};

		/// <summary>
		/// A new table is built on every read, so labels use LangResources text at the moment of
		/// the call. The keys are seconds, and int.MaxValue stands for the Unlimited option.
		/// </summary>
		public static IndexedDictionary<int, string> AutoHideRentedChunksOptionValues
		{
			get
			{
				// The label text is hard-coded, so if MaxChunkRentPeriod changed from 30 its key
				// would move but its label would still read "30".
				return new IndexedDictionary<int, string>
				{
					{ 10, "10 " + LangResources.ChunkRent.Seconds },
					{ 15, "15 " + LangResources.ChunkRent.Seconds },
					{ 20, "20 " + LangResources.ChunkRent.Seconds },
					{ 25, "25 " + LangResources.ChunkRent.Seconds },
					{ MaxChunkRentPeriod, "30 " + LangResources.ChunkRent.Seconds },
					{ int.MaxValue, LangResources.ChunkRent.Unlimited }
				};
			}
		}

		/// <summary>
		/// Each value equals its constant name, one per localisation sheet that LangResources-style
		/// lookups would address by this string.
		/// </summary>
		public class SheetNames
		{
			public const string ActionErrors = "ActionErrors";
			public const string Blocks = "Blocks";
			public const string Common = "Common";
			public const string ChunkRent = "ChunkRent";
			public const string Errors = "Errors";
			public const string Game = "Game";
			public const string Items = "Items";
			public const string MainMenu = "MainMenu";
			public const string Messages = "Messages";
			public const string OnlineHelpWindow = "OnlineHelpWindow";
			public const string Options = "Options";
			public const string Potions = "Potions";
			public const string Tips = "Tips";
			public const string Windows = "Windows";
			public const string Recipes = "Recipes";
			public const string Survival = "Survival";
			public const string Tutorial = "Tutorial";
			public const string Store = "Store";
			public const string Skins = "Skins";
		}

		/// <summary>
		/// Each UiRoot value is a slash-separated path starting at "UI Root", with every child path
		/// beginning with its parent's path. Renaming an object means updating every path that
		/// contains it. ActiveRootObject is a single name, not a path.
		/// </summary>
		public static class Uniject
		{
			public const string UiRoot = "UI Root";
			public const string UiRootGame = "UI Root/Game";
			public const string UiRootGameControls = "UI Root/Game/Controls";
			public const string UiRootGameHUD = "UI Root/Game/HUD";
			public const string UiRootGameWindows = "UI Root/Game/Windows";
			public const string UiRootGameSurvival = "UI Root/Game/Survival";
			public const string UiRootMainMenu = "UI Root/MainMenu";
			public const string UiRootModalWindowsPanel = "UI Root/ModalWindowsPanel";
			public const string UiRootShared = "UI Root/Shared";
			/// <summary>
			/// Despite its name, Toolbox sits under Game, next to Controls, HUD and Windows.
			/// </summary>
			public const string UiRootToolbox = "UI Root/Game/Toolbox";
			public const string ActiveRootObject = "ActiveGameObject";
			public const string UiRootTutorial = "UI Root/Tutorial";
			public const string UiRootTutorialOutline = "UI Root/Tutorial/Outline";
		}
	}
}

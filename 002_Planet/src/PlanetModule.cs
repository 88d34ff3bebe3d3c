/*
 * Registers the Ninject bindings the game is built from: models, views, controllers, services,
 * mesh builders and factories. Most bindings are singletons, so the kernel hands one shared
 * instance to every consumer. The rest are transient, and each request builds a new object;
 * entities, list items, particles and meshes are bound this way. Game-mode variants are picked in
 * two ways. The game process, player inventory, options, store and players-list controllers are
 * bound under the names "creative", "survival" and "tutorial". Many views, controllers and
 * services are bound with WhenAnyAnchestorNamed, so an object resolved beneath one of those named
 * bindings gets the matching variant.
 */
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Audio;
using Planet.Controller.BuyChunk;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Controller.Game;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.Stats.ArmorStats;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.HUD.TTL;
using Planet.Controller.Game.Survival;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Game.Toolbox.ArmorWindow;
using Planet.Controller.Game.Toolbox.ChestWindow;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Game.Toolbox.FurnaceWindow;
using Planet.Controller.Game.Toolbox.Hotbar;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow;
using Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow;
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Game.Windows.PlayersListWindow;
using Planet.Controller.Game.Windows.TeleportToPlayerWindow;
using Planet.Controller.Inventory;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.Map;
using Planet.Controller.OnlineHelp;
using Planet.Controller.ProgressBar;
using Planet.Controller.SFX;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Controller.Shared.Windows.DialogCheckboxWindow;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Controller.Shared.Windows.ScreenshotWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow;
using Planet.Controller.Store;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Atlas;
using Planet.Model.Audio;
using Planet.Model.Craft;
using Planet.Model.Entity;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Environment;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;
using Planet.Model.Options;
using Planet.Model.Particles;
using Planet.Model.View;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Service;
using Planet.Service.ApplicationEvents;
using Planet.Service.CrashWatcher;
using Planet.Service.ChunkContent;
using Planet.Service.Environment;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.Localization;
using Planet.Service.MediaShare;
using Planet.Service.MediaShare.ScreenshotMakerWindowView;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.Service.Survival;
using Planet.Service.Tutorial;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.Tools.Pool;
using Planet.View;
using Planet.View.AccountView;
using Planet.View.Audio;
using Planet.View.Background;
using Planet.View.Entity;
using Planet.View.Environment;
using Planet.View.Factory;
using Planet.View.Factory.CraftListItemFactory;
using Planet.View.Factory.IconListItemFactory;
using Planet.View.Factory.PlayerIconFactory;
using Planet.View.Game;
using Planet.View.Game.DebugPanelView;
using Planet.View.Game.GameMenu;
using Planet.View.Game.HotbarView;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Game.HUD.Notifications;
using Planet.View.Game.HUD.OnScreenMessagesWindow.ChatMessagesWindow;
using Planet.View.Game.HUD.OnScreenMessagesWindow.SystemMessagesWindowView;
using Planet.View.Game.HUD.Position;
using Planet.View.Game.HUD.Stats.ArmorStats;
using Planet.View.Game.HUD.Stats.LivesStats;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Game.HUD.TTL;
using Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem;
using Planet.View.Game.HUD.Tutorial;
using Planet.View.Game.RentChunkHighlighter;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Planet.View.Game.Survival;
using Planet.View.Game.Toolbox;
using Planet.View.Game.Toolbox.ArmorWindow;
using Planet.View.Game.Toolbox.ChestWindow;
using Planet.View.Game.Toolbox.CraftWindow;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Planet.View.Game.Toolbox.FurnaceWindow;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.View.Game.Windows.ListWindows.PlayersListWindowView;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using Planet.View.Game.Windows.MapViewWindow;
using Planet.View.Game.Windows.RentedChunksListWindow;
using Planet.View.Game.Windows.TeleportToPlayerWindow;
using Planet.View.GameMenu;
using Planet.View.GameModeView;
using Planet.View.MainMenu.MainMenuView;
using Planet.View.MainMenu.OnlineHelpView;
using Planet.View.Map;
using Planet.View.Particle;
using Planet.View.ProgressBar;
using Planet.View.RentChunkView;
using Planet.View.SFX;
using Planet.View.Shared.AdsTools;
using Planet.View.Shared.BlockingCollider;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Shared.Options;
using Planet.View.Shared.OnScreenMessage;
using Planet.View.Shared.Outline;
using Planet.View.Shared.PlayerIcon.SkinPlayerIcon;
using Planet.View.Shared.SpinnerView;
using Planet.View.Shared.ToolButton;
using Planet.View.Shared.Windows.ChatInputWindow;
using Planet.View.Shared.Windows.DialogCheckboxWindow;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Planet.View.Shared.Windows.ReportProblemView;
using Planet.View.Shared.Windows.ScreenshotWindow;
using Planet.View.Shared.Windows.SliderWindow;
using Planet.View.Shared.Windows.ThreeButtonDialogWindow;
using Planet.View.Store;
using Planet.View.Store.BuyStoreItemWindow;
using Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.View.Store.SkinList;
using Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem;
using Planet.View.Store.SkinList.SkinListItem;
using Planet.View.Store.StoreItem;
using Planet.View.UIRootInheritor;
using Ninject;
using Ninject.Modules;
using UnityEngine;
using Uniject.Impl;
using Planet.Controller.Network;
using Planet.Controller.Input;
using Planet.Service.Audio;
using Planet.Service.Map;


namespace Planet {
    /// <summary>
    /// Ninject calls Load once, when the module is loaded into a kernel. The bindings below then
    /// stay in force for that kernel's lifetime. Adding the module to a second kernel gives that
    /// kernel its own separate set of singletons.
    /// </summary>
    public class PlanetModule : NinjectModule {
        public override void Load() {
            // The parser is a singleton, so every network-facing consumer shares one parser and
            // any state it keeps.
            Bind<IProtoEventParser>().To<ProtoEventParser>().InSingletonScope();

            // Options is the single shared settings object. The IEditableOptions binding on the
            // next line depends on this being a singleton.
            Bind<IOptions>().To<Options>().InSingletonScope();
            // This is a transient ToMethod binding, but it returns the singleton IOptions, so
            // readers and editors of the options act on the same object. The cast throws
            // InvalidCastException at resolution time if the object bound to IOptions does not
            // implement IEditableOptions.
            Bind<IEditableOptions>().ToMethod(c => (IEditableOptions)c.Kernel.Get<IOptions>());

            // Block and item sets, atlas resources, protocol settings, the account, the local
            // player, the map and the chunk content provider are all singletons. There is one
            // world state per kernel, shared by every controller that injects them.
            Bind<IBlockSet>().To<BlockSet>().InSingletonScope();
            Bind<IItemSet>().To<ItemSet>().InSingletonScope();
            Bind<IAtlasResources>().To<AtlasResources>().InSingletonScope();
            Bind<ISetupProtocolSettings>().To<SetupProtocolSettings>().InSingletonScope();
            Bind<IAccount>().To<Account>().InSingletonScope();
            Bind<IPlayer>().To<Model.Entity.Player>().InSingletonScope();
            Bind<IMap>().To<Model.Map.Map>().InSingletonScope();
            Bind<IChunkContentProvider>().To<ChunkContentProvider>().InSingletonScope();
            // IChunkContent and IMeshData have no scope, so they are transient. Each request
            // builds a new instance, which lets every chunk hold its own content and mesh data
            // while the provider above stays shared.
            Bind<IChunkContent>().To<ChunkContent>();
            Bind<IMeshData>().To<MeshData>();
            Bind<IRender>().To<Render>().InSingletonScope();
            // Entities and enemies are transient, so each injection or factory call gets a new
            // object. Only the local player (IPlayer) is shared.
            Bind<IEntity>().To<Entity>();
            Bind<IEnemy>().To<Enemy>();

            // The two view stacks are singletons, so every controller that pushes or pops views
            // works on the same ordinary stack and the same modal stack.
            Bind<IViewStack>().To<ViewStack>().InSingletonScope();
            Bind<IModalViewStack>().To<ModalViewStack>().InSingletonScope();

            // The creative and survival inventories are separate singletons. Each mode keeps its
            // own contents, and both can exist in one kernel at the same time.
            Bind<IInventoryCreative>().To<InventoryCreative>().InSingletonScope();
            Bind<IInventorySurvival>().To<InventorySurvival>().InSingletonScope();

            Bind<IAudio>().To<Model.Audio.Audio>().InSingletonScope();
            // Each dropped item is a new transient instance, unlike the shared audio model on the
            // line above.
            Bind<IDroppableItem>().To<DroppableItem>();

            // The craft view models are transient, so two craft windows that request them do not
            // share a recipes list or button state.
            Bind<ICraftRecipesListViewModel>().To<CraftRecipesListViewModel>();
            Bind<ICraftButtonViewModel>().To<CraftButtonViewModel>();

            // The furnace, chest and workbench tile entities are singletons. Every request through
            // this kernel returns the same furnace, the same chest and the same workbench object.
            Bind<IFurnaceTileEntity>().To<FurnaceTileEntity>().InSingletonScope();
            Bind<IChestTileEntity>().To<ChestTileEntity>().InSingletonScope();
            Bind<IWorkbenchTileEntity>().To<WorkbenchTileEntity>().InSingletonScope();


            // The views from here on are mostly singletons: one spinner, one main menu, one HUD
            // piece of each kind. Showing or hiding a view affects every controller that holds it.
            Bind<ISpinnerView>().To<SpinnerView>().InSingletonScope();
            Bind<IBackgroundView>().To<BackgroundView>().InSingletonScope();
            Bind<IMainMenuView>().To<MainMenuView>().InSingletonScope();
            Bind<IAccountView>().To<AccountView>().InSingletonScope();
            Bind<IPlayerHandView>().To<PlayerHandView>().InSingletonScope();
            Bind<IOnlineHelpView>().To<OnlineHelpView>().InSingletonScope();
            Bind<IOptionsView>().To<OptionsView>().InSingletonScope();
            Bind<IGameModeView>().To<GameModeView>().InSingletonScope();
            // These three IControlsView bindings are conditional. The implementation is chosen by
            // the name of a binding higher up the resolution chain. A request whose chain has no
            // ancestor named "creative", "survival" or "tutorial" matches none of them.
            Bind<IControlsView>().To<CreativeControlsView>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IControlsView>().To<SurvivalControlsView>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            // Under a "tutorial" ancestor the survival controls view is used; there is no separate
            // tutorial controls class.
            Bind<IControlsView>().To<SurvivalControlsView>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<IJoystick>().To<Joystick>().InSingletonScope();
            Bind<IProgressBarView>().To<ProgressBarView>().InSingletonScope();
            // The game menu view has a dedicated class for each of the three mode names, unlike
            // the controls view above.
            Bind<IGameMenuView>().To<CreativeGameMenuView>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IGameMenuView>().To<SurvivalGameMenuView>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<IGameMenuView>().To<TutorialGameMenuView>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<IPositionInfoView>().To<PositionInfoView>().InSingletonScope();
            Bind<ITTLView>().To<TTLView>().InSingletonScope();
            // The top-button views are bound to three distinct interfaces rather than through
            // conditions. A consumer picks the mode by the interface it injects, and all three can
            // be resolved in any context.
            Bind<ICreativeTopButtonsView>().To<CreativeTopButtonsView>().InSingletonScope();
            Bind<ISurvivalTopButtonsView>().To<SurvivalTopButtonsView>().InSingletonScope();
            Bind<ITutorialTopButtonsView>().To<TutorialTopButtonsView>().InSingletonScope();
            Bind<IMapWindowView>().To<MapWindowView>().InSingletonScope();
            Bind<IPlayersListWindowView>().To<PlayersListWindowView>().InSingletonScope();
            Bind<ITeleportToPlayerWindowView>().To<TeleportToPlayerWindowView>().InSingletonScope();
            Bind<IChatMessagesWindowView>().To<ChatMessagesWindowView>().InSingletonScope();
            Bind<ISystemMessagesWindowView>().To<SystemMessagesWindowView>().InSingletonScope();
            Bind<IDebugPanelView>().To<DebugPanelView>().InSingletonScope();
            Bind<ILivesStatsView>().To<LivesStatsView>().InSingletonScope();
            Bind<IArmorStatsView>().To<ArmorStatsView>().InSingletonScope();
            Bind<IMediaShareView>().To<MediaShareView>().InSingletonScope();
            Bind<IDirectionArrowView>().To<DirectionArrowView>().InSingletonScope();
            Bind<ITutorialGoalView>().To<TutorialGoalView>().InSingletonScope();
            Bind<IRentedChunksListWindowView>().To<RentedChunksListWindowView>().InSingletonScope();
            Bind<INotificationsView>().To<NotificationsView>().InSingletonScope();
            // The torch, furnace and lava particles are transient, so each lit block or effect
            // gets its own particle object.
            Bind<ITorchParticle>().To<TorchParticle>();
            Bind<IFurnaceParticle>().To<FurnaceParticle>();
            Bind<ILavaParticle>().To<LavaParticle>();
            // The death window view is a singleton, so one window is reused for every death.
            Bind<IDieWindowView>().To<DieWindowView>().InSingletonScope();

            // The UI root comes from the static Tools.Tools.UIRoot instead of being constructed.
            // Because of the singleton scope, the delegate runs only on the first request, and
            // that first value is returned for the life of the kernel. If the property is read
            // before it is set, whatever it held at that moment is cached.
            Bind<IUIRootInheritor>().ToMethod(context => Tools.Tools.UIRoot).InSingletonScope();
            // List items, tool buttons, player icons and on-screen messages are transient. Each
            // row, button or message shown in a list or feed is a separate instance.
            Bind<IListItem>().To<ListItem>();
            Bind<IIconListItem>().To<IconListItem>();
            Bind<IChunkListItem>().To<ChunkListItem>();
            Bind<IToolButton>().To<ToolButton>();
            Bind<IIconToolButton>().To<IconToolButton>();
            Bind<ISkinPlayerIcon>().To<SkinPlayerIcon>();
            Bind<IOnScreenMessage>().To<OnScreenMessage>();
            // The message, dialog, input, slider and screenshot windows are singletons. Opening
            // one while it is already showing reuses the same view instead of stacking a second
            // copy.
            Bind<IMessageWindowView>().To<MessageWindowView>().InSingletonScope();
            Bind<IDialogWindowView>().To<DialogWindowView>().InSingletonScope();
            Bind<IThreeButtonsDialogWindowView>().To<ThreeButtonsDialogWindowView>().InSingletonScope();
            Bind<IDialogCheckboxWindowView>().To<DialogCheckboxWindowView>().InSingletonScope();
            Bind<IInputWindowView>().To<InputWindowView>().InSingletonScope();
            Bind<IChatInputWindowView>().To<ChatInputWindowView>().InSingletonScope();
            Bind<ISliderWindowView>().To<SliderWindowView>().InSingletonScope();
            Bind<IScreenshotWindowView>().To<ScreenshotWindowView>().InSingletonScope();
            Bind<IAdsToolsView>().To<AdsToolsView>().InSingletonScope();
            // The outline view and the drop-down items and buttons are transient, so every
            // drop-down and outlined element gets its own.
            Bind<IOutlineView>().To<OutlineView>();
            Bind<IStringDropDownItem>().To<StringDropDownItem>();
            Bind<IChatButtonTypeDropDownButton>().To<ChatButtonTypeDropDownButton>();
            Bind<IRentChunkButtonTypeDropDownButton>().To<RentChunkButtonTypeDropDownButton>();
            Bind<IBlockingCollider>().To<BlockingCollider>().InSingletonScope();
            // The hotbar, toolbox and toolbox windows are singletons. For example, the inventory
            // window view injected into a creative controller and into a survival controller is
            // the same object.
            Bind<IHotbarView>().To<HotbarView>().InSingletonScope();
            Bind<IToolboxView>().To<ToolboxView>().InSingletonScope();
            Bind<IInventoryWindowView>().To<InventoryWindowView>().InSingletonScope();
            Bind<ISurvivalInventoryWindowView>().To<SurvivalInventoryWindowView>().InSingletonScope();
            Bind<ICraftWindowView>().To<CraftWindowView>().InSingletonScope();
            Bind<ITutorialCraftWindowView>().To<TutorialCraftWindowView>().InSingletonScope();
            Bind<ICraftListItem>().To<CraftListItem>();
            Bind<IArmorWindowView>().To<ArmorWindowView>().InSingletonScope();
            Bind<IFurnaceWindowView>().To<FurnaceWindowView>().InSingletonScope();
            Bind<IChestWindowView>().To<ChestWindowView>().InSingletonScope();
            Bind<IStoreView>().To<StoreView>().InSingletonScope();
            Bind<ISkinListView>().To<SkinListView>().InSingletonScope();
            Bind<IBuyStoreItemWindowView>().To<BuyStoreItemWindowView>().InSingletonScope();
            Bind<IBuyQuantitativeStoreItemWindowView>().To<BuyQuantitativeStoreItemWindowView>().InSingletonScope();
            Bind<IBuySkinItemWindowView>().To<BuySkinItemWindowView>().InSingletonScope();
            // Store items, skin drop-down items and skin list items are transient, one per entry
            // in a list.
            Bind<IStoreItemView>().To<StoreItemView>();
            Bind<ISkinListDropDownItem>().To<SkinListDropDownItem>();
            // The generic drop-down button is bound separately for each closed type it is used
            // with. An IDropDownButton for any other type argument has no binding here.
            Bind<IDropDownButton<RentChunkButtonType>>().To<DropDownButton<RentChunkButtonType>>();
            Bind<IDropDownButton<ChatButtonType>>().To<DropDownButton<ChatButtonType>>();
            Bind<ISkinListItem>().To<SkinListItem>();

            // The player view and block interaction view are singletons and match the single
            // IPlayer model. Enemy views further down are transient and match the transient
            // IEnemy.
            Bind<IPlayerView>().To<PlayerView>().InSingletonScope();
            Bind<IBlockInteractionView>().To<BlockInteractionView>().InSingletonScope();
            Bind<IEnemyView>().To<EnemyView>();
            // Chunklet game objects, clouds and stars are transient, so many can exist at once.
            // The sun, glow and moon on the lines nearby are singletons: only one of each exists
            // per kernel.
            Bind<IChunkletGameObject>().To<ChunkletGameObject>();
            Bind<ICloudGameObject>().To<CloudGameObject>();
            Bind<ISunGameObject>().To<SunGameObject>().InSingletonScope();
            Bind<IGlowGameObject>().To<GlowGameObject>().InSingletonScope();
            Bind<IStarGameObject>().To<StarGameObject>();
            Bind<IMoonGameObject>().To<MoonGameObject>().InSingletonScope();
            Bind<ICubeCursor>().To<CubeCursor>().InSingletonScope();
            Bind<IBlockCrashSfxView>().To<BlockCrashSfxView>().InSingletonScope();
            Bind<IBlockHitSfxView>().To<BlockHitSfxView>().InSingletonScope();
            // Sound sources, droppable item views and soul effects are transient. Each playing
            // sound or dropped item needs its own view object.
            Bind<ISoundSourceView>().To<SoundSourceView>();
            Bind<IDroppableItemView>().To<DroppableItemView>();
            Bind<ISoulFxView>().To<SoulFxView>();
            // There is one rent-chunk view. The highlighter and the chunk buttons are transient,
            // so each highlighted chunk or button is its own object.
            Bind<IRentChunkView>().To<RentChunkView>().InSingletonScope();
            Bind<IRentChunkHighlighter>().To<RentChunkHighlighter>();
            Bind<IChunkButton>().To<ChunkButton>();
            Bind<IReportProblemView>().To<ReportProblemView>().InSingletonScope();
            Bind<IDamageSpriteView>().To<DamageSpriteView>().InSingletonScope();


            // The controllers from here on are mostly singletons. State such as an open window or
            // a selected item is shared by every caller of the same controller.
            Bind<IAccountController>().To<AccountController>().InSingletonScope();
            Bind<IMainMenuController>().To<MainMenuController>().InSingletonScope();
			Bind<IOnlineHelpController>().To<OnlineHelpController>().InSingletonScope();
            // IOptionsController has one unnamed binding and two named ones. The creative and
            // survival variants are reached only through a name constraint of "creative" or
            // "survival".
            Bind<IOptionsController>().To<OptionsController>().InSingletonScope();
            Bind<IOptionsController>().To<CreativeOptionsController>().InSingletonScope().Named("creative");
            Bind<IOptionsController>().To<SurvivalOptionsController>().InSingletonScope().Named("survival");
            Bind<IGameModeController>().To<GameModeController>().InSingletonScope();
            Bind<IProgressBarController>().To<ProgressBarController>().InSingletonScope();
            // The game menu controller follows the same ancestor-name scheme as its view.
            Bind<IGameMenuController>().To<CreativeGameMenuController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IGameMenuController>().To<SurvivalGameMenuController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            // Under a "tutorial" ancestor the survival game menu controller is used, while the
            // menu view above uses the tutorial class. The two are paired only through the
            // interfaces they share.
            Bind<IGameMenuController>().To<SurvivalGameMenuController>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<IMapWindowController>().To<MapWindowController>().InSingletonScope();
            // IHUDController has variants for "creative" and "survival" only. Under a "tutorial"
            // ancestor it matches no binding, and the tutorial HUD is reached instead through its
            // own interface, ITutorialHUDController.
            Bind<IHUDController>().To<CreativeHUDController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IHUDController>().To<SurvivalHUDController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<ITutorialHUDController>().To<TutorialHUDController>().InSingletonScope();
            Bind<IPositionInfoController>().To<PositionInfoController>().InSingletonScope();
            Bind<ITTLController>().To<TTLController>().InSingletonScope();
            Bind<ISurvivalTopButtonsController>().To<SurvivalTopButtonsController>().InSingletonScope();
            Bind<ICreativeTopButtonsController>().To<CreativeTopButtonsController>().InSingletonScope();
            Bind<ITutorialTopButtonsController>().To<TutorialTopButtonsController>().InSingletonScope();
            Bind<ITeleportToPlayerWindowController>().To<TeleportToPlayerWindowController>().InSingletonScope();
            Bind<IChatMessagesWindowController>().To<ChatMessagesWindowController>().InSingletonScope();
            Bind<ISystemMessagesWindowController>().To<SystemMessagesWindowController>().InSingletonScope();
            Bind<IDebugPanelController>().To<DebugPanelController>().InSingletonScope();
            Bind<ILivesStatsController>().To<LivesStatsController>().InSingletonScope();
            Bind<IArmorStatsController>().To<ArmorStatsController>().InSingletonScope();
            Bind<IMediaShareController>().To<MediaShareController>().InSingletonScope();
            Bind<INotificationsController>().To<NotificationsController>().InSingletonScope();
            Bind<IDirectionArrowController>().To<DirectionArrowController>().InSingletonScope();
            Bind<IRentedChunksListWindowController>().To<RentedChunksListWindowController>().InSingletonScope();
            Bind<IDieWindowController>().To<DieWindowController>().InSingletonScope();
            // Toolbox and inventory window controllers each have a class per mode name, all
            // selected by the nearest named ancestor binding in the resolution chain.
            Bind<IToolboxController>().To<CreativeToolboxController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IToolboxController>().To<SurvivalToolboxController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<IToolboxController>().To<TutorialToolboxController>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<IHotbarController>().To<HotbarController>().InSingletonScope();
            Bind<IInventoryWindowController>().To<CreativeInventoryWindowController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IInventoryWindowController>().To<SurvivalInventoryWindowController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<IInventoryWindowController>().To<TutorialInventoryWindowController>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            // The craft window controller and the tutorial craft window controller are separate
            // singletons behind separate interfaces. Each one pairs with its own view bound
            // earlier.
            Bind<ICraftWindowController>().To<CraftWindowController>().InSingletonScope();
            Bind<ITutorialCraftWindowController>().To<TutorialCraftWindowController>().InSingletonScope();
            Bind<IArmorWindowController>().To<ArmorWindowController>().InSingletonScope();
            Bind<IFurnaceWindowController>().To<FurnaceWindowController>().InSingletonScope();
            Bind<IChestWindowController>().To<ChestWindowController>().InSingletonScope();
            Bind<ISpinnerController>().To<SpinnerController>().InSingletonScope();
            Bind<IMessageWindowController>().To<MessageWindowController>().InSingletonScope();
            Bind<IDialogWindowController>().To<DialogWindowController>().InSingletonScope();
            Bind<IThreeButtonsDialogWindowController>().To<ThreeButtonsDialogWindowController>().InSingletonScope();
            Bind<IDialogCheckboxWindowController>().To<DialogCheckboxWindowController>().InSingletonScope();
            Bind<IInputWindowController>().To<InputWindowController>().InSingletonScope();
            Bind<IChatInputWindowController>().To<ChatInputWindowController>().InSingletonScope();
            Bind<ISliderWindowController>().To<SliderWindowController>().InSingletonScope();
            Bind<IAdsToolsController>().To<AdsToolsController>().InSingletonScope();
            // The store controller follows the options controller pattern: an unnamed binding plus
            // "creative" and "survival" variants. There is no tutorial store binding.
            Bind<IStoreController>().To<StoreController>().InSingletonScope();
            Bind<IStoreController>().To<CreativeStoreController>().InSingletonScope().Named("creative");
            Bind<IStoreController>().To<SurvivalStoreController>().InSingletonScope().Named("survival");
            Bind<IBuyStoreItemWindowController>().To<BuyStoreItemWindowController>().InSingletonScope();
            Bind<IBuyQuantitativeStoreItemWindowController>().To<BuyQuantitativeStoreItemWindowController>().InSingletonScope();
            Bind<ISkinListController>().To<SkinListController>().InSingletonScope();
            Bind<IBuySkinItemWindowController>().To<BuySkinItemWindowController>().InSingletonScope();
			// Options service, thread controller, ping controller and connection service are
			// singletons, so one connection and one ping loop exist per kernel.
			Bind<IOptionsService>().To<OptionsService>().InSingletonScope();
            Bind<IThreadController>().To<ThreadController>().InSingletonScope();
            Bind<IPingController>().To<PingController>().InSingletonScope();
            Bind<IConnectionService>().To<ConnectionService>().InSingletonScope();
            Bind<IMapController>().To<MapController>().InSingletonScope();
            // The rent checker is served by the singleton map controller instead of a class of its
            // own, so rent checks and map control share one object. The lambda compiles only
            // because IMapController converts to IRentableChecker.
            Bind<IRentableChecker>().ToMethod(c => c.Kernel.Get<IMapController>());
            Bind<ITimeController>().To<TimeController>().InSingletonScope();
            Bind<IChunkletsController>().To<ChunkletsController>().InSingletonScope();
            Bind<ICloudsController>().To<CloudsController>().InSingletonScope();
            // The environment controller has a creative variant, and the survival variant serves
            // both "survival" and "tutorial" ancestors.
            Bind<IEnvironmentController>().To<CreativeEnvironmentController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IEnvironmentController>().To<SurvivalEnvironmentController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<IEnvironmentController>().To<SurvivalEnvironmentController>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<ISunController>().To<SunController>().InSingletonScope();
            Bind<IStarsController>().To<StarsController>().InSingletonScope();
            Bind<IMoonController>().To<MoonController>().InSingletonScope();
            Bind<ISkyCameraController>().To<SkyCameraController>().InSingletonScope();
            // These named bindings are the roots the WhenAnyAnchestorNamed conditions look for.
            // Resolving the game process controller named "creative" makes its dependencies, and
            // their dependencies, match the "creative" conditional bindings above and below.
            Bind<IGameProcessController>().To<CreativeGameProcessController>().InSingletonScope().Named("creative");
            Bind<IGameProcessController>().To<SurvivalGameProcessController>().InSingletonScope().Named("survival");
            Bind<IGameProcessController>().To<TutorialGameProcessController>().InSingletonScope().Named("tutorial");
            Bind<IPlayerController>().To<PlayerController>().InSingletonScope();
            Bind<IBlockInteractionController>().To<BlockInteractionController>().InSingletonScope();
            // The players-list window controller has only "creative" and "survival" names. Nothing
            // here is named "tutorial" for this interface.
            Bind<IPlayersListWindowController>().To<CreativePlayersListWindowController>().InSingletonScope().Named("creative");
            Bind<IPlayersListWindowController>().To<SurvivalPlayersListWindowController>().InSingletonScope().Named("survival");
            // The inventory controllers are named roots for all three modes, so each also sets the
            // mode for anything resolved beneath it.
            Bind<IPlayerInventoryController>().To<CreativeInventoryController>().InSingletonScope().Named("creative");
            Bind<IPlayerInventoryController>().To<SurvivalInventoryController>().InSingletonScope().Named("survival");
            Bind<IPlayerInventoryController>().To<TutorialInventoryController>().InSingletonScope().Named("tutorial");
            Bind<IBlockSfxController>().To<BlockSfxController>().InSingletonScope();
            Bind<IAudioController>().To<AudioController>().InSingletonScope();
            Bind<IDamageSpriteController>().To<DamageSpriteController>().InSingletonScope();
            Bind<IScreenshotWindowController>().To<ScreenshotWindowController>().InSingletonScope();
            Bind<IReportProblemWindowController>().To<ReportProblemWindowController>().InSingletonScope();
            Bind<IRentChunkController>().To<RentChunkController>().InSingletonScope();

            // Sunlight, flowing, block processing and light calculation services are singletons
            // shared by every chunk and controller.
            Bind<ISunLightService>().To<SunLightService>().InSingletonScope();
            Bind<IFlowingService>().To<FlowingService>().InSingletonScope();
            Bind<IBlocksProcessService>().To<BlocksProcessService>().InSingletonScope();
            Bind<ILightCalculationService>().To<LightCalculationService>().InSingletonScope();
            // The action-processing service has a tutorial conditional binding and an
            // unconditional one. Ninject prefers a matching conditional binding, so the tutorial
            // class is used beneath a "tutorial" ancestor and ProcessActionService everywhere
            // else.
            Bind<IProcessActionService>().To<TutorialProcessActionService>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<IProcessActionService>().To<ProcessActionService>().InSingletonScope();
            Bind<IProcessEventService>().To<ProcessEventService>().InSingletonScope();
            // Only a "creative" ancestor gets the creative entity pool. Survival, tutorial and
            // requests with no named ancestor fall through to the unconditional survival pool on
            // the next line.
            Bind<IEntityPoolService>().To<CreativeEntityPoolService>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IEntityPoolService>().To<SurvivalEntityPoolService>().InSingletonScope();
            // The two transport services are named after the ConnectionType member names, so a
            // lookup must pass the same ToString text. The constructor arguments are matched by
            // parameter name. Renaming a constructor parameter would leave that argument unmatched
            // and Ninject would try to inject it, failing at resolution time.
            Bind<INetworkService>().To<UDTNetworkService>().InSingletonScope().Named(ConnectionType.Udt.ToString())
				.WithConstructorArgument("connectTimeout", 10000)
				.WithConstructorArgument("recvTimeout", 0)
				.WithConstructorArgument("sendTimeout", 5000);
            // The TCP service gets the same three timeout values as UDT, so switching transport
            // does not change timing.
            Bind<INetworkService>().To<TCPNetworkService>().InSingletonScope().Named(ConnectionType.Tcp.ToString())
				.WithConstructorArgument("connectTimeout", 10000)
				.WithConstructorArgument("recvTimeout", 0)
				.WithConstructorArgument("sendTimeout", 5000);
            // The reader and writer are singletons, one of each per kernel, shared by every
            // consumer.
            Bind<INetworkReader>().To<NetworkReader>().InSingletonScope();
            Bind<INetworkWriter>().To<NetworkWriter>().InSingletonScope();
            Bind<IRayBoxCollisionService>().To<RayBoxCollisionService>().InSingletonScope();
            // The delayed start launcher is transient, so each caller gets its own launcher.
            Bind<IDelayedStartLauncher>().To<DelayedStartLauncher>();
            // The hand, block and shape builders are singletons, so any state a builder keeps
            // between calls is shared by every chunk it builds.
            Bind<IHandBuilder>().To<HandBuilder>().InSingletonScope();
            Bind<IBlockBuilder>().To<BlockBuilder>().InSingletonScope();
            Bind<IDoorBuilder>().To<DoorBuilder>().InSingletonScope();
            Bind<ILogBuilder>().To<LogBuilder>().InSingletonScope();
            Bind<ITrapDoorBuilder>().To<TrapDoorBuilder>().InSingletonScope();
            Bind<IStairsBuilder>().To<StairsBuilder>().InSingletonScope();
            Bind<IFlowingBuilder>().To<FlowingBuilder>().InSingletonScope();
            Bind<IChunkletBuilder>().To<ChunkletBuilder>().InSingletonScope();
            Bind<ICrossBuilder>().To<CrossBuilder>().InSingletonScope();
            Bind<ITorchBuilder>().To<TorchBuilder>().InSingletonScope();
            Bind<IFenceBuilder>().To<FenceBuilder>().InSingletonScope();
            Bind<ICrossPaneBuilder>().To<CrossPaneBuilder>().InSingletonScope();
            Bind<IFenceGateBuilder>().To<FenceGateBuilder>().InSingletonScope();
            Bind<IAsymmetricBlockBuilder>().To<AsymmetricBlockBuilder>().InSingletonScope();
            Bind<IGridBuilder>().To<GridBuilder>().InSingletonScope();
            Bind<IDirectionalBlockBuilder>().To<DirectionalBlockBuilder>().InSingletonScope();
            Bind<IItemBuilder>().To<ItemBuilder>().InSingletonScope();
            // The texture generator and teleport service are single shared instances.
            Bind<ITextureGenerator>().To<TextureGenerator>().InSingletonScope();
            Bind<ITeleportService>().To<TeleportService>().InSingletonScope();
            // User-input services and touch-input controllers have one class per mode name. A
            // request without a named ancestor matches none of these bindings.
            Bind<IUserInputService>().To<CreativeUserInputService>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<IUserInputService>().To<SurvivalUserInputService>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<IUserInputService>().To<TutorialUserInputService>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            Bind<ITouchInputController>().To<CreativeTouchInputController>().WhenAnyAnchestorNamed("creative").InSingletonScope();
            Bind<ITouchInputController>().To<SurvivalTouchInputController>().WhenAnyAnchestorNamed("survival").InSingletonScope();
            Bind<ITouchInputController>().To<TutorialTouchInputController>().WhenAnyAnchestorNamed("tutorial").InSingletonScope();
            // Keyboard input has a single binding that is the same in all modes, unlike the touch
            // controllers above.
            Bind<IKeyboardInputService>().To<KeyboardInputService>().InSingletonScope();
            Bind<IAudioService>().To<AudioService>().InSingletonScope();
            Bind<IAudioListenerService>().To<AudioListenerService>().InSingletonScope();
            // The windows, crash watcher, localization, sharing, store, skin, recipe, portal,
            // application event and tutorial services are all singletons for the whole kernel.
            Bind<IWindowsService>().To<WindowsService>().InSingletonScope();
            Bind<ICrashWatcherService>().To<CrashWatcherService>().InSingletonScope();
            Bind<ILocalizationService>().To<LocalizationService>().InSingletonScope();
            Bind<IFacebookService>().To<FacebookService>().InSingletonScope();
            Bind<IMediaShareService>().To<MediaShareService>().InSingletonScope();
            Bind<IScreenshotMakerService>().To<ScreenshotMakerService>().InSingletonScope();
            Bind<IParticleGeneratorService>().To<ParticleGeneratorService>().InSingletonScope();
            Bind<IStoreService>().To<StoreService>().InSingletonScope();
            Bind<ISkinService>().To<SkinService>().InSingletonScope();
            Bind<ICraftRecipesService>().To<CraftRecipesService>().InSingletonScope();
            Bind<IFurnaceRecipesService>().To<FurnaceRecipesService>().InSingletonScope();
            Bind<IEntityInteractionService>().To<EntityInteractionService>().InSingletonScope();
            Bind<IPortalActivationService>().To<PortalActivationService>().InSingletonScope();
            Bind<IApplicationEventsService>().To<ApplicationEventsService>().InSingletonScope();
            Bind<ITutorialService>().To<TutorialService>().InSingletonScope();

            // Mesh is bound to itself as a transient, so each injection constructs a new empty
            // UnityEngine Mesh through its parameterless constructor.
            Bind<Mesh>().ToSelf();


            // The factories are singletons, so each factory object is shared. The objects they
            // produce take the scope of their own bindings above.
            Bind<IEntityFactory>().To<EntityFactory>().InSingletonScope();
            Bind<IViewFactory>().To<ViewFactory>().InSingletonScope();
            Bind<IViewControllerFactory>().To<ViewControllerFactory>().InSingletonScope();
            Bind<IChunkletFactory>().To<ChunkletFactory>().InSingletonScope();
            Bind<IChunkletGameObjectFactory>().To<ChunkletGameObjectFactory>().InSingletonScope();
            Bind<IBlockBuilderFactory>().To<BlockBuilderFactory>().InSingletonScope();
            Bind<IChunkContentFactory>().To<ChunkContentFactory>().InSingletonScope();
            Bind<IMeshDataFactory>().To<MeshDataFactory>().InSingletonScope();
            Bind<IBlockDataFactory>().To<BlockDataFactory>().InSingletonScope();
            Bind<IItemFactory>().To<ItemFactory>().InSingletonScope();
            Bind<IBlockFactory>().To<BlockFactory>().InSingletonScope();
            Bind<IActionFactory>().To<ActionFactory>().InSingletonScope();
            Bind<IItemStackFactory>().To<ItemStackFactory>().InSingletonScope();
            Bind<IEnvironmentGameObjectFactory>().To<EnvironmentGameObjectFactory>().InSingletonScope();
            Bind<IEnvironmentControllersFactory>().To<EnvironmentControllersFactory>().InSingletonScope();
            Bind<IViewModelFactory>().To<ViewModelFactory>().InSingletonScope();
            Bind<IInputServiceFactory>().To<InputServiceFactory>().InSingletonScope();
            Bind<IWeaponModelFactory>().To<WeaponModelFactory>().InSingletonScope();
            // This open generic binding maps every closed IPoolableFactory<T> to
            // PoolableFactory<T> with the same T. It has no scope, so each request gets a new
            // factory.
            Bind(typeof(IPoolableFactory<>)).To(typeof(PoolableFactory<>));
            Bind<IPlayerIconFactory>().To<PlayerIconFactory>().InSingletonScope();
            Bind<IGameObjectPoolFactory>().To<GameObjectPoolFactory>().InSingletonScope();
            Bind<IAtlasFactory>().To<AtlasFactory>().InSingletonScope();
            // The network service factory sits beside the two named transport bindings, each of
            // which is reached by its ConnectionType name.
            Bind<INetworkServiceFactory>().To<NetworkServiceFactory>().InSingletonScope();
            Bind<IRecipeFactory>().To<RecipeFactory>().InSingletonScope();
            Bind<IParticleFactory>().To<ParticleFactory>().InSingletonScope();
            Bind<IToolButtonFactory>().To<ToolButtonFactory>().InSingletonScope();
            Bind<IListItemFactory>().To<ListItemFactory>().InSingletonScope();
            Bind<IIconListItemFactory>().To<IconListItemFactory>().InSingletonScope();
            Bind<ICraftListItemFactory>().To<CraftListItemFactory>().InSingletonScope();
            Bind<IChunkListItemFactory>().To<ChunkListItemFactory>().InSingletonScope();
            // The tile entity factory is a singleton, while the furnace, chest and workbench tile
            // entities bound earlier are singletons themselves.
            Bind<ITileEntityFactory>().To<TileEntityFactory>().InSingletonScope();

            // The local server is a singleton, one per kernel.
            Bind<ILocalServer>().To<LocalServer>().InSingletonScope();
            // Uniject-related
            Bind<UIFont>().ToProvider<ResourceProvider<UIFont>>().WhenTargetHas<Resource>();
        }
    }
}

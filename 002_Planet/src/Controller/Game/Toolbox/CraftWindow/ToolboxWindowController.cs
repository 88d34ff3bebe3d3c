using Uniject.Interface;
using Planet.Ads;
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.Controller.Game.Toolbox.CraftWindow;

namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    /// <summary>
    /// Parent class with general logic for Windows (Craft, Armor, etc.), logic is shared, but not partial
    /// (i.e. it's impossible to override logic from subclass because they have different base classes)
    /// </summary>
    public class ToolboxWindowController : OffsettableViewController, IToolboxWindowController
    {
        private readonly IInteractableView _view;

        protected ToolboxWindowController(IOffsettableView view, IViewStack viewStack, IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
            _view = view;
        }

        protected bool Initialized { get; set; }

        public virtual void Initialize()
        {
            Initialized = true;
        }

        public override IView View
        {
            get { return _view; }
        }

        protected override bool ShowAds
        {
            get { return AdsManager.BannerConfiguration != null && base.ShowAds; }
        }
    }
}

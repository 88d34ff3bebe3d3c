/*
 * Presents the text-input window as a chat prompt that also carries a message colour. The colour
 * is read from the options string "r;g;b" at construction. Each ShowChatInput passes that colour
 * and a character limit to the view. When the view closes, the colour it reports replaces the
 * stored one, and it is written back to options only when the view is destroyed. Adding a handler
 * to Closed replaces any earlier one, so only one listener receives the button, text and colour.
 */
using UnityEngine;

namespace Planet.Controller.Shared.Windows.ChatInputWindow
{
   using System;
   using Planet.Controller.Shared.AdsTools;
   using Planet.Controller.Shared.Windows.InputWindow;
   using Planet.Enums.View;
   using Planet.Model.Options;
   using Planet.Service.Options;
   using Planet.View;
   using Planet.View.Shared.Windows.ChatInputWindow;

   internal sealed class ChatInputWindowController : InputWindowController, IChatInputWindowController
   {
      public const int SymbolsToCodeMessageColor = 8;

      private readonly int _maxChars;
      private readonly IOptionsService _optionsService;

      /// <summary>
      /// Holds at most one handler, because the event's add accessor clears it before adding.
      /// </summary>
      private Action<WindowButtonType, string, Color> _closed;
      private Color _lastColor = Color.white;

      public ChatInputWindowController(IViewStack viewStack, IChatInputWindowView view, IOptionsService optionsService, ISetupProtocolSettings setupProtocolSettings, 
         IAccount account, IModalViewStack modalViewStack, IAdsToolsController adsToolsController)
         : base(viewStack, view, modalViewStack, adsToolsController)
      {
         _optionsService = optionsService;

         ((IChatInputWindowView)View).Closed += ViewOnClosed;
         View.Destroyed += ViewOnDestroyed;

         var split = optionsService.Options.ChatMessageColor.Split(';');
         // Any string that does not split into exactly three parts leaves the colour white. A part
         // that fails to parse sets its channel to 0, because TryParse writes 0 on failure.
         if (split.Length == 3)
         {
            float.TryParse(split[0], out _lastColor.r);
            float.TryParse(split[1], out _lastColor.g);
            float.TryParse(split[2], out _lastColor.b);
         }

         // The limit reserves room for the larger of the player name plus two characters and the
         // colour code. For example, a maximum of 100 with the name "Bob" gives max(5, 8) = 8, so
         // the limit is 92. A 10-character name gives max(12, 8) = 12, so the limit is 88.
         _maxChars = setupProtocolSettings.ChatMessageMaxLength - Mathf.Max(account.PlayerName.Length + 2, SymbolsToCodeMessageColor);
      }

      /// <summary>
      /// Hides the base two-argument Closed event. Adding a handler drops the previous one, so
      /// there is a single subscriber.
      /// </summary>
      public new event Action<WindowButtonType, string, Color> Closed
      {
         add
         {
            _closed = null;
            _closed += value;
         }

         remove
         {
            _closed -= value;
         }
      }

      protected override bool ShowAds
      {
         get
         {
            return false;
         }
      }

      private void OnClosed(WindowButtonType buttonType, string message, Color color)
      {
         Ads.AdsManager.ShowBannerAd(string.Empty);
         var handle = _closed;

         if (handle != null)
         {
            handle(buttonType, message, color);
         }
      }

      public void ShowChatInput()
      {
         ((IChatInputWindowView)View).SetParameters(_lastColor, _maxChars);
         ShowView(true);
      }

      /// <summary>
      /// Stores the colour the view returns before notifying, so the next ShowChatInput and the
      /// save on destroy both use it.
      /// </summary>
      private void ViewOnClosed(WindowButtonType buttonType, string message, Color color)
      {
         _lastColor = color;
         OnClosed(buttonType, message, color);
      }

      private void ViewOnDestroyed()
      {
         // Writes the colour in the same "r;g;b" form that the constructor parses.
         _optionsService.SetChatMessageColor(string.Format("{0};{1};{2}", _lastColor.r, _lastColor.g, _lastColor.b));
      }
   }
}

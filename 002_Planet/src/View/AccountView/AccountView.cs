/*
 * Drives the account-choice menu: the constructor subscribes to the guest and Facebook buttons and
 * hides the server address input, and each click reaches ButtonClicked as an AccountButtonType.
 * UpdateLocalization fills the button texts and the left and right bonus labels.
 * SetBonusCoinsAmount writes the coin figure into the middle label between them.
 */
using System;
using UnityEngine;
using Planet.Tools.NGUIExtensions;
using Planet.View;
using static Planet.Enums.LangResources;
using Planet.Enums.View;
using Uniject;
using Uniject.Impl;

namespace Planet.View.AccountView
{
	public class AccountView : InteractableView, ITestableComponent, IAccountView
	{
	    [Specify("FacebookButton")]
	    private UIButtonAdv _facebookButton;
	    [Specify("GuestButton")]
	    private UIButtonAdv _guestButton;

	    [Specify("FacebookButton/VipFeatures/Left")]
	    private UILabel _left;
		
		[Specify("FacebookButton/VipFeatures/Right")]
	    private UILabel _right;
	    
	    [Specify("FacebookButton/VipFeatures/Middle")]
	    private UILabel _middle;
	    
		public event Action<AccountButtonType> ButtonClicked;

	    [Specify("ServerAddressInput")]
	    private UIInput _serverAddressInput;

	    public AccountView([Resource("Prefabs/View/MainMenu/Account", ScenePath= "UI Root/MainMenu")] TestableGameObject obj) : base(obj)
	    {
			_guestButton.Clicked += () => OnButtonClicked(AccountButtonType.Guest);
			_facebookButton.Clicked += () => OnButtonClicked(AccountButtonType.Facebook);
	    	
	    	// The server address field starts hidden whenever the view is built.
	    	_serverAddressInput.gameObject.SetActive (false);
	    }

	    public void SetBonusCoinsAmount(long amount)
	    {
	    	// Zero is shown as 100: SetBonusCoinsAmount(0) displays "100". Negative amounts are
	    	// not replaced and are shown as they are.
	    	if (amount==0)
	    	{
	    		amount = 100;	
	    	}
	    	_middle.text = amount.ToString();
	    }
	    public override void Show()
		{
			base.Show();
		}

		protected override void UpdateLocalization()
		{
			_guestButton.Text = Messages.PlayAsGuest;
			_facebookButton.Text = Messages.LoginAsFacebook;
			_left.text = Messages.AndGet;
			_right.text = Messages.Coins;
		}

		private void OnButtonClicked(AccountButtonType buttonType)
		{
			// Raises nothing when there are no subscribers, which avoids a NullReferenceException.
			if (ButtonClicked != null)
				ButtonClicked(buttonType);
		}
	}
}

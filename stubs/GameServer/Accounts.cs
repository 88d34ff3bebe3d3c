// Stand-in for the game's server: Facebook registration and login, the Facebook registration bonus and the regular bonus.
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;

namespace GameServer
{
    public partial class Connection
    {
        public const long FacebookRegistrationBonus = 100; // also sent as connect_to_facebook_bonus
        public const long RegularBonus = 20;

        // Seconds between regular bonuses; GAME_SERVER_BONUS_INTERVAL may shorten the day.
        private static readonly TimeSpan RegularBonusInterval = TimeSpan.FromSeconds(
            long.TryParse(Environment.GetEnvironmentVariable("GAME_SERVER_BONUS_INTERVAL"), out var seconds) && seconds > 0 ? seconds : 24 * 60 * 60);

        // Facebook accounts registered but not yet logged in: their first login grants the registration bonus.
        private static readonly HashSet<long> NewFacebookAccounts = new HashSet<long>();

        /// <summary>
        /// Facebook registration: the first register of a Facebook id makes an account named after the
        /// Facebook name (made unique); a later one answers the same account's credentials. The stand-in
        /// can't ask Facebook about the token, so any non-empty one is taken.
        /// </summary>
        private static pMessage FacebookRegister(pFacebookRegisterCredentials facebook)
        {
            if (string.IsNullOrEmpty(facebook?.facebook_id) || string.IsNullOrEmpty(facebook.access_token))
                return new pMessage { type = pMessage.Type.REGISTER_FAILED_EVENT, register_failed_event = new pRegisterFailedEvent { error_code = ActionError.BAD_CREDENTIALS } };

            var account = Program.Accounts.Values.FirstOrDefault(a => a.FacebookId == facebook.facebook_id);
            if (account == null)
            {
                var name = facebook.nickname?.Trim() ?? string.Empty;
                if (name.Length == 0)
                    name = "Facebook" + Program.NextUserId;
                name = name.Substring(0, Math.Min(name.Length, 16));
                var nickname = name;
                for (var i = 2; Taken(nickname); i++)
                    nickname = name.Substring(0, Math.Min(name.Length, 16 - i.ToString().Length)) + i;
                account = new Account { Id = Program.NextUserId++, AuthKey = Guid.NewGuid().ToString("N"), Nickname = nickname, Coins = 100, FacebookId = facebook.facebook_id };
                Program.Accounts[account.Id] = account;
                NewFacebookAccounts.Add(account.Id);
                Console.WriteLine($"Facebook account {account.Id} ({account.Nickname}) for Facebook id {account.FacebookId}");
            }
            var credentials = new pFacebookLoginCredentials { id = account.Id, auth_key = account.AuthKey, device_id = facebook.device_id, facebook_id = account.FacebookId };
            return new pMessage { type = pMessage.Type.REGISTER_SUCCEEDED_EVENT, register_succeeded_event = new pRegisterSucceededEvent { type = pCredentialsType.FACEBOOK, facebook_login_credentials = credentials } };
        }

        /// <summary>Facebook credentials must name the account's Facebook id; guest ones a guest account.</summary>
        private static bool CredentialsFit(pLoginAction login, Account account)
        {
            return login.facebook_login_credentials != null ? account.FacebookId != null && account.FacebookId == login.facebook_login_credentials.facebook_id : account.FacebookId == null;
        }

        /// <summary>
        /// At login: the registration bonus of a new Facebook account, and the regular bonus once its
        /// time has run out (the first login starts its clock). The coins are added at once, so the
        /// login's account info carries them; the events go after the login.
        /// </summary>
        private List<pMessage> GrantBonuses()
        {
            var granted = new List<pMessage>();
            var now = DateTime.UtcNow;
            if (NewFacebookAccounts.Remove(_account.Id))
                granted.Add(Grant(pBonusType.FACEBOOK_REGISTRATION, FacebookRegistrationBonus));
            if (_account.NextRegularBonus != default && _account.NextRegularBonus <= now)
                granted.Add(Grant(pBonusType.REGULAR, RegularBonus));
            if (_account.NextRegularBonus == default || _account.NextRegularBonus <= now)
                _account.NextRegularBonus = now + RegularBonusInterval;
            return granted;
        }

        private pMessage Grant(pBonusType type, long amount)
        {
            _account.Coins += amount;
            Console.WriteLine($"bonus {type} of {amount} to {_account.Id}, coins now {_account.Coins}");
            return new pMessage { type = pMessage.Type.BONUS_GRANTED_EVENT, bonus_granted_event = new pBonusGrantedEvent { type = type, amount = amount } };
        }

        /// <summary>
        /// Milliseconds until the next regular bonus, as the protocol's other times left are: the client
        /// hands it to the same notification call as the rent times (AccountController.cs:334, 964).
        /// </summary>
        private long RegularBonusTimeLeft()
        {
            return Math.Max(0, (long)(_account.NextRegularBonus - DateTime.UtcNow).TotalMilliseconds);
        }
    }
}

/*
 * Snapshot of the signed-in user built from a server MsgAccountInfo. It holds the user id, the
 * login providers and linked social accounts flattened into string maps, and the agreement flags.
 * Net builds a fresh AccountInfo after each call that returns account info, so instances are
 * replaced whole rather than updated in place.
 */
namespace QUARIZA
{
    using System.Collections.Generic;
    using System.Security.Cryptography;

    using LitJson;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using UnityEngine.Events;

    using QUARIZA.API;

    public class AccountInfo
    {
        private string _userID;
        private Dictionary<string, string> _accounts;
        private Dictionary<string, string> _socials;

        /// <summary>
        /// Each provider or social entry becomes one key, so if two entries share a type, the later
        /// one overwrites the earlier.
        /// </summary>
        public AccountInfo(MsgAccountInfo accountInfo)
        {
            this._accounts = new Dictionary<string, string>();
            this._socials = new Dictionary<string, string>();

            this._userID = accountInfo.User_id;

            MsgAccount account;
            foreach (var data in accountInfo.Accounts)
            {
                account = data as MsgAccount;

                this._accounts[account.Type_provider] = account.Provider_user_id;
            }

            MsgSocial social;
            foreach (var data in accountInfo.Socials)
            {
                social = data as MsgSocial;

                this._socials[social.Type_sns] = social.Sns_user_id;
            }

            this.TermsAgree = accountInfo.Terms_agree;
            this.AdAgree = accountInfo.Ad_agree;
        }

        public string UserID
        {
            get
            {
                return this._userID;
            }
        }

        public Dictionary<string, string> Accounts
        {
            get
            {
                return this._accounts;
            }
        }
        public Dictionary<string, string> Socials
        {
            get
            {
                return this._socials;
            }
        }

        /// <summary>
        /// True when any account entry was stored under this provider type, whatever its user id.
        /// </summary>
        public bool IsLinked(string providerType)
        {
            return this._accounts.ContainsKey(providerType);
        }

        /// <summary>
        /// Copied from the server message at construction; only a fresh AccountInfo changes them.
        /// </summary>
        public bool TermsAgree { get; private set; }
        public bool AdAgree { get; private set; }

        public bool NightAdAgree
        {
            get;
            private set;
        }
    }
}

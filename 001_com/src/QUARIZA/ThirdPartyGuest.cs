/*
 * Acts as a local login with no account: Initialize and Login only set per-instance flags and
 * report success at once, Logout clears the login flag, and token and user ID stay empty.
 */
using UnityEngine;

namespace QUARIZA {
    internal class ThirdPartyGuest : ThirdParty {

        private bool isInitialized = false;
        private bool isLoggedIn = false;

        public override string AccessToken {
            get { return string.Empty; }
        }

        public override bool IsInitialized {
            get { return isInitialized; }
        }

        public override bool IsLoggedIn {
            get { return isLoggedIn; }
        }

        public override string UserID {
            get { return string.Empty; }
        }

        /// <summary>
        /// Unlike the base class, Initialize and Login require a non-null callback.
        /// </summary>
        public override void Initialize(Callback onComplete) {
            isInitialized = true;
            onComplete.Invoke(new Result());
        }

        public override void Login(Callback onComplete) {
            isLoggedIn = true;
            onComplete.Invoke(new Result());
        }

        public override void Logout() {
            isLoggedIn = false;
        }
    }
}

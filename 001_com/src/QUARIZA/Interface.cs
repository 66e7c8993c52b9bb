/*
 * Value types handed back through callbacks. Result carries a status, a message and raw JSON data,
 * while Friend, FriendsPage and ChatRoom hold social listing data.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;


namespace QUARIZA
{
    public struct Result
    {
        public Status status;
        public string message;
		public string data;

        /// <summary>
        /// A null or empty message or json becomes string.Empty, so readers never see null.
        /// Example: new Result(Status.Failed, "x") gives message "x" and data "".
        /// </summary>
        public Result(Status status=Status.OK, string message=null, string json=null)
        {
            this.status = status;
			this.message = string.Empty;
			this.data = string.Empty;

            if (!string.IsNullOrEmpty(message))
                this.message = message;
            
            if(!string.IsNullOrEmpty(json))
				this.data = json;

        }

		/// <summary>
		/// data is always the raw Facebook response. A non-empty Error turns the status into Failed
		/// and becomes the message.
		/// </summary>
		public Result(ILoginResult fbres)
		{
			this.status = Status.OK;
			this.message = string.Empty;
			this.data = fbres.RawResult;
			 
			if(!string.IsNullOrEmpty(fbres.Error))
			{
				this.status = Status.Failed;
				this.message = fbres.Error;
			}

		}

        public bool IsSuccess()
        {
            return status == Status.OK;
        }

    }

    public struct Friend
    {
		public string id; // off->암호화 -> on

		public string name;

		public string picture;

		public bool isAllowedMsg; // isReceive

		public string talkOs; // android, ios

		public Friend(string id, string name, string picture, bool isAllowedMsg, string talkOs)
		{
			this.id = id;
			this.name = name;
			this.picture = picture;
			this.isAllowedMsg = isAllowedMsg;
			this.talkOs = talkOs;

		}
    }

    public struct FriendsPage
    {
        public List<Friend> friends;
        public string offset;


		public FriendsPage(string offset, List<Friend> friends)
		{
			this.offset = offset;
			this.friends = friends;
		}

    }

    public struct ChatRoom
    {
        public string id;
        public string name;
        public string picture;
        public int memberCount;
		
        public ChatRoom(string id, string name, string picture, int memberCount)
        {
            this.id = id;
            this.name = name;
            this.picture = picture;
            this.memberCount = memberCount;
        }
    }
}

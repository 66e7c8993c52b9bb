/*
 * Holds two MsgSocialFriend records and two Friend records, set once through the constructor and
 * kept in public fields.
 */
using UnityEngine;
using QUARIZA;

public class ColoBoastData {
	public MsgSocialFriend userSocialFriend;
	public MsgSocialFriend socialFriend;
	public Friend mine;
	public Friend target;
	
	public ColoBoastData(MsgSocialFriend userSf, MsgSocialFriend sf, Friend m, Friend t) {
		userSocialFriend = userSf;
		socialFriend = sf;
		mine = m;
		target = t;
	}
}

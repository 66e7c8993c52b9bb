/*
 * Seed for PackagePopup: the packages to queue, and whether the hide-for-today check box bar is
 * shown.
 */
using System.Collections.Generic;
using com.evlalix.network;

using TTypes;

public class PackagePopupData {
	public List<MsgPackPopup> popups;
	public bool banner_on;

	public PackagePopupData(List<MsgPackPopup> popups, bool banner_on) {
		this.popups = popups;
		this.banner_on = banner_on;
	}
}

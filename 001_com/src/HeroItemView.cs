/*
 * Holds references to an item's texture, description, grade grid and upgrade label.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class HeroItemView : MonoBehaviour
{
	public TexLoader item;
	public UILabel desc;
	public UIGridLayout grade;
	public UILabel upgrade;
}

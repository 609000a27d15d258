/*
 * Serializable group of button and label references assigned in the inspector, holding no logic.
 */
using UnityEngine;

[System.Serializable]
public class GoldmineFBStatus
{
	public UIButton connectButton;
	public UIButton inviteButton;
	public UILabel description;
	public UILabel goldRewardAmount;
} 

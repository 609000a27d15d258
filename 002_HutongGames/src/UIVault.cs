/*
 * When enabled, fills each assigned label with the vault capacity for its resource. The capacity
 * is taken at the level of the building on GameManager's active tile, and unassigned labels are
 * skipped.
 */
using UnityEngine;

public class UIVault : MonoBehaviour
{
	public UILabel foodLabel;
	public UILabel woodLabel;
	public UILabel stoneLabel;
	public UILabel ironLabel;
	public UILabel silverLabel;
	
	public void OnEnable()
	{
		int level = GameManager.buildingTiles[GameManager.activeTileId].Level;
		if(foodLabel != null)
		{
			foodLabel.text = Utils.FormatNumber(Game.Instance.Requirements.ConstructionRequirements.GetVaultCapacity((int)ResourceType.Food,level));
		}
		if(woodLabel != null)
		{
			woodLabel.text = Utils.FormatNumber(Game.Instance.Requirements.ConstructionRequirements.GetVaultCapacity((int)ResourceType.Wood,level));
		}
		if(stoneLabel != null)
		{
			stoneLabel.text = Utils.FormatNumber(Game.Instance.Requirements.ConstructionRequirements.GetVaultCapacity((int)ResourceType.Stone,level));
		}
		if(ironLabel != null)
		{
			ironLabel.text = Utils.FormatNumber(Game.Instance.Requirements.ConstructionRequirements.GetVaultCapacity((int)ResourceType.Iron,level));
		}
		if(silverLabel != null)
		{
			var silverCapacity = Game.Instance.Requirements.ConstructionRequirements.GetVaultCapacity((int)ResourceType.Silver,level);
            // A silver capacity of zero or less is shown as a dash instead of a number.
            silverLabel.text = silverCapacity > 0 ? Utils.FormatNumber(silverCapacity) : "-";
		}
	}
}

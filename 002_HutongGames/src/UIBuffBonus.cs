/*
 * Fills one bonus row with its localized name and its current value. The value is cast to int, so
 * 12.7 shows as "12%".
 */
using UnityEngine;
using I2.Loc;

public class UIBuffBonus : MonoBehaviour
{
	public UILabel bonusNameLabel;
	public UILabel bonusValueLabel;

	public int bonusId;
	
	public void Set(int bonusId)
	{
		this.bonusId = bonusId;
		bonusNameLabel.text = ScriptLocalization.Get(Bonuses.Names[bonusId]);
		bonusValueLabel.text = Utils.FormatNumber((int) (Game.Instance.Bonuses.GetBonusValue((Bonuses.Type) bonusId))) + "%";
	}
}

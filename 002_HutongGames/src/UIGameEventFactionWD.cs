/*
 * Shows a faction's realm icon and localised name. Any faction other than the two known ones gets
 * the text "None" and keeps its previous icon.
 */
using UnityEngine;

public class UIGameEventFactionWD : UIGameEventBlock
{
    public UISprite icon;
    public UILabel factionName;

    public void SetFaction(Faction faction)
    {
	    if (faction == Faction.Faction1)
	    {
		    icon.spriteName = "realm1";
		    factionName.text = I2.Loc.ScriptLocalization.FlagsFactionAllies;
	    }
	    else if (faction == Faction.Faction2)
	    {
		    icon.spriteName = "realm2";
		    factionName.text = I2.Loc.ScriptLocalization.FlagsFactionAxis;
	    }
	    else
	    {
		    factionName.text = "None";
	    }
    }
}

/*
 * Fills a faction panel with its name, icon, flag animation state, colours and flag counter. The
 * data comes either from the live world-domination event found in Game.Instance.GameEvents or from
 * a history record. The live path caches that event in activeEvent before SelectColors, SetFaction
 * and UpdateFlags read it. The history path sets the panel directly and leaves activeEvent alone.
 */
using System.Linq;
using UnityEngine;

public class UIFactionInfo : MonoBehaviour
{
    public Color axisTitleColor;
    public Color axisFlagsTextColor;
    public Color alliesTitleColor;
    public Color alliesFlagsTextColor;
    public Color axisFlagsBackgroundColor;
    public Color alliesFlagsBackgroundColor;

    public UISprite factionIcon;
    public UISprite factionBackground;
    public UISprite flagsBackground;
    public Animator flagAnimation;

    public UILabel factionName;
    public UILabel availableFlags;

    public GameObject flagsContainer;

    /// <summary>
    /// Set only by SetupVisualsActiveEvent. UpdateFlags calls SelectColors, which reads this, so it
    /// must be called after that setup.
    /// </summary>
    private WorldDominationEvent activeEvent;
    
    private void SetFaction()
    {
        // 68 is the same offset the history path uses for a known faction; 11 is used when the
        // faction is neither.
        factionBackground.leftAnchor.absolute = 68;
        factionName.text = Game.Instance.GetFactionName(activeEvent, activeEvent.UserFaction);

        // Any faction other than these two leaves the icon and animation as they were.
        if (activeEvent.UserFaction == Faction.Faction1)
        {
            factionIcon.spriteName = "realm1";
            // The "Play State" integer follows the faction: 1 for Faction1, 2 for Faction2.
            flagAnimation.SetInteger("Play State", 1);
        }
        else if (activeEvent.UserFaction == Faction.Faction2)
        {
            factionIcon.spriteName = "realm2";
            flagAnimation.SetInteger("Play State", 2);
        }
    }

    private void SetFactionHistory(GameEventHistory historyEvent)
    {
        factionName.text = Game.Instance.GetFactionName(historyEvent, historyEvent.UserFaction);

        switch (historyEvent.UserFaction)
        {
            case Faction.Faction1:
                flagsContainer.SetActive(true);
                factionBackground.leftAnchor.absolute = 68;
                factionIcon.spriteName = "realm1";
                flagAnimation.SetInteger("Play State", 1);
                break;
            case Faction.Faction2:
                flagsContainer.SetActive(true);
                factionBackground.leftAnchor.absolute = 68;
                factionIcon.spriteName = "realm2";
                flagAnimation.SetInteger("Play State", 2);
                break;
            // Any other faction hides the flag area, moves the background's left edge in to 11 and
            // whites it out.
            default:
                flagsContainer.SetActive(false);
                factionBackground.leftAnchor.absolute = 11;
                factionBackground.color = Color.white;
                break;
        }
    }

    private void SelectColors()
    {
        // Only Faction2 takes the axis palette; every other value takes the allies palette.
        if (activeEvent.UserFaction == Faction.Faction2)
        {
            availableFlags.color = axisFlagsTextColor;
            factionBackground.color = axisTitleColor;
            flagsBackground.color = axisFlagsBackgroundColor;
        }
        else
        {
            availableFlags.color = alliesFlagsTextColor;
            factionBackground.color = alliesTitleColor;
            flagsBackground.color = alliesFlagsBackgroundColor;
        }
    }

    public void SetupVisualsActiveEvent()
    {
        // If no world-domination event exists, this is null, and SelectColors then dereferences
        // it.
        activeEvent = (WorldDominationEvent)Game.Instance.GameEvents.FirstOrDefault(g => g.GameEventType == GameEvent.EventType.WorldDomination);
        flagsContainer.SetActive(true);
        SelectColors();
        SetFaction();
        UpdateFlags();
    }

    public void SetupVisualsHistoryEvent(GameEventHistory eventHistory)
    {
        // The counter stays blank for history entries, since UpdateFlags is never called here.
        availableFlags.text = string.Empty;
        SetFactionHistory(eventHistory);
    }

    public void UpdateFlags(string msg = "")
    {
        // For example, 12 current and 10 max gives "12/10 " plus the localized text, and the
        // colour turns red.
        availableFlags.text = Game.Instance.Flags.CurrentFlags + "/" + Game.Instance.MaxFlags + " " + I2.Loc.ScriptLocalization.FlagsAvailable;

        if (Game.Instance.Flags.CurrentFlags > Game.Instance.MaxFlags)
        {
            availableFlags.color = Color.red;
        }
        else
        {
            // This restores the faction colours, clearing an earlier red once the count is back
            // within the maximum.
            SelectColors();
        }
    }
}

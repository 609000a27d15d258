/*
 * Builds a world-domination event from a server JSON node. It reads ids, round settings, each
 * faction's kingdom ids, prize section keys and the flag total, then works out the current war
 * round from the game clock. Requirement keys are sorted into named categories by substring. A
 * static lookup uses the first world-domination event in the game's event list to tell which
 * faction a kingdom belongs to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class WorldDominationEvent : GameEvent
{
    public WorldDominationEvent(SimpleJson.JSONNode json)
        : base(json)
    {
        GameEventType = EventType.WorldDomination;

        this.eventID = ConvertJson.ToInt32(json.GetValue("id"));
        this.roundTime = ConvertJson.ToInt32(json.GetValue("roundDuration"));
        this.totalRounds = ConvertJson.ToInt32(json.GetValue("totalRounds"));
        this.Details = new GameEventComponent(json);
        this.UserFaction = (Faction)ConvertJson.ToInt32(json.GetValue("faction"));
        object factionsNode;
        // When "factions" is present, both "1" and "2" must be arrays; otherwise the `as` cast
        // yields null and the foreach throws a NullReferenceException.
        if (json.TryGetValue("factions", out factionsNode))
        {       
            var faction1 = ((SimpleJson.JSONNode)factionsNode).GetValue("1") as SimpleJson.JSONArray;
            foreach (var kingdomid in faction1)
            {
                this.m_frontsInFaction1.Add(ConvertJson.ToInt32(kingdomid));
            }

            var faction2 = ((SimpleJson.JSONNode)factionsNode).GetValue("2") as SimpleJson.JSONArray;
            foreach (var kingdomid in faction2)
            {
                this.m_frontsInFaction2.Add(ConvertJson.ToInt32(kingdomid));
            }
        }

        Details.AddRewards("prizes");
        Details.AddRewardsSecondary("winnerPrizes");
        Details.AddTopPrizes("prizesTop100");
        Details.AddTopPrizesSecondary("prizesTop100SecondPlace");
    
        Details.Points = ConvertJson.ToInt32(json.GetValue("totalFlags"));

        // Server time is approximated as UTC plus the game's stored offset, so round math agrees
        // with the rest of the game.
        var now = DateTime.UtcNow + Game.Instance.TimeOffset;    
        // Before the start the round is 0; from the start it counts from 1. With roundTime 3600
        // and 5400 s elapsed, 5400 / 3600 = 1, so the round is 2. The seconds are truncated to int
        // before the integer division. The result is not limited to totalRounds, and a roundTime
        // of 0 throws DivideByZeroException.
        if (this.StartDate > now)
        {
            this.warRound = 0;
        }
        else
        {
            var timeelapsed = now - this.StartDate;
            this.warRound = (int)timeelapsed.TotalSeconds / this.roundTime + 1;
        }

        var requirements = (SimpleJson.JSONNode)json.GetValue("howToEarnPointsRequirements");
        if (requirements != null)
        {
            // Each key/value pair of the requirements object becomes a name-to-amount entry.
            var requirementNode = requirements.NodesWithKeys.GetEnumerator();
            while (requirementNode.MoveNext())
            {
                this.m_RequirementsAmount.Add(ConvertJson.ToString(requirementNode.Current.Key), ConvertJson.ToInt32(requirementNode.Current.Value));
            }
        }

        var list = new List<string>();
        // Each key is tested against every pattern independently, so one key can appear in several
        // categories. A category is created only when some key matches it. Contains is
        // case-sensitive, and the category names mix "flags" and "Flags", so lookups must use the
        // exact spelling.
        foreach (var item in this.Requirements)
        {
            if (item.Key.Contains("train"))
            {
                list = m_RequirementCategory.GetOrInsertNew("flagsTrainRequirement");
                list.Add(item.Key);
                m_RequirementCategory["flagsTrainRequirement"] = list;
            }
            if (item.Key.Contains("injure"))
            {
                list = m_RequirementCategory.GetOrInsertNew("flagsInjureRequirement");
                list.Add(item.Key);
                m_RequirementCategory["flagsInjureRequirement"] = list;
            }
            if (item.Key.Contains("kill"))
            {
                list = m_RequirementCategory.GetOrInsertNew("flagsKillRequirement");
                list.Add(item.Key);
                m_RequirementCategory["flagsKillRequirement"] = list;
            }
            if (item.Key.Contains("gather"))
            {
                list = m_RequirementCategory.GetOrInsertNew("flagsGatherRequirement");
                list.Add(item.Key);
                m_RequirementCategory["flagsGatherRequirement"] = list;
            }
            if (item.Key.Contains("research") || item.Key.Contains("construction"))
            {
                list = m_RequirementCategory.GetOrInsertNew("FlagsBuildResearchRequirement");
                list.Add(item.Key);
                m_RequirementCategory["FlagsBuildResearchRequirement"] = list;
            }
            if (item.Key.Contains("defeatMonster"))
            {
                list = m_RequirementCategory.GetOrInsertNew("FlagsDefeatMonsterRequirement");
                list.Add(item.Key);
                m_RequirementCategory["FlagsDefeatMonsterRequirement"] = list;
            }
        }
    }

    public int eventID { get; set; }
    public GameEventComponent Details { get; private set; }

    public int warRound { get; set; }

    public int roundTime { get; set; }

    public int totalRounds { get; set; }

    public Faction UserFaction { get; set; }

    /// <summary>
    /// Only the flag total in Details is cleared; rounds, factions and requirements stay as loaded.
    /// </summary>
    public override void ResetPoints()
    {
        this.Details.Points = 0;
    }

    private List<int> m_frontsInFaction1 = new List<int>();
    private List<int> m_frontsInFaction2 = new List<int>();
    /// <summary>
    /// These return the live lists, so changes made by callers alter the event itself.
    /// </summary>
    public List<int> frontsInFaction1 { get { return this.m_frontsInFaction1; } }
    public List<int> frontsInFaction2 { get { return this.m_frontsInFaction2; } }

    public static Faction getFaction(int realKingdomId)
    {
      // Only the first world-domination event found is consulted.
      var worldDominationEvent = (WorldDominationEvent)Game.Instance.GameEvents.FirstOrDefault(x => x.GameEventType == GameEvent.EventType.WorldDomination);
      if (worldDominationEvent != null)
      {
        // A kingdom listed in both factions resolves to Faction1 because it is checked first. No
        // event or an unlisted kingdom gives Faction.None.
        if (worldDominationEvent.frontsInFaction1.Contains(realKingdomId))
          return Faction.Faction1;

        if (worldDominationEvent.frontsInFaction2.Contains(realKingdomId))
          return Faction.Faction2;
      }
      return Faction.None;
    }

    Dictionary<string, int> m_RequirementsAmount = new Dictionary<string, int>();
    public Dictionary<string, int> RequirementsAmount { get { return this.m_RequirementsAmount; } }

    Dictionary<string, List<string>> m_RequirementCategory = new Dictionary<string, List<string>>();
    /// <summary>
    /// Maps a category name to the requirement keys that matched it in the constructor.
    /// </summary>
    public Dictionary<string, List<string>> RequirementCategory { get { return this.m_RequirementCategory; } }
}

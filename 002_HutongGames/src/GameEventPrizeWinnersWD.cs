/*
 * Wraps a prize-winners JSON node: when it has an "items" array, the array is kept and the prize
 * type is marked as Item.
 */
using SimpleJson;

public class GameEventPrizeWinnersWD
{
    public GameEventPrizeWinnersWD()
	{
	}

    public GameEventPrizeWinnersWD(JSONNode json)
    {
        object itemsNode;
        // Without an "items" key, Items stays null and PrizeType keeps its default, which is also
        // Item because that member is 0.
        if (json.TryGetValue("items", out itemsNode))
        {
            PrizeType = EventPrizeType.Item;
            Items = (JSONArray)json.GetValue("items");
        }
    }

    public enum EventPrizeType
    {
        Item = 0,
        Gift = 1,
    }

    public EventPrizeType PrizeType { get; private set; }
    public JSONArray Items { get; private set; }
}

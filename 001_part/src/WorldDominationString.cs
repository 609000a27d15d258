/*
 * Builds a nested Boo.Lang.Hash for a timed "train" event in the constructor and stores it in
 * WorldDominationEventString. Two static helpers shape the repeated entries: PrizeItem makes an
 * amount/id pair, and Prize wraps a points threshold around a params array of those pairs. Every
 * scalar value, counts and ids included, is stored as a string.
 */
using UnityEngine;

[System.Serializable]
public partial class WorldDominationString : MonoBehaviour 
{
	public WorldDominationString()
	{
		Boo.Lang.Hash eventData = new Boo.Lang.Hash();
		eventData.Add("finishAt", "2017-07-29T09:00:00.000Z");
		eventData.Add("startAt", "2017-07-28T13:49:00.000Z");
		eventData.Add("type", "train");

		Boo.Lang.Hash howToEarnPoints = new Boo.Lang.Hash();
		howToEarnPoints.Add("trainTier1", "3");
		howToEarnPoints.Add("trainTier2", "20");
		howToEarnPoints.Add("trainTier3", "50");
		howToEarnPoints.Add("trainTier4", "150");
		eventData.Add("howToEarnPoints", howToEarnPoints);

		eventData.Add("points", "0");

		Boo.Lang.Hash prizes = new Boo.Lang.Hash();
		// Threshold prizes: for example, prize3 requires "1500" points and grants three items of
		// amount "1".
		prizes.Add("prize1", Prize("200",
			PrizeItem("1", "26")));
		prizes.Add("prize2", Prize("500",
			PrizeItem("1", "27")));
		prizes.Add("prize3", Prize("1500",
			PrizeItem("1", "65"),
			PrizeItem("1", "27"),
			PrizeItem("1", "340")));
		eventData.Add("prizes", prizes);

		// Keys are rank labels held as text, either single ranks or ranges such as "4-5". Mapping
		// a numeric rank to its entry therefore means parsing these strings. Entries are bare item
		// arrays with no pointsNeeded.
		Boo.Lang.Hash prizesTop100 = new Boo.Lang.Hash();
		prizesTop100.Add("1", new Boo.Lang.Hash[] {
			PrizeItem("1", "69"),
			PrizeItem("1", "340"),
			PrizeItem("2", "28"),
			PrizeItem("2", "62") });
		prizesTop100.Add("2", new Boo.Lang.Hash[] {
			PrizeItem("1", "104"),
			PrizeItem("1", "28"),
			PrizeItem("2", "62"),
			PrizeItem("1", "340") });
		prizesTop100.Add("3", new Boo.Lang.Hash[] {
			PrizeItem("1", "72"),
			PrizeItem("1", "28"),
			PrizeItem("4", "27") });
		prizesTop100.Add("4-5", new Boo.Lang.Hash[] {
			PrizeItem("1", "136"),
			PrizeItem("1", "28"),
			PrizeItem("3", "27") });
		prizesTop100.Add("6-10", new Boo.Lang.Hash[] {
			PrizeItem("1", "60"),
			PrizeItem("1", "28"),
			PrizeItem("1", "27"),
			PrizeItem("4", "26") });
		prizesTop100.Add("11-20", new Boo.Lang.Hash[] {
			PrizeItem("2", "65"),
			PrizeItem("1", "28"),
			PrizeItem("1", "27"),
			PrizeItem("2", "26") });
		prizesTop100.Add("21-50", new Boo.Lang.Hash[] {
			PrizeItem("1", "65"),
			PrizeItem("2", "27"),
			PrizeItem("1", "26") });
		prizesTop100.Add("51-100", new Boo.Lang.Hash[] {
			PrizeItem("2", "61"),
			PrizeItem("2", "27"),
			PrizeItem("1", "26") });
		eventData.Add("prizesTop100", prizesTop100);

		WorldDominationEventString = eventData;
	}

	/// <summary>
	/// The items entry holds the params array itself, so calling Prize without items stores an
	/// empty array.
	/// </summary>
	private static Boo.Lang.Hash Prize(string pointsNeeded, params Boo.Lang.Hash[] items)
	{
		Boo.Lang.Hash prize = new Boo.Lang.Hash();
		prize.Add("pointsNeeded", pointsNeeded);
		prize.Add("items", items);
		return prize;
	}

	/// <summary>
	/// Amount and id are kept as strings.
	/// </summary>
	private static Boo.Lang.Hash PrizeItem(string amount, string id)
	{
		Boo.Lang.Hash item = new Boo.Lang.Hash();
		item.Add("amount", amount);
		item.Add("id", id);
		return item;
	}

    public virtual void Main() {}
}

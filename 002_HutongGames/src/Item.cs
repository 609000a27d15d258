using I2.Loc;

/// <summary>
/// One kind of item: what it gives (Quantity), how many the player owns (Amount), its gold price, and how its
/// card (UIItem) looks for display, buy, buy-and-use and preview.
/// </summary>
public abstract class Item
{
	public string Id { get; set; }

	public ItemsHandler.ItemCategory ItemCategory { get; set; }

	/// <summary>
	/// What one item gives (XP points, slots, stamina...).
	/// </summary>
	public uint Quantity { get; set; }

	/// <summary>
	/// How many of this item the player owns.
	/// </summary>
	public int Amount { get; set; }

	public uint GoldCost { get; set; }

	public virtual bool CanUseMultiple
	{
		get { return true; }
	}

	public abstract string GetTitle();

	public abstract string GetDescription();

	public abstract string GetIconSpriteName();

	/// <summary>
	/// Runs when the server has accepted a use of the item: tells the player what was used.
	/// </summary>
	public virtual void AfterUseItem(Item item, uint amount, Response response)
	{
		UINotification.Instance.Show(ScriptLocalization.ConfirmationGetItemTitle, item.GetTitle(), item.GetIconSpriteName());
	}

	/// <summary>
	/// An owned item: its owned amount, and the use button when asked for.
	/// </summary>
	public virtual void SetItemForDisplay(UIItem uiItem, bool useButtonVisible = false)
	{
		SetCard(uiItem);
		uiItem.SetAmount(Amount);
		uiItem.SetCost(0u);
		uiItem.SetBuyButtonState(false);
		uiItem.SetUseButtonState(useButtonVisible);
		uiItem.SetInfoButtonState(false);
	}

	/// <summary>
	/// A store item: its price and the purchase button; the use button while the player owns some.
	/// </summary>
	public virtual void SetItemForBuy(UIItem uiItem)
	{
		SetCard(uiItem);
		uiItem.SetAmount(Amount);
		uiItem.SetCost(GoldCost);
		uiItem.SetBuyButtonState(true);
		uiItem.SetUseButtonState(Amount > 0);
		uiItem.SetInfoButtonState(false);
	}

	/// <summary>
	/// A store item bought to be used at once: its price and the purchase button only.
	/// </summary>
	public virtual void SetItemForBuyAndUse(UIItem uiItem)
	{
		SetCard(uiItem);
		uiItem.SetAmount(Amount);
		uiItem.SetCost(GoldCost);
		uiItem.SetBuyButtonState(true);
		uiItem.SetUseButtonState(false);
		uiItem.SetInfoButtonState(false);
	}

	/// <summary>
	/// A row of an arrangement: how many of the item are taken, and their price when they come from the store.
	/// </summary>
	public virtual void SetItemForPreview(UIItem uiItem, uint amount, bool fromStore)
	{
		SetCard(uiItem);
		uiItem.SetAmount(amount);
		uiItem.SetCost(fromStore ? GoldCost * amount : 0u);
		uiItem.SetBuyButtonState(false);
		uiItem.SetUseButtonState(false);
		uiItem.SetInfoButtonState(false);
	}

	private void SetCard(UIItem uiItem)
	{
		uiItem.item = this;
		uiItem.titleLabel.text = GetTitle();
		uiItem.descriptionLabel.text = GetDescription();
		uiItem.icon.spriteName = GetIconSpriteName();
	}
}

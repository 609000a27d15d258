using UnityEngine;

/// <summary>
/// An item's card: title, description, icon, owned amount and price, with its info, use and purchase buttons.
/// The item's Set methods fill it and wire the buttons to BuyItem, UseItem or BuyAndUseItem.
/// </summary>
public class UIItem : MonoBehaviour
{
	public Item item;

	public UILabel titleLabel;

	public UILabel descriptionLabel;

	public UILabel amountLabel;

	public UILabel costLabel;

	public UILabel specialLabelBig;

	public UISprite icon;

	public UISprite iconBackground;

	public UIButton infoButton;

	public UIButton useButton;

	public UIButton purchaseButton;

	public void SetAmount(long amount)
	{
		amountLabel.text = Utils.FormatNumber(amount);
	}

	/// <summary>
	/// Shows the gold price; a free card shows none.
	/// </summary>
	public void SetCost(uint cost)
	{
		costLabel.text = Utils.FormatNumber(cost);
		NGUITools.SetActive(costLabel.gameObject, cost > 0);
	}

	public void SetBuyButtonState(bool visible)
	{
		NGUITools.SetActive(purchaseButton.gameObject, visible);
	}

	public void SetUseButtonState(bool visible)
	{
		NGUITools.SetActive(useButton.gameObject, visible);
	}

	public void SetInfoButtonState(bool visible)
	{
		NGUITools.SetActive(infoButton.gameObject, visible);
	}

	public void SetIconSize(int width, int height)
	{
		icon.SetDimensions(width, height);
	}

	public void SetIconBackgroundSpecial()
	{
		iconBackground.spriteName = "itemBackgroundSpecial";
	}

	public void SetIconBackgroundSpecial2()
	{
		iconBackground.spriteName = "itemBackgroundSpecial2";
	}

	public void SetSpecialLabelBig(string text)
	{
		specialLabelBig.text = text;
		NGUITools.SetActive(specialLabelBig.gameObject, true);
	}

	/// <summary>
	/// Buys one of the item when the player has the gold; the card then shows the new owned amount.
	/// </summary>
	public void BuyItem()
	{
		if (GameManager.Instance.CheckIfEnoughGoldAvailable(item.GoldCost))
		{
			GameManager.Instance.BuyItem(item, 1u, (Response response) => SetAmount(item.Amount), null);
		}
	}

	/// <summary>
	/// Uses one owned item; the card then shows the new owned amount.
	/// </summary>
	public void UseItem()
	{
		GameManager.Instance.UseItem(item, 1u, (Response response) => SetAmount(item.Amount), null);
	}

	/// <summary>
	/// Buys one of the item and uses it at once, when the player has the gold.
	/// </summary>
	public void BuyAndUseItem()
	{
		if (GameManager.Instance.CheckIfEnoughGoldAvailable(item.GoldCost))
		{
			GameManager.Instance.BuyAndUseItem(item, 1u, null, null);
		}
	}
}

/*
 * Lets the player choose how much lord XP, hero stamina or bookmark slots to gain, and previews
 * which owned items and which store items would supply that quantity. A Show method sets the
 * category and a suggested amount, then opens the panel. OnEnable then reads the owned and store
 * items, builds one arranger for each and passes the limits to the slider. Slider changes only
 * record the wanted quantity; Update later runs ComputeList as a coroutine, which draws on owned
 * items first and buys from the store only to cover the shortfall. Confirming passes both
 * arrangements' item ids and used amounts to the game manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;
public class UIResourcesItemsAmountSpecific : MonoBehaviour
{
	public GameObject myItemPrefab;

	public UIScrollView scrollView;

	public UIGrid grid;

	public UIWidget noItems;

	public UILabel noItemsLabel;

	public UIMoreItemsSlider moreItemsSlider;

	/// <summary>
	/// Suggested amount set by the Show methods; ShowResourcesAmount moves it into presetQuantity
	/// and resets it to zero.
	/// </summary>
	public uint selectedQuantity;

	/// <summary>
	/// Latest slider value, which the next ComputeList run from Update will use.
	/// </summary>
	public uint seekedQuantity;

	private uint presetQuantity;

	private List<Item> myResourceItems;

	private List<Item> storeResourceItems;

	private ItemsArranger myArranger;

	private ItemsArranger.Arrangement myArrangement;

	private ItemsArranger storeArranger;

	private ItemsArranger.Arrangement storeArrangement;

	/// <summary>
	/// Debounce state: set by OnSliderChangedValue and cleared by Update once a recompute starts.
	/// </summary>
	private bool computeQueued;

	private bool started;

	private float updatedTime;

	private float lastComputedTime;

	private bool isBookmark;

	private bool areFewerItems;

	private ItemsHandler.ItemCategoryTypeNames selectedItemCategory;

	private string localizedResourceTitle = string.Empty;

	private string resourceIconSprite = string.Empty;

	public void Start()
	{
		moreItemsSlider.OnSliderChanged += OnSliderChangedValue;
		isBookmark = false;
	}

	private void Update()
	{
		if (!computeQueued)
		{
			return;
		}
		// Recompute once the slider has been still for 0.3 s, or at least once a second while it
		// keeps moving. For example, with changes every 0.1 s the first test never passes, but the
		// second fires one second after the last compute.
		if (Time.time - updatedTime > 0.3f || Time.time - lastComputedTime > 1f)
		{
			computeQueued = false;
			StartCoroutine(ComputeList(seekedQuantity));
			updatedTime = Time.time;
			lastComputedTime = Time.time;
		}
	}

	public void ShowItemsAmountLordXp()
	{
		selectedItemCategory = ItemsHandler.ItemCategoryTypeNames.lordXp;
		isBookmark = false;
		areFewerItems = false;
		Hero hero = Game.Instance.HeroHandler.Hero;
		// The next level's experience cap minus current XP, plus one; a cap of 1000 with 400 XP
		// gives 601.
		selectedQuantity = (uint)(Game.Instance.HeroHandler.GetLevelExperienceCap(hero.Level + 1) - hero.CurrentLevelXP) + 1;
		UIWindow.Show(GetComponent<UIPanel>(), true);
	}

	public void ShowItemsAmountBookmarks()
	{
		selectedItemCategory = ItemsHandler.ItemCategoryTypeNames.bookmarkSlots;
		isBookmark = true;
		areFewerItems = true;
		int slotsFromItems = 0;
		Item item = Game.Instance.Items.GetMyItems("bookmarkSlots").Find((Item x) => x != null);
		if (item != null)
		{
			// Each owned bookmarkSlots item counts as five slots.
			slotsFromItems = item.Amount * 5;
		}
		// None when owned item slots plus current capacity reach the maximum.
		selectedQuantity = (uint)Math.Max(0L, (long)Game.Instance.MaxBookmarksCapacity - Game.Instance.BookmarksCapacity - slotsFromItems);
		UIWindow.Show(GetComponent<UIPanel>(), true);
	}

	public void ShowItemsAmountStamina()
	{
		isBookmark = false;
		areFewerItems = true;
		selectedItemCategory = ItemsHandler.ItemCategoryTypeNames.heroStamina;
		int missingStamina = Game.Instance.HeroHandler.Stamina.Capacity - Game.Instance.HeroHandler.Stamina.Amount;
		// A negative gap, with stamina above capacity, becomes zero.
		selectedQuantity = (uint)((missingStamina >= 0) ? missingStamina : 0);
		UIWindow.Show(GetComponent<UIPanel>(), true);
	}

	public void ShowResourcesAmount()
	{
		// Keeps the suggested amount for SetAsQuantity before selectedQuantity is cleared.
		presetQuantity = selectedQuantity;
		selectedQuantity = 0u;
		myResourceItems = Game.Instance.Items.GetMyItems(selectedItemCategory.ToString());
		storeResourceItems = Game.Instance.Items.GetStoreItems(selectedItemCategory.ToString());
		// Both item lists are sorted by Quantity, largest first, before they go to their
		// arrangers.
		myArranger = new ItemsArranger(myResourceItems.OrderByDescending((Item x) => x.Quantity).ToArray(), false);
		storeArranger = new ItemsArranger(storeResourceItems.OrderByDescending((Item x) => x.Quantity).ToArray(), true);
		// Total owned units, each item's Quantity times Amount summed as long and then cast to
		// uint; items of 100×3 and 50×2 give 400.
		uint myResourceQuantity = (uint)myResourceItems.Sum((Item x) => (long)x.Quantity * (long)x.Amount);
		long obtainableQuantity;
		uint maxQuantity;
		uint sliderQuantity;
		if (selectedItemCategory == ItemsHandler.ItemCategoryTypeNames.bookmarkSlots)
		{
			int slotsFromItems = 0;
			Item item = Game.Instance.Items.GetMyItems("bookmarkSlots").Find((Item x) => x != null);
			if (item != null)
			{
				slotsFromItems = item.Amount * 5;
			}
			// For bookmarks, the slider maximum is the remaining slot room from the same formula
			// used in ShowItemsAmountBookmarks, not owned plus purchasable.
			obtainableQuantity = Math.Max(0L, (long)Game.Instance.MaxBookmarksCapacity - Game.Instance.BookmarksCapacity - slotsFromItems);
			maxQuantity = (uint)obtainableQuantity;
			bool showNoItems = myResourceQuantity == 0 && obtainableQuantity == 0;
			NGUITools.SetActive(noItems.gameObject, showNoItems);
			localizedResourceTitle = ScriptLocalization.BookmarkSlots;
			if (noItems.gameObject.activeSelf)
			{
				noItemsLabel.text = ScriptLocalization.NoBookmarksNotice;
			}
		}
		else
		{
			obtainableQuantity = Game.Instance.Items.GetResourceItemsForGold(selectedItemCategory.ToString(), Game.Instance.GoldAmount);
			// For XP and stamina, the maximum is owned units plus what the current gold can buy.
			maxQuantity = (uint)((long)myResourceQuantity + obtainableQuantity);
			bool showNoItems = myResourceQuantity == 0 && obtainableQuantity == 0;
			NGUITools.SetActive(noItems.gameObject, showNoItems);
			if (selectedItemCategory == ItemsHandler.ItemCategoryTypeNames.lordXp)
			{
				localizedResourceTitle = ScriptLocalization.LordXP;
				if (noItems.gameObject.activeSelf)
				{
					noItemsLabel.text = ScriptLocalization.LordXpItemMissing;
				}
			}
			else if (selectedItemCategory == ItemsHandler.ItemCategoryTypeNames.heroStamina)
			{
				localizedResourceTitle = ScriptLocalization.Stamina;
				if (noItems.gameObject.activeSelf)
				{
					noItemsLabel.text = ScriptLocalization.NotEnoughGold;
				}
			}
		}
		// The value returned by SetAsQuantity becomes both the new preset and the first quantity
		// queued for computing.
		presetQuantity = (sliderQuantity = moreItemsSlider.SetAsQuantity(OnUseBuyClick, GetIconName(), localizedResourceTitle, ScriptLocalization.ItemsGeneralHowManyItems, presetQuantity, myResourceQuantity, maxQuantity, Game.Instance.GoldAmount * 100, isBookmark, areFewerItems));
		OnSliderChangedValue(sliderQuantity);
		moreItemsSlider.onMinusAction = OnMinusSliderPressed;
		moreItemsSlider.onPlusAction = OnPlusSliderPressed;
	}

	public string GetIconName()
	{
		switch (selectedItemCategory)
		{
		case ItemsHandler.ItemCategoryTypeNames.lordXp:
			return "lordXpItem";
		case ItemsHandler.ItemCategoryTypeNames.bookmarkSlots:
			return "bookmarkItem";
		case ItemsHandler.ItemCategoryTypeNames.heroStamina:
			return "stamina";
		default:
			return string.Empty;
		}
	}

	public void OnEnable()
	{
		resourceIconSprite = GetIconName();
		ShowResourcesAmount();
	}

	private void OnMinusSliderPressed(uint incrementValue)
	{
		// Steps through the store arrangement when it has steps, otherwise the owned one. The step
		// is the larger of the first step item's Quantity and the increment: with totals of 300
		// owned and 100 store, a first item of 50 and an increment of 10, ComputeList(350) runs.
		// Results clamp at zero.
		ItemsArranger.Arrangement arrangement = ((storeArrangement.Steps.Length > 0) ? storeArrangement : myArrangement);
		List<Item> list = ((storeArrangement.Steps.Length > 0) ? storeResourceItems : myResourceItems);
		if (arrangement.Steps == null || arrangement.Steps.Length == 0)
		{
			moreItemsSlider.UpdateResults("0", 0u, "0");
		}
		else
		{
			ItemsArranger.Step firstStep = arrangement.Steps[0];
			uint value = Math.Max(list.First((Item x) => x.Id == firstStep.ItemId.ToString()).Quantity, incrementValue);
			long amount = (long)(myArrangement.TotalQuantity + ((storeArrangement.Steps.Length > 0) ? storeArrangement.TotalQuantity : 0)) - (long)value;
			StartCoroutine(ComputeList((uint)Math.Max(0L, amount)));
		}
	}

	private void OnPlusSliderPressed(uint incrementValue)
	{
		// Mirrors OnMinusSliderPressed but adds the step, so the same numbers give
		// ComputeList(450).
		ItemsArranger.Arrangement arrangement = ((storeArrangement.Steps.Length > 0) ? storeArrangement : myArrangement);
		List<Item> list = ((storeArrangement.Steps.Length > 0) ? storeResourceItems : myResourceItems);
		if (arrangement.Steps == null || arrangement.Steps.Length == 0)
		{
			moreItemsSlider.UpdateResults("0", 0u, "0");
		}
		else
		{
			ItemsArranger.Step firstStep = arrangement.Steps[0];
			uint value = Math.Max(list.First((Item x) => x.Id == firstStep.ItemId.ToString()).Quantity, incrementValue);
			long amount = (long)(myArrangement.TotalQuantity + ((storeArrangement.Steps.Length > 0) ? storeArrangement.TotalQuantity : 0)) + (long)value;
			StartCoroutine(ComputeList((uint)Math.Max(0L, amount)));
		}
	}

	private void OnUseBuyClick(uint amount)
	{
		// Asks for confirmation when the cost reaches 90% of gold, rounded down, or 5000. With
		// 1000 gold the threshold is 900.
		float goldThreshold = Mathf.Floor(Game.Instance.GoldAmount * 90 / 100);
		if (moreItemsSlider.totalCost >= goldThreshold || moreItemsSlider.totalCost >= 5000f)
		{
			GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(delegate
			{
				UseBuyClick(amount);
			}, delegate
			{
				UIModal.Instance.HideAll();
			}, ScriptLocalization.Notice, ScriptLocalization.GoldSpendConfirmationPopupText, false);
			UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f, true);
		}
		else
		{
			UseBuyClick(amount);
		}
	}

	private void UseBuyClick(uint amount)
	{
		// Uses the arrangements from the last ComputeList run, so the purchase matches the preview
		// that was shown. The total is owned plus store quantity.
		GameManager.Instance.BuyAndUseAmountItems(myArrangement.Steps.Select((ItemsArranger.Step x) => new KeyValuePair<int, uint>(x.ItemId, x.AmountUsed)).ToArray(), storeArrangement.Steps.Select((ItemsArranger.Step x) => new KeyValuePair<int, uint>(x.ItemId, x.AmountUsed)).ToArray(), (int)(myArrangement.TotalQuantity + ((storeArrangement.Steps.Length > 0) ? storeArrangement.TotalQuantity : 0)), localizedResourceTitle, resourceIconSprite);
		// Closes this window after the purchase request.
		UIWindow.GoBack();
	}

	private void OnSliderChangedValue(uint value)
	{
		// Only queues the work; Update decides when ComputeList actually runs.
		updatedTime = Time.time;
		seekedQuantity = value;
		computeQueued = true;
	}

	private IEnumerator ComputeList(uint amount)
	{
		started = true;
		// Clears the old preview rows and both arrangements, so that a zero amount leaves nothing
		// to buy or use.
		Utils.ClearChildren(grid.transform);
		myArrangement = new ItemsArranger.Arrangement();
		storeArrangement = new ItemsArranger.Arrangement();
		if (amount == 0)
		{
			started = false;
			moreItemsSlider.UpdateResults("0", 0u, "0");
			yield break;
		}
		// Owned items are arranged first. A negative difference is the shortfall that the store
		// must cover, capped by the gold passed as int. Asking for 500 with 300 owned requests 200
		// from the store.
		myArrangement = myArranger.GetArrangement(amount, -1);
		long quantityDifference = (long)myArrangement.TotalQuantity - (long)amount;
		if (quantityDifference < 0)
		{
			storeArrangement = storeArranger.GetArrangement((uint)(0 - quantityDifference), (int)Game.Instance.GoldAmount);
			ItemsArranger.Step[] storeSteps = storeArrangement.Steps;
			// Store rows are added to the grid before the owned rows.
			for (int i = 0; i < storeSteps.Length; i++)
			{
				ItemsArranger.Step current = storeSteps[i];
				Item storeItem = storeResourceItems.First((Item x) => x.Id == current.ItemId.ToString());
				GameObject storeItemObject = NGUITools.AddChild(grid.gameObject, myItemPrefab);
				SetupAddedItem(storeItemObject);
				UIItem storeUIItem = storeItemObject.GetComponent<UIItem>();
				storeItem.SetItemForPreview(storeUIItem, current.AmountUsed, true);
			}
		}
		ItemsArranger.Step[] mySteps = myArrangement.Steps;
		for (int i = 0; i < mySteps.Length; i++)
		{
			ItemsArranger.Step current = mySteps[i];
			Item myItem = myResourceItems.First((Item x) => x.Id == current.ItemId.ToString());
			GameObject myItemObject = NGUITools.AddChild(grid.gameObject, myItemPrefab);
			SetupAddedItem(myItemObject);
			UIItem myUIItem = myItemObject.GetComponent<UIItem>();
			myItem.SetItemForPreview(myUIItem, current.AmountUsed, false);
		}
		scrollView.ResetPosition();
		grid.Reposition();
		grid.repositionNow = true;
		// Reports the surplus over the request (520 gathered for 500 gives 20), the store price
		// only when store items were used, and the combined total.
		moreItemsSlider.UpdateResults(Utils.FormatNumber((long)myArrangement.TotalQuantity + ((storeArrangement.Steps.Length > 0) ? storeArrangement.TotalQuantity : 0) - amount), (storeArrangement.Steps.Length > 0 && quantityDifference < 0) ? storeArrangement.TotalPrice : 0u, Utils.FormatNumber(myArrangement.TotalQuantity + ((storeArrangement.Steps.Length > 0) ? storeArrangement.TotalQuantity : 0)));
		started = false;
	}

	/// <summary>
	/// Anchors each added row 5 units inside this object's left and right edges, then refreshes its
	/// anchors and marks the parent as changed. It is virtual so subclasses can lay rows out
	/// differently.
	/// </summary>
	protected virtual void SetupAddedItem(GameObject go)
	{
		UIWidget widget = go.GetComponent<UIWidget>();
		widget.leftAnchor.target = base.transform;
		widget.leftAnchor.absolute = 5;
		widget.rightAnchor.target = base.transform;
		widget.rightAnchor.absolute = -5;
		widget.ResetAndUpdateAnchors();
		NGUITools.MarkParentAsChanged(go);
	}
}

/*
 * Shows the cost and state of upgrading one supply. ShowUpgradeOverlay stores the item, builds the
 * layout and details, then shows the panel. While the overlay is enabled, CheckEquipmentState runs
 * setUpLayout again every 0.2 seconds and shows the upgrade button or the speed-up button
 * depending on whether the running supply upgrade is for this supply. The upgrade click either
 * sends the upgrade or, when an equipment or supply upgrade is already running, offers a speed-up.
 */
using UnityEngine;
using SimpleJson;

using I2.Loc;

public class UIUpgradeSuppliesOverlay : MonoBehaviour
{
	public UILabel title;
	public UISprite iconSprite;
	public UISprite iconBackgroundSprite;
	public UIProgressBar ownedProgressBar;
	public UILabel ownedLabel;
	public UIGrid itemsGrid;
	public GameObject detailPrefab;
	public UIScrollView scrollView;
	public UILabel timeLabel;
	public UILabel levelLabel;
	public UIButton upgradeButton;
	public UIButton speedUpButton;

	[UnityEngine.Header("Requirements")]
	public UIWidget silverRequirement;
	public UILabel costLabel;
	public GameObject okSilverIndicator;
	public GameObject notOkSilverIndicator;

	[UnityEngine.Space(10f)]
	public UIWidget itemsRequirement;
	public UILabel itemsRequirementLabel;
	public GameObject okItemsIndicator;
	public GameObject notOkItemsIndicator;

	private SuppliesItemState currentItem; //supply whish will be upgraded
	private bool upgradable; //if we have all resources needed for upgrade
	/// <summary>
	/// Added to the silver requirement widget on first need and reused after that.
	/// </summary>
	private UIButton silverRequirementButton;

	void OnEnable ()
	{
		// Starts at once and repeats every 0.2 seconds until OnDisable cancels it.
		InvokeRepeating("CheckEquipmentState", 0f, 0.2f);
	}

	void OnDisable ()
	{
		CancelInvoke("CheckEquipmentState");
	}

	public void ShowUpgradeOverlay(SuppliesItemState itemState)
	{
		// CheckEquipmentState, started in OnEnable, reads currentItem, so it is set first.
		currentItem = itemState;
		setUpLayout();
		setUpDetails();
		UIWindow.Show(GetComponent<UIPanel>(), false);
	}

	void setUpLayout()
	{
		UpgradeHeroSuppliesTimer timer = Game.Instance.UpgradeSuppliesTimer;
		// When the running supply upgrade is for this item, the progress bar and the requirements
		// are hidden.
		bool timerIsSupply = timer != null && currentItem.SuppliesId == timer.SuppliesId;

		NGUITools.SetActive(ownedProgressBar.gameObject, !timerIsSupply);
		NGUITools.SetActive(silverRequirement.gameObject, !timerIsSupply);
		NGUITools.SetActive(itemsRequirement.gameObject, !timerIsSupply);

		SuppliesItemDefinition itemDef = currentItem.GetItemDefinition();
		// Levels[n] holds the step up from level n, so with CurrentLevel 2 the next level is
		// Levels[2] and the current one is Levels[1]. The index is clamped to the last entry, so
		// with 5 levels and CurrentLevel 5 it reads Levels[4].
		SuppliesLevel nextLevel = itemDef.Levels[Mathf.Min(currentItem.CurrentLevel, itemDef.Levels.Length - 1)];
		// At or above MaxLevel no items are required.
		int requiredQuantity = itemDef.MaxLevel > currentItem.CurrentLevel ? itemDef.Levels[currentItem.CurrentLevel].QuantityRequired : 0;

		bool isSilverEnough = Game.Instance.getResource((int)ResourceType.Silver).Amount >= (ulong)nextLevel.SilverCost;
		bool isItemCountEnough = currentItem.ItemsOwned >= requiredQuantity || requiredQuantity <= 0; // max level

		upgradable = isItemCountEnough && isSilverEnough && itemDef.MaxLevel > currentItem.CurrentLevel;
		// Only a supply at the last level, where CurrentLevel equals the number of levels, hides
		// the time and the requirements.
		if(currentItem.CurrentLevel != itemDef.Levels.Length)
		{
			NGUITools.SetActive(timeLabel.gameObject, true);
			NGUITools.SetActive(silverRequirement.gameObject, !timerIsSupply);
			NGUITools.SetActive(itemsRequirement.gameObject, !timerIsSupply);

			timeLabel.text = string.Format("{0}\n{1}", ScriptLocalization.RealTime, Utils.FormatTime(nextLevel.UpgradeTime));
			// The NGUI color tags show the cost in cream when there is enough and in red when
			// there is not.
			costLabel.text = (isSilverEnough ? "[FFFAE2FF]" : "[DF3232FF]") + Utils.FormatNumberKilo(nextLevel.SilverCost);
			itemsRequirementLabel.text = (isItemCountEnough ? "[FFFAE2FF]" : "[DF3232FF]") + Utils.FormatNumber((long)requiredQuantity);
		}
		else
		{
			NGUITools.SetActive(timeLabel.gameObject, false);
			NGUITools.SetActive(silverRequirement.gameObject, false);
			NGUITools.SetActive(itemsRequirement.gameObject, false);
		}

		if(!isSilverEnough)
		{
			// The shortfall is the cost minus the silver owned. For example, a cost of 5000 with
			// 3200 owned passes 1800.
			AddButtonForNotEnoughResources(silverRequirement.gameObject, (int)ResourceType.Silver, (int)(nextLevel.SilverCost - (long)Game.Instance.getResource((int)ResourceType.Silver).Amount));
		}
		else if(silverRequirementButton != null)
		{
			// Once the silver is enough, the shortfall handler is removed from the button.
			silverRequirementButton.onClick.Clear();
		}

		NGUITools.SetActive(okItemsIndicator, isItemCountEnough);
		NGUITools.SetActive(notOkItemsIndicator, !isItemCountEnough);

		NGUITools.SetActive(okSilverIndicator, isSilverEnough);
		NGUITools.SetActive(notOkSilverIndicator, !isSilverEnough);

		// For 3 owned of 10 wanted, the label reads "3 / 10" and the bar reads 0.3. When no
		// quantity is wanted, only the owned count shows and the bar is full.
		int desiredQuantity = itemDef.GetRequiredQuantity(currentItem.CurrentLevel);
		ownedLabel.text = currentItem.ItemsOwned + (desiredQuantity > 0 ? " / " + desiredQuantity : string.Empty);
		ownedProgressBar.value = desiredQuantity > 0 ? (float)currentItem.ItemsOwned / desiredQuantity : 1f;

		upgradeButton.isEnabled = upgradable;
		levelLabel.text = (ScriptLocalization.Level + " " + currentItem.CurrentLevel).ToUpper();
	}

	void setUpDetails ()
	{
		SuppliesItemDefinition itemDef = currentItem.GetItemDefinition();
		SuppliesLevel nextLevel = itemDef.Levels[Mathf.Min(currentItem.CurrentLevel, itemDef.Levels.Length - 1)];
		UIHeroSuppliesListing.SetUpDetails(itemsGrid, detailPrefab, itemDef, itemDef.Levels[currentItem.CurrentLevel - 1], nextLevel, 40, 0);
		title.text = ScriptLocalization.Get(string.Format("SupplyItem{0}", itemDef.SuppliesId));
		iconSprite.spriteName = UIHeroSupplies.GetIconSupplySprite(itemDef.SuppliesId);
	}

	public void AddButtonForNotEnoughResources(GameObject go, int resourceType, int quantityNeeded)
	{
		UIWidget widget = go.GetComponent<UIWidget>();
		if(widget != null)
		{
			// The collider, drag and button components are added only on the first call.
			if(silverRequirementButton == null)
			{
				widget.gameObject.AddComponent<BoxCollider>();
				widget.gameObject.AddComponent<UIDragScrollView>();
				silverRequirementButton = widget.gameObject.AddComponent<UIButton>();
			}

			// Resizes the collider to the widget's current bounds.
			NGUITools.UpdateWidgetCollider(go);

			// The handler is bound by method name, with its two parameters set by position.
			// EventDelegate.Set replaces the existing handlers, so repeated polling does not stack
			// them.
			EventDelegate newOnClick = new EventDelegate(this, "ShowResourcesWindowForNotEnoughResources");
			newOnClick.parameters[0].value = resourceType;
			newOnClick.parameters[1].value = quantityNeeded;
			EventDelegate.Set(silverRequirementButton.onClick, newOnClick);
		}
	}

	public void ShowResourcesWindowForNotEnoughResources(int resourceType, int neededQuantity)
	{
		var itemWindow = GameManager.Instance.uiWindows.resourcesItemsQuantity.gameObject.GetComponent<UIResourcesItemsAmount>();
		itemWindow.selectedResource = resourceType;
		itemWindow.selectedQuantity = (uint) neededQuantity;
		UIWindow.Show(GameManager.Instance.uiWindows.resourcesItemsQuantity, true);
	}

	public void OnUpgradeClick()
	{
		SuppliesItemDefinition itemDef = currentItem.GetItemDefinition();
		// The target level is capped at the number of levels.
		int nexLevel = Mathf.Min(currentItem.CurrentLevel + 1, itemDef.Levels.Length);

		 // Any running equipment or supply upgrade blocks a new one. The confirm button opens the
		 // speed-up for the supply timer first, then for the equipment timer, and otherwise only
		 // closes the modal.
		 if (GameManager.isEquipmentUpgradeInProgress || GameManager.isSupplyUpgradeInProgress)
		{
			GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(
				//ok
				delegate
				{
					if (Game.Instance.UpgradeSuppliesTimer != null)
					{
						UISpeedUpItems.timerPressed = Game.Instance.UpgradeSuppliesTimer;
						UIWindow.ShowClean(GameManager.Instance.uiWindows.speedUpItems);
					}
					else if (Game.Instance.UpgradeEquipmentTimer != null)
					{
						UISpeedUpItems.timerPressed = Game.Instance.UpgradeEquipmentTimer;
						UIWindow.ShowClean(GameManager.Instance.uiWindows.speedUpItems);
					}
					else
					{
						GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
					}
				},
				// cancel
				GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal,
				//header
				I2.Loc.ScriptLocalization.EquipmentUpgradeInProgressPopupTitle,
				//description
				I2.Loc.ScriptLocalization.EquipmentUpgradeInProgressPopupDescription);

			GameManager.Instance.uiModals.generalModalWithConfirmation.CustomizeForSpeedUp();
			UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f, true);
		}
		else
		{
			// After sending the upgrade, it rebuilds the supplies window so the slots reflect the
			// change.
			GameManager.Instance.UpgradeSupply(currentItem.SuppliesId, nexLevel);
			GameManager.Instance.uiScripts.uiHeroSuppliesWindow.ReloadWindow();
			UIWindow.ShowClean(null);
		}
	}

	public void OnSpeedUpClick()
	{		
		UISpeedUpItems.timerPressed = Game.Instance.UpgradeSuppliesTimer;
		UIWindow.ShowClean(GameManager.Instance.uiWindows.speedUpItems);
	}

	void CheckEquipmentState()
	{
		// The layout is rebuilt on every tick, so changes in resources or state show within 0.2
		// seconds.
		setUpLayout();
		// With no supply upgrade running, only the upgrade button shows, enabled when upgradable.
		if(Game.Instance.UpgradeSuppliesTimer == null)
		{
			NGUITools.SetActive(upgradeButton.gameObject, true);
			NGUITools.SetActive(speedUpButton.gameObject, false);

			upgradeButton.isEnabled = upgradable;

			return;
		}

		UpgradeHeroSuppliesTimer timer = Game.Instance.UpgradeSuppliesTimer;

		if(currentItem.SuppliesId == timer.SuppliesId)
		{
			NGUITools.SetActive(upgradeButton.gameObject, false);

			// The speed-up button is hidden only when no help has been requested, the user is in
			// an alliance and this item is the one upgrading. In every other case it is shown.
			if(!timer.isHelpRequested() && Game.Instance.User.IsInAlliance && currentItem == Game.Instance.HeroCurrentSupplies.UpgradingItem)
			{
				NGUITools.SetActive(speedUpButton.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(speedUpButton.gameObject, true);
			}
		}
		else
		{
			NGUITools.SetActive(upgradeButton.gameObject, true);
			NGUITools.SetActive(speedUpButton.gameObject, false);
		}


		int requiredQuantity = currentItem.GetItemDefinition().MaxLevel > currentItem.CurrentLevel ? currentItem.GetItemDefinition().Levels[currentItem.CurrentLevel].QuantityRequired : 0;
		upgradeButton.isEnabled = upgradable;
	}
}

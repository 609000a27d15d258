/*
 * Shows a modal that lists reward items from a JSON array, with a collect button and a list that
 * scrolls up and down by itself. SetValues has to run before the object is enabled, because
 * OnEnable starts ShowItems, which reads the stored array, rebuilds one grid row per reward and
 * records the list height. Update uses that height to scroll down until the end is passed, then
 * back to the top, switching direction each time. On disable the stored values are wiped unless
 * the last SetValues call passed showFromSelf, which spares only that one disable.
 */
using System.Collections;
using I2.Loc;
using UnityEngine;

public class UICollectRewardModal : MonoBehaviour
{
	public UIButton collectButton;
	public UILabel titleLabel;
	public UILabel descriptionLabel;
	public UIScrollView scrollView;
	public UIGrid itemsGrid;
	public GameObject resourceItemGo;

	/// <summary>
	/// Set by SetValues and read once per enable by ShowItems; OnDisable usually resets it to null.
	/// </summary>
	private SimpleJson.JSONArray rewardsJSON;

	/// <summary>
	/// Direction flag for Update: false scrolls down, true scrolls back up.
	/// </summary>
	private bool reverseScroll;
	/// <summary>
	/// Total height of all rows, computed in ShowItems as row count times cell height.
	/// </summary>
	private float autoscrollOffset;
	
	/// <summary>
	/// Makes the next OnDisable keep the stored values; it is reset to false after every disable.
	/// </summary>
	private bool showFromSelf = false;
    
    void OnEnable() {
        StartCoroutine(ShowItems());
    }

    void Update()
    {
	    if (!reverseScroll)
	    {
		    scrollView.Scroll(Time.deltaTime * -0.35f);
		    // Example: 5 rows of 100 give an offset of 500; with a panel height of 300 the
		    // direction flips once clipOffset.y drops below -160.
		    if (scrollView.panel.clipOffset.y < -(autoscrollOffset - scrollView.panel.height-40f))
		    {
			    reverseScroll = true;
		    }
	    }
	    else
	    {
		    scrollView.Scroll(Time.deltaTime * 0.35f);
		    // Flips back to scrolling down once clipOffset.y rises above 40.
		    if (scrollView.panel.clipOffset.y-40f > 0f)
		    {
			    reverseScroll = false;
		    }
	    }
    }
	
    public UICollectRewardModal SetValues(EventDelegate.Callback okAction,
	    string headerText, string statementText,SimpleJson.JSONArray rewards, bool showFromSelf =false)
    {
	    // Clearing first stops callbacks from earlier uses piling up on the same button.
	    collectButton.onClick.Clear();
	    this.showFromSelf = showFromSelf;
	    if(okAction != null)
		    EventDelegate.Add(collectButton.onClick, okAction);
	    rewardsJSON = rewards;
	    titleLabel.text = headerText;
	    descriptionLabel.text = statementText;
	    return this;
    }
	
    public void CloseModal()
    {
	    UIModal.Instance.Hide(gameObject, 0f);
    }

    void OnDisable()
    {
	    if (!showFromSelf)
	    {
		    // Resets the callback, labels and rewards so a later enable without SetValues shows
		    // nothing stale.
		    SetValues(null, string.Empty, string.Empty, null);
	    }

	    showFromSelf = false;
    }

    void ClearView()
    {
	    // Always removes child 0 and stops only when the grid reports no children left.
	    while (itemsGrid.transform.childCount > 0)
	    {
		    NGUITools.Destroy(itemsGrid.transform.GetChild(0).gameObject);
	    }
    }
    
    private void AddItem(string quantity, string title, string spriteName)
    {
	    // The prefab must have children named Amount, Label and Icon; Find returns null for a
	    // missing one, and the GetComponent call on it then throws.
	    GameObject uiComponent = NGUITools.AddChild(itemsGrid.gameObject, resourceItemGo);

	    uiComponent.transform.Find("Amount").GetComponent<UILabel>().text = quantity;
	    uiComponent.transform.Find("Label").GetComponent<UILabel>().text = title;
	    uiComponent.transform.Find("Icon").GetComponent<UISprite>().spriteName = spriteName;
	    SetAnchorsItems(uiComponent);
    }
    
    private IEnumerator ShowItems()
    {
	    ClearView(); 
	    // Each node needs an id and an amount; the id is looked up in the game's item table for
	    // its title and icon.
	    foreach (SimpleJson.JSONNode r in rewardsJSON)
	    {
		    //JSON is an object
		    string id = ConvertJson.ToString(r.GetValue("id"));
		    int amount = ConvertJson.ToInt32(r.GetValue("amount"));
		    Item item = Game.Instance.Items.GetItem(id);
		    AddItem(Utils.FormatNumber(amount),item.GetTitle(),item.GetIconSpriteName());
	    }

	    // Example: 8 rows with a cellHeight of 80 give an autoscrollOffset of 640.
	    int itemNo = itemsGrid.GetChildList().Count;
	    float itemHeight = itemsGrid.cellHeight;
	    autoscrollOffset = itemNo * itemHeight;
	    itemsGrid.Reposition();
	    // Waits one frame so the repositioned grid is laid out before the scroll view measures its
	    // bounds in ResetPosition.
	    yield return new WaitForEndOfFrame();
	    scrollView.ResetPosition();

	    // Puts the view at half the horizontal range and at the top, the start point for the
	    // scrolling in Update.
	    scrollView.SetDragAmount(0.5f, 0.0f, false);
    }
    
    private void SetAnchorsItems(GameObject go)
    {
	    UIWidget widget = go.GetComponent<UIWidget>();
	    widget.leftAnchor.target = scrollView.transform;
	    // Stretches each row across the scroll view with a 40 unit inset on both sides; updating
	    // every frame keeps it fitted if the view resizes.
	    widget.leftAnchor.Set(0f, 40f);
	    widget.rightAnchor.target = scrollView.transform;
	    widget.rightAnchor.Set(1f, -40f);
	    widget.updateAnchors = UIRect.AnchorUpdate.OnUpdate;
	    widget.ResetAndUpdateAnchors();
    }
}

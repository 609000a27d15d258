/*
 * Drives a world-map screen for a faction event. It colours each entry of
 * Game.Instance.RegionsWorldDomination on the WorldMap2D by owner and contested state, shows a
 * details panel when a region is clicked, and lets the user invest flags in a contested region
 * through a slider, an input field and a button. Round data comes from
 * GameManager.Instance.RequestRegions, is written into the shared region list by SetRegions, and
 * is then drawn by ColorizeRegions. SetActiveEvent or a GoToRound overload must run before the
 * component is enabled, because OnEnable reads eventType, eventRound and the stored event to
 * choose between live mode (timer and polling) and history mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using SimpleJson;
using UnityEngine;
using System.Linq;
using I2.Loc;
using WPMF;

/// <summary>
/// Screen controller; the UI references below are assigned in the inspector, and the private fields
/// hold the event and selection state shared by the handlers, coroutines and server callbacks.
/// </summary>
public class UIWorldMap : MonoBehaviour
{
	/// <summary>
	/// Its size and position are copied onto viewport in SetViewportSize; its BoxCollider is
	/// switched on while IDeductFlags animates and switched off again when the progress bar
	/// settles.
	/// </summary>
	public UIWidget mapPositioner;
	public Transform viewport;	
	public Texture2D regionTexture;
	public Color borderColor;
	/// <summary>
	/// Copied into Region.Color by SetRegionDetails: Faction1 owners get alliesColor, every other
	/// owner gets axisColor.
	/// </summary>
	public Color alliesColor, axisColor;
	/// <summary>
	/// Copied into Region.ConflictColor by SetRegionDetails, using the same owner rule as the fill
	/// colours.
	/// </summary>
	public Color alliesColorConflict, axisColorConflict;
	/// <summary>
	/// ColorizeRegion applies these to contested regions in place of the plain texture fill,
	/// picking one by the region's owner.
	/// </summary>
	public Material contestedAxisMaterial, contestedAlliesMaterial;
	public Font regionsNameFont;

	[Header ("Round Info")]
	public UILabel timeLeft;
	public UILabel roundsText;
	/// <summary>
	/// Holds the round numbers "1" up to eventRound as strings; SelectPreviousRound parses the
	/// chosen item back to an int.
	/// </summary>
	public UIPopupList roundsPopup;

    [Header ("Region Info")]
    public Color alliesProgressBarColor, axisProgressBarColor;
	public GameObject regionInfo;
    public UILabel regionName;
    public UILabel bonusRegion;
    public GameObject leftSideArrow;
    public GameObject rightSideArrow;
    public UISprite leftSideProgressBarSprite;
    public UISprite rightSideProgressBarSprite;
    public UILabel leftSidePointsLabel;
    public UILabel rightSidePointsLabel;
    /// <summary>
    /// Slider value runs from 0 to 1 and maps linearly to 0 to Game.Instance.Flags.CurrentFlags in
    /// OnSliderChange.
    /// </summary>
    public UISlider flagSlider;
    public UIInput flagInput;
    public UISprite flagSprite;
    public UIButton investFlagsButton;
    public UIWidget progress;
    /// <summary>
    /// Its width is the user's share of progress.width; the right side shows the opposing faction.
    /// </summary>
    public UIWidget leftSide;
    public UIWidget rightSide;
    public Collider sliderBackgroundCollider;
    public UIButton sliderHandle;
    
    [Header ("Region Info Not Contested")]
     public GameObject regionNotContested;
     public UILabel regionNameNotContested;
     public UILabel bonusRegionNotContested;
    public UISprite regionSliderNotContested;

	public UIFactionInfo factionInfo;

	private List<TweenColor> contestedRegions = new List<TweenColor> ();

	private WorldDominationEvent m_activeEvent;
	private GameEventHistory m_activeEventHistory;
	/// <summary>
	/// Set by the GoToRound overloads; OnEnable uses it to start either the live timer and polling
	/// or the static history display.
	/// </summary>
	private WorldDominationEventType eventType;
	private WorldMap2D map;
	private Region activeRegion;
	/// <summary>
	/// eventId and eventRound are the keys passed to RequestRegions; eventRound is the round
	/// currently displayed, which may trail the event's warRound.
	/// </summary>
	private int eventId;
	private int eventRound;
	/// <summary>
	/// Region whose outline is currently shown, so BlinkCountryBorder can hide it before showing
	/// another.
	/// </summary>
	private Region previosBlinkRegion;
	/// <summary>
	/// Most recent DOTween sequence from IDeductFlags; ShowRegionInfo completes it so a running
	/// flag animation jumps to its end.
	/// </summary>
	private Sequence seq;
	/// <summary>
	/// Loop condition for UpdateMapStatus; OnDisable clears it so polling stops after the current
	/// wait.
	/// </summary>
	private bool updateMap;
	/// <summary>
	/// While true, the slider and input handlers leave the invest button disabled.
	/// </summary>
	private bool isAnimating;

	private void Awake ()
	{
		// DOTween is initialised here so the sequences built in IDeductFlags have it ready.
		DOTween.Init ();
		map = WorldMap2D.instance;
	}

    private void Start()
    {
        EventDelegate.Set(flagSlider.onChange, OnSliderChange);
        EventDelegate.Set(flagInput.onChange, CheckSliderInput);
        EventDelegate.Set(flagInput.onSubmit, SetSliderFromInput);
        EventDelegate.Set(investFlagsButton.onClick, InvestFlags);
        // A click on the region whose panel is already open closes both panels instead of
        // reopening them.
        map.OnCountryClick += (countryIndex, regionIndex) => {
            if(regionInfo.activeSelf && activeRegion != null && activeRegion.IDWorldMap==countryIndex){
                regionInfo.SetActive(false);
                regionNotContested.SetActive(false);
                return;
            }

            // Clicks on countries that match no event region leave the panels and selection
            // unchanged.
            Region region = Game.Instance.RegionsWorldDomination.FirstOrDefault(x => x.IDWorldMap == countryIndex);
            if (region != null) {
				activeRegion = region;
				ShowRegionInfo (countryIndex, activeRegion);
				BlinkCountryBorder (activeRegion);
            } 
		
		};
    }

	private void OnEnable ()
	{
		regionInfo.SetActive (false);
		regionNotContested.SetActive (false);

		List<string> rounds = new List<string>();
		if(eventType == WorldDominationEventType.Active){
			// The near-zero first delay runs UpdateTimer almost at once, then once per second
			// until CancelInvoke.
			InvokeRepeating ("UpdateTimer", 0.0001f, 1.0f);
			factionInfo.SetupVisualsActiveEvent ();
			// Live mode only; OnDisable removes the handler in both modes, which does nothing when
			// it was never added.
			GameManager.UpdateFlags += UpdateFlags;
		}else{
			factionInfo.SetupVisualsHistoryEvent (m_activeEventHistory);
			SetTimerHistory ();
		}
		// Rebuilds the popup list so it ends at the displayed round; with eventRound 3 the items
		// are "1", "2", "3".
		for (int i = 1; i <= eventRound; i++) {
			rounds.Add (i.ToString ());
		}
		roundsPopup.items = rounds;
		updateMap = true;
		if (eventType == WorldDominationEventType.Active)
			StartCoroutine (UpdateMapStatus ());

		// IDeductFlags turns this collider on during an animation; it is switched off here so the
		// screen does not open with it still on.
		if (mapPositioner.cachedGameObject.GetComponent<BoxCollider> ().enabled) {
			mapPositioner.cachedGameObject.GetComponent<BoxCollider> ().enabled = false;
		}
		// The viewport is sized before MapSetup centres and zooms the map inside it.
		SetViewportSize ();
		MapSetup ();
	}

	private void OnDisable ()
	{
		GameManager.UpdateFlags -= UpdateFlags;
		// Stops the polling loop, and the cancel below stops the per-second timer, so neither
		// touches the UI while it is hidden.
		updateMap = false;
		CancelInvoke ("UpdateTimer");
	}

    private void UpdateFlags()
    {
        factionInfo.UpdateFlags(string.Empty);
    }

    /// <summary>
    /// The left half always shows the user's faction and the right half the opponent. Left width is
    /// progress.width times the user's share: width 200 with 30 user points and 10 opposing points
    /// gives 150. Equal points, including 0 and 0, give half the width, which also keeps the
    /// division away from a zero total.
    /// </summary>
    private void SetSide(Region region)
    {
        if (m_activeEvent.UserFaction == Faction.Faction1)
        {
            leftSideProgressBarSprite.color = alliesProgressBarColor;
            leftSidePointsLabel.text = region.AlliedPoints.ToString();
            rightSideProgressBarSprite.color = axisProgressBarColor;
            rightSidePointsLabel.text = region.AxisPoints.ToString();
            ArrowStatus(region.AlliedPoints, region.AxisPoints);
            leftSide.SetDimensions(region.AlliedPoints == region.AxisPoints ? progress.width / 2 : (int)(progress.width * ((float)region.AlliedPoints / (region.AlliedPoints + region.AxisPoints))), leftSide.height);
        }
        else
        {
            leftSideProgressBarSprite.color = axisProgressBarColor;
            leftSidePointsLabel.text = region.AxisPoints.ToString();
            rightSideProgressBarSprite.color = alliesProgressBarColor;
            rightSidePointsLabel.text = region.AlliedPoints.ToString();
            ArrowStatus(region.AxisPoints, region.AlliedPoints);
            leftSide.SetDimensions(region.AlliedPoints == region.AxisPoints ? progress.width / 2 : (int)(progress.width * ((float)region.AxisPoints / (float)(region.AlliedPoints + region.AxisPoints))), leftSide.height);
        }
    }

    /// <summary>
    /// Requests above the current flag count are lowered to it, so asking for 50 with 20 available
    /// sends 20. Controls stay disabled until the server answers. On failure a modal is shown and
    /// the controls come back; on success IDeductFlags animates and decides what to re-enable.
    /// </summary>
    private void DeductFlags(int amount)
    {
        DisableControls();
        amount = amount > Game.Instance.Flags.CurrentFlags ? Game.Instance.Flags.CurrentFlags : amount;
        GameManager.Instance.WorldDominationPlaceFlags(activeRegion.IDPlaceFlags, m_activeEvent.warRound, amount, (bool status) =>
        {
            if (status)
            {
                StartCoroutine(IDeductFlags(amount));
            }
            else
            {
                GameManager.Instance.ShowGeneralModal("Flags", string.Empty, "Problem with investing flags");
                EnableControls();
            }
        });
    }

    private void DisableControls()
    {
        investFlagsButton.isEnabled = false;
        sliderBackgroundCollider.enabled = false;
        sliderHandle.isEnabled = false;
    }

    private void EnableControls()
    {
        investFlagsButton.isEnabled = true;
        sliderBackgroundCollider.enabled = true;
        sliderHandle.isEnabled = true;
    }

    /// <summary>
    /// Plays at most 10 flying flags. Above 10, each flag carries flags/10 points and the remainder
    /// is added once at the end. For 25 flags: 10 flags of 2 points each, plus a leftover of 5,
    /// give 25. For 7 flags: 7 flags of 1 point each. The region's points are updated at once by
    /// the full amount, while the labels and the bar catch up as the animation plays.
    /// </summary>
    private IEnumerator IDeductFlags(int flags)
    {
        isAnimating = true;
        mapPositioner.cachedGameObject.GetComponent<BoxCollider>().enabled = true;
        var maxFlagsAnimated = 10;
        var stepper = 1;
        int leftOver = 0;
        var flagsInvestedCompleted = 0;
        int animatedFlags;
        if (flags > maxFlagsAnimated) {
            animatedFlags = maxFlagsAnimated;
            stepper = (flags / (animatedFlags));
            if (flags % maxFlagsAnimated != 0) {
                leftOver = flags % maxFlagsAnimated;
            }
        } else {
            animatedFlags = flags;
        }
        var i = 0;
        var left = 0;
        // The displayed labels are the starting values; a label that fails to parse counts as 0.
        int.TryParse(leftSidePointsLabel.text, out left);
        var right = 0;
        int.TryParse(rightSidePointsLabel.text, out right);
        var selectedFlags = 0;
        int.TryParse(flagInput.value, out selectedFlags);
        if (m_activeEvent.UserFaction == Faction.Faction1)
        {
            activeRegion.AlliedPoints += flags;
        }
        else
        {
            activeRegion.AxisPoints += flags;
        }
        while (i < animatedFlags) {
            // Flags are launched one every 0.1 seconds; each jump takes one second, so several are
            // in flight at once.
            yield return new WaitForSeconds(0.1f);
            var t = NewFlag();
            seq = DOTween.Sequence();
            

            var finalPosition = leftSidePointsLabel.transform.position + new Vector3(0.15f, 0f);
            // When a flag starts, the input drops by one step and the slider follows it. When it
            // lands, the left label rises by one step and the landing counter goes up, which the
            // wait loop below checks.
            seq.Append(t.DOJump(finalPosition, 0.1f, 1, 1f).SetEase(Ease.InOutQuad).OnStart(() =>
            {
                selectedFlags -= stepper;
                flagInput.value = selectedFlags.ToString();
                SetSliderFromInput();
            }).OnComplete(() =>
             {
                left += stepper;
                leftSidePointsLabel.text = left.ToString();
                flagsInvestedCompleted += 1;
            }));
            // After landing, the clone shrinks to nothing and is destroyed, so no flag objects
            // remain.
            seq.Append(t.DOScale(Vector3.zero, 0.15f).OnComplete(() => Destroy(t.gameObject)));

            // The leftover is applied during the last launch, before any flag has landed, so later
            // landings build on it and the final label includes it.
            if (i == animatedFlags - 1) {
                if (leftOver != 0) {
                    left += leftOver;
                    selectedFlags -= leftOver;
                }

            }
            i++;
        }

        // The loop has ended with i equal to animatedFlags, so this waits until every jump has
        // fired OnComplete.
        while (flagsInvestedCompleted < i) {
            yield return new WaitForEndOfFrame();
        }
        ArrowStatus(left, right);
        // A bar already at full width is left alone. Otherwise it tweens to the new share: 30 left
        // and 10 right on a 200-wide bar gives 150. The animation state clears only when the bar
        // settles.
        if (leftSide.width == progress.width) {
            mapPositioner.cachedGameObject.GetComponent<BoxCollider>().enabled = false;
            isAnimating = false;
        } else {
            var tw = TweenWidth.Begin(leftSide, 1f, (int)(progress.width * ((float)left / (left + right))));
            EventDelegate.Set(tw.onFinished, delegate () {
                mapPositioner.cachedGameObject.GetComponent<BoxCollider>().enabled = false;
                isAnimating = false;
            });
        }
        // The slider comes back only if flags remain; the invest button is left to the slider and
        // input handlers.
        if (Game.Instance.Flags.CurrentFlags > 0) {
            sliderBackgroundCollider.enabled = true;
            sliderHandle.isEnabled = true;
        }

    }

    /// <summary>
    /// Shows the arrow on the side with more points; a tie hides both.
    /// </summary>
    private void ArrowStatus(int leftPoints, int rightPoints)
    {
        if (leftPoints > rightPoints)
        {
            NGUITools.SetActive(leftSideArrow, true);
            NGUITools.SetActive(rightSideArrow, false);
        }
        else if (leftPoints < rightPoints)
        {
            NGUITools.SetActive(leftSideArrow, false);
            NGUITools.SetActive(rightSideArrow, true);
        }
        else
        {
            NGUITools.SetActive(leftSideArrow, false);
            NGUITools.SetActive(rightSideArrow, false);
        }
    }

    /// <summary>
    /// Clones the flag sprite under leftSide, then moves it to the template's world position so
    /// each flight starts from the same spot.
    /// </summary>
    private Transform NewFlag()
    {
        Transform t = Instantiate(flagSprite.gameObject).transform;

        t.SetParent(leftSide.transform, false);
        t.position = flagSprite.transform.position;

        return t;
    }

	//Helper method to grab the decorators for a particular decorator group
	public List<CountryDecorator> GetDecorators(int groupIndex)
	{
		// Returns null when the map has no group for this index.
		var group = map.decorator.GetDecoratorGroup(groupIndex, true);
		if (group != null) return group.decorators;

		return null;
	}

	/// <summary>
	/// Keeps at most one region outline visible. Selecting the same region again changes nothing;
	/// the outlines come from ColorizeRegions and start inactive.
	/// </summary>
	void BlinkCountryBorder(Region region) {
        if (previosBlinkRegion != null && previosBlinkRegion.IDWorldMap == region.IDWorldMap) {
            return;
        }

        if (previosBlinkRegion != null && previosBlinkRegion.Border != null) {
            previosBlinkRegion.Border.SetActive(false);
        }
        previosBlinkRegion = region;

		if (region.Border != null) {
            region.Border.SetActive(true);
        }
	}

    /// <summary>
    /// Maps slider position to a flag count: 0.5 with 40 flags gives 20. A zero count disables the
    /// invest button; a positive one enables it unless an animation is running.
    /// </summary>
    private void OnSliderChange()
    {
        var max = Game.Instance.Flags.CurrentFlags;
        float val = Mathf.Lerp(0, max, flagSlider.value);
        
        uint v = ConvertJson.ToUInt32(val);
        flagInput.value = string.Format("{0}", v);

        if(v > 0)
        {
            if (!isAnimating)
            {
                investFlagsButton.isEnabled = true;
            }      
        }
        else
        {
            investFlagsButton.isEnabled = false;
        }
    }


    /// <summary>
    /// CheckSliderInput is detached while the slider moves, because the slider's change handler
    /// rewrites flagInput.value, which would otherwise run the input check again. Typing 15 with 60
    /// flags sets the slider to 0.25; empty, zero or unparseable text sets it to 0.
    /// </summary>
    private void SetSliderFromInput()
    {
        EventDelegate.Remove(flagInput.onChange, CheckSliderInput);
        float value;
        float.TryParse(flagInput.value, out value);
        var max = Game.Instance.Flags.CurrentFlags;
        if (!string.IsNullOrEmpty(flagInput.value) && value != 0)
        {    
            flagSlider.value = (float)System.Math.Round((decimal)(value / max), 6);      
        }
        else
        {          
            flagSlider.value = 0;
        }
        EventDelegate.Set(flagInput.onChange, CheckSliderInput);
    }

    /// <summary>
    /// Text that is not a whole number, and values of zero or less, are ignored.
    /// </summary>
    private void InvestFlags()
    {
        int amount;
        if (int.TryParse(flagInput.value, out amount))
        {
            if (amount > 0)
            {
                DeductFlags(amount);
            }
        }
    }

    /// <summary>
    /// Runs on each edit. Empty text is left as is. Zero or unparseable text is reset to "0" and
    /// disables the invest button. Values above the current flag count are clamped to it, and any
    /// positive value enables the button unless an animation is running.
    /// </summary>
    private void CheckSliderInput()
    {
        var value = UIInput.current.value;
        value = NGUIText.StripSymbols(value);
        var max = Game.Instance.Flags.CurrentFlags;

        if (!string.IsNullOrEmpty(value))
        {
            float parsedValue;
            if (float.TryParse(value, out parsedValue))
            {
                if (parsedValue == 0)
                {
                    UIInput.current.value = "0";
                    if (!isAnimating)
                    {
                        investFlagsButton.isEnabled = false;
                    }                 
                    return;
                }
                else if (parsedValue > max)
                {               
                    UIInput.current.value = max.ToString();
                }
                if (!isAnimating)
                {
                    investFlagsButton.isEnabled = true;
                }       
            }
            else
            {
                UIInput.current.value = "0";
                if (!isAnimating)
                {
                    investFlagsButton.isEnabled = false;
                }            
                return;
            }
        }
    }

    /// <summary>
    /// Edits decorator group 0 under the region's IDWorldMap key and creates a decorator when none
    /// exists. Contested regions get only a material; other regions drop any material and get the
    /// textured colour fill.
    /// </summary>
    private void ColorizeRegion(Region _region, Color color, Color labelColor)
    {
        var dec = map.decorator.GetCountryDecorator(0, _region.IDWorldMap.ToString());
        if (dec == null)
        {
            dec = new CountryDecorator();
        }

        if (_region.IsContested())
        {
            dec.material = _region.Side == Faction.Faction1 ? contestedAlliesMaterial : contestedAxisMaterial;
        }
        else
        {
            dec.material = null;
            dec.isColorized = true;
            dec.texture = regionTexture;
            dec.fillColor = color;
        }

        dec.hidden = false;
        dec.applyTextureToAllRegions = true;
        dec.textureScale = Vector3.one;
        // These settings apply in both cases before the decorator is stored back on the map.
        dec.textureRotation = 45;
        dec.labelOverridesColor = true;
        dec.labelColor = labelColor;
        map.decorator.SetCountryDecorator(0, _region.IDWorldMap.ToString(), dec);
    }

    /// <summary>
    /// Each call destroys every outline under the map's "Contested" child and draws new ones, so
    /// Region.Border is replaced on every redraw. Regions whose IDWorldMap has no country on the
    /// map get no outline and no colour.
    /// </summary>
    private void ColorizeRegions()
    {

        var contestedParent = map.transform.Find("Contested");

        foreach (Transform child in contestedParent)
        {
            Destroy(child.gameObject);
        }

        foreach (var item in Game.Instance.RegionsWorldDomination)
        {
            int index = map.GetCountryIndex(item.IDWorldMap.ToString());
            if (index > -1)
            {
                Country country = map.countries[index];
                GameObject borderCountry = map.DrawCountryOutline(country);
                item.Border = borderCountry;
                borderCountry.transform.SetParent(contestedParent);

                borderCountry.layer = LayerMask.NameToLayer("World Map");
                borderCountry.transform.localPosition = new Vector3(0f, 0f, -0.1f);
                borderCountry.transform.localRotation = Quaternion.Euler(Misc.Vector3zero);
                borderCountry.transform.localScale = Misc.Vector3one;

                // The ping-pong colour tween makes the outline pulse while BlinkCountryBorder
                // keeps it active.
                var tweenComponent = borderCountry.AddComponent<TweenColor>();
                tweenComponent.from = Color.black;
                tweenComponent.to = borderColor;
                tweenComponent.duration = 0.4f;
                tweenComponent.style = UITweener.Style.PingPong;
                tweenComponent.animationCurve = AnimationCurve.EaseInOut(0f, 0f, 1f, 1f);
                borderCountry.SetActive(false);

                ColorizeRegion(item, item.Color, new Color((255 / 255f), (242 / 255f), (171 / 255f)));
            }
        }
    }

    /// <summary>
    /// Same as a map click, except the region's outline is not shown.
    /// </summary>
    public void GoToRegion(int countryID, Region region)
    {
        activeRegion = region;
        ShowRegionInfo(countryID, region);
    }

    /// <summary>
    /// Completing the sequence first ends any flag animation before the panel is redrawn. For
    /// contested regions, the input is reset to every flag the user holds and the slider to full,
    /// or both are disabled when the user has none. The bar is drawn from activeRegion, which both
    /// callers set before calling. The camera then flies to the country in either case.
    /// </summary>
    public void ShowRegionInfo(int countryID, Region region)
	{
        seq.Complete();
        isAnimating = false;

        if (region != null && region.IsContested())
        {
            regionInfo.SetActive(true);
            regionNotContested.SetActive(false);

            if (Game.Instance.Flags.CurrentFlags > 0)
            {
                if(flagInput.value != "0")
                {
                    investFlagsButton.isEnabled = true;
                }             
                sliderBackgroundCollider.enabled = true;
                sliderHandle.isEnabled = true;
            }
            else
            {
                investFlagsButton.isEnabled = false;
                sliderBackgroundCollider.enabled = false;
                sliderHandle.isEnabled = false;
            }
            flagSlider.value = Game.Instance.Flags.CurrentFlags > 0 ? 1 : 0;
            flagInput.value = Game.Instance.Flags.CurrentFlags.ToString();

            regionName.text = region.Name;
            bonusRegion.text = region.BonusAmount + "% " + ScriptLocalization.Get(Bonuses.Names[(int)region.BonusType]);
            SetSide(activeRegion);
        }

        if (region != null && !region.IsContested())
        {
            regionInfo.SetActive(false);
            regionNotContested.SetActive(true);

            regionNameNotContested.text = region.Name;
            bonusRegionNotContested.text = region.BonusAmount + "% " + ScriptLocalization.Get(Bonuses.Names[(int)region.BonusType]);
            // The bar for a region that is not contested takes a fixed colour chosen by the owning
            // side.
            regionSliderNotContested.color = region.Side == Faction.Faction1 ? new Color(48 / 255f, 89 / 255f, 240 / 255f, 1) : new Color(240 / 255f, 48 / 255f, 52 / 255f, 1);
        }

		// Flies to the country over 0.7 seconds at the zoom that fits its extents.
		var zoomMax = map.GetCountryRegionZoomExtents (countryID);
		map.FlyToCountry (countryID, 0.7f, zoomMax);
	}

    private void HighlightRegion(int countryIndex, int regionIndex)
    {
    }

	/// <summary>
	/// Hides cities and outlines, resets the view, gives matched map countries their region names
	/// (skipping empty names), then redraws labels and colours.
	/// </summary>
	private void MapSetup ()
	{
		map.showCities = false;
		map.showOutline = false;
		map.CenterMap ();
		map.SetZoomLevel (1);
        int index = -1;
		foreach (var item in Game.Instance.RegionsWorldDomination) {
			index = map.GetCountryIndex (item.IDWorldMap.ToString ());
			if (index > -1) {
				var name = item.Name;
				if (!string.IsNullOrEmpty (name))
					map.countries [index].name = name;
			}
		}
		map.RedrawMapLabels ();
	    ColorizeRegions();
	}

    /// <summary>
    /// Alternates the fill between the normal and conflict colours, 1.2 seconds then 1 second, for
    /// as long as the region stays contested.
    /// </summary>
    private IEnumerator BlinkCountry(Region region, CountryDecorator dec)
    {
        while (region.IsContested())
        {
            dec.fillColor = region.Color;
            map.decorator.ForceUpdateDecorators();
            yield return new WaitForSeconds(1.2f);
            dec.fillColor = region.ConflictColor;
            map.decorator.ForceUpdateDecorators();
            yield return new WaitForSeconds(1f);
        }
    }

	/// <summary>
	/// The viewport is scaled to the widget's pixel size and moved down by half its height: a
	/// widget 400 high at y 0 puts the viewport at y -200, with z fixed at -50.
	/// </summary>
	private void SetViewportSize ()
	{
		viewport.localScale = new Vector3 (mapPositioner.width, mapPositioner.height, 1);
		var offsetY = mapPositioner.cachedTransform.localPosition.y - mapPositioner.height / 2;
		viewport.localPosition = new Vector3 (mapPositioner.cachedTransform.localPosition.x, offsetY, -50f);
	}

	/// <summary>
	/// A finished event always shows its last round as both current and total.
	/// </summary>
	private void SetTimerHistory()
    {
		timeLeft.text = ScriptLocalization.FlagsEventFinished;
		roundsText.text = eventRound + "/" + eventRound + " " + ScriptLocalization.FlagsRounds;
	
	}

	/// <summary>
	/// A round ends at StartDate plus roundTime times warRound seconds: with a round time of 3600
	/// and round 2, that is 7200 seconds after the start. The clock is UTC plus the game's time
	/// offset. When the round's time is used up, warRound is advanced, added to the popup and
	/// reloaded. A displayed round older than warRound only shows the round-finished text. After
	/// the event ends, CancelInvoke with no argument stops every pending invoke on this component.
	/// </summary>
	private void UpdateTimer ()
	{
		if (m_activeEvent.warRound > eventRound) {
			timeLeft.text = ScriptLocalization.FlagsRoundFinished;
			roundsText.text = eventRound + "/" + m_activeEvent.totalRounds + " " + ScriptLocalization.FlagsRounds;
			return;
		}
		var activeEvent = m_activeEvent;
		var localTime = DateTime.UtcNow + Game.Instance.TimeOffset;
		if (localTime > activeEvent.FinishDate) {
			timeLeft.text = ScriptLocalization.FlagsEventFinished;
			roundsText.text = activeEvent.totalRounds + "/" + activeEvent.totalRounds + " " + ScriptLocalization.FlagsRounds;
			CancelInvoke();
			return;
		}
		// Before the event starts, the timer and round labels are hidden.
		if (activeEvent.StartDate > localTime) {
			timeLeft.gameObject.SetActive (false);
            roundsText.gameObject.SetActive (false);
			return;
		} 

        timeLeft.gameObject.SetActive (true);
        roundsText.gameObject.SetActive (true);
		TimeSpan timeLeftInRound = new System.TimeSpan ();
		var roundSeconds = activeEvent.roundTime * activeEvent.warRound;
		timeLeftInRound = activeEvent.StartDate.AddSeconds (roundSeconds).Subtract (localTime);
		if (timeLeftInRound <= TimeSpan.Zero) {
			activeEvent.warRound++;
			roundsPopup.AddItem(activeEvent.warRound.ToString());
			GoToRound (activeEvent, (bool status) => {
				if (status) {
					regionInfo.SetActive (false);
					ColorizeRegions ();
				}
			});
		} else {
            timeLeft.text = Utils.FormatTime((float)timeLeftInRound.TotalSeconds);
			roundsText.text = activeEvent.warRound + "/" + activeEvent.totalRounds + " " + ScriptLocalization.FlagsRounds;
		}
	}

	/// <summary>
	/// Stores the event and rebuilds the round list but leaves eventType untouched; that is set by
	/// the GoToRound overloads.
	/// </summary>
	public void SetActiveEvent (WorldDominationEvent _event)
	{
		m_activeEvent = _event;
		eventRound = _event.warRound;
        eventId = _event.eventID;
		
		List<string> rounds = new List<string>();
		for (int i = 1; i <= eventRound; i++) {
			rounds.Add (i.ToString ());
		}
		roundsPopup.items = rounds;
	}

	/// <summary>
	/// Switches to live mode and loads the event's current round. Colouring is left to the
	/// callback, and a failed request closes all windows.
	/// </summary>
	public void GoToRound (WorldDominationEvent activeEvent, System.Action<bool> callback = null)
	{
		eventType = WorldDominationEventType.Active;
		m_activeEvent = activeEvent;
        eventId = activeEvent.eventID;
        eventRound = activeEvent.warRound;
		roundsPopup.Set (eventRound.ToString(), false);
		roundsText.text = eventRound + "/" + activeEvent.totalRounds + " " + ScriptLocalization.FlagsRounds;
		GameManager.Instance.RequestRegions (eventId, this.eventRound, (bool status, JSONNode message) => {
			if (status) {
				SetRegions (message);
				if (callback != null)
					callback.Invoke (true);
			} else {
				UIWindow.CloseAll ();
			}
		});
	}

	/// <summary>
	/// History mode shows the final round and colours the map itself after the callback; a failed
	/// request closes all windows.
	/// </summary>
	public void GoToRound (GameEventHistory historyEvent, System.Action<bool> callback = null)
	{
		eventType = WorldDominationEventType.History;
		m_activeEventHistory = historyEvent;
        eventId = historyEvent.Id;
        eventRound = historyEvent.Rounds;
        roundsPopup.Set (eventRound.ToString(), false);
		roundsText.text = eventRound + "/" + eventRound + " " + ScriptLocalization.FlagsRounds;
		GameManager.Instance.RequestRegions (eventId, eventRound, (bool status, JSONNode message) => {
			if (status) {
				SetRegions (message);
				if (callback != null)
					callback.Invoke (true);
				ColorizeRegions ();
			} else {
				UIWindow.CloseAll ();
			}
		});
	}

	/// <summary>
	/// Loads the round picked in the popup; its items are numeric strings, so the parse succeeds.
	/// Total rounds come from whichever event matches the current mode.
	/// </summary>
	public void SelectPreviousRound()
	{
		this.eventRound = int.Parse (roundsPopup.value);
		roundsPopup.Set (this.eventRound.ToString(), false);
		int totalRounds = eventType == WorldDominationEventType.Active ? m_activeEvent.totalRounds : m_activeEventHistory.Rounds; 
		roundsText.text = eventRound + "/" + totalRounds + " " + ScriptLocalization.FlagsRounds;
		GameManager.Instance.RequestRegions (eventId, eventRound, (bool status, JSONNode message) => {
			if (status) {
				SetRegions (message);
				regionInfo.SetActive (false);
				ColorizeRegions ();
			} else {
				UIWindow.CloseAll ();
			}
		});
	}

	/// <summary>
	/// Rows are matched to RegionsWorldDomination by enumeration order, so the n-th row updates the
	/// n-th region; the reply must list regions in the same order.
	/// </summary>
	public void SetRegions (JSONNode details)
	{
		var rows = DictionaryExtensions.GetValue(details, "rows") as JSONNode;
		var regionIndex = 0;
        foreach (KeyValuePair<string,JSONNode> row in rows.NodesWithKeys) {
            SetRegionDetails(row.Value, regionIndex);
            regionIndex += 1;
        }
			
	}

    /// <summary>
    /// The owner value becomes Side and sets the colours. Defender flags are credited to the
    /// owner's side and attacker flags to the other side; any owner other than the two factions
    /// gets zero points.
    /// </summary>
    private void SetRegionDetails(JSONNode details, int regionIndex)
    {
        Game.Instance.RegionsWorldDomination[regionIndex].Side = (Faction)ConvertJson.ToInt32(DictionaryExtensions.GetValue(details, "owner"));
        Game.Instance.RegionsWorldDomination[regionIndex].Color = Game.Instance.RegionsWorldDomination[regionIndex].Side == Faction.Faction1 ? alliesColor : axisColor;
        Game.Instance.RegionsWorldDomination[regionIndex].ConflictColor = Game.Instance.RegionsWorldDomination[regionIndex].Side == Faction.Faction1 ? alliesColorConflict : axisColorConflict;

        switch (Game.Instance.RegionsWorldDomination[regionIndex].Side)
        {
            case Faction.Faction1:
                Game.Instance.RegionsWorldDomination[regionIndex].AlliedPoints = ConvertJson.ToInt32(DictionaryExtensions.GetValue(details, "defenderFlags"));
                Game.Instance.RegionsWorldDomination[regionIndex].AxisPoints = ConvertJson.ToInt32(DictionaryExtensions.GetValue(details, "attackerFlags"));
                break;
            case Faction.Faction2:
                Game.Instance.RegionsWorldDomination[regionIndex].AlliedPoints = ConvertJson.ToInt32(DictionaryExtensions.GetValue(details, "attackerFlags"));
                Game.Instance.RegionsWorldDomination[regionIndex].AxisPoints = ConvertJson.ToInt32(DictionaryExtensions.GetValue(details, "defenderFlags"));
                break;
            default:
                Game.Instance.RegionsWorldDomination[regionIndex].AlliedPoints = 0;
                Game.Instance.RegionsWorldDomination[regionIndex].AxisPoints = 0;
                break;
        }

        Game.Instance.RegionsWorldDomination[regionIndex].Status = ConvertJson.ToString(DictionaryExtensions.GetValue(details, "status"));
    }

    /// <summary>
    /// Every five seconds, reloads the event's current round into the region list and refreshes the
    /// open panel; it does not recolour the map.
    /// </summary>
    private IEnumerator UpdateMapStatus()
    {
        while (updateMap)
        {
            GoToRound(m_activeEvent, (bool status) =>
            {
                if (status && regionInfo.activeSelf)
                {
                    UpdateRegionDetails(activeRegion);
                }
            });
            yield return new WaitForSeconds(5f);
        }
    }

    /// <summary>
    /// Same left and right mapping as SetSide, but the bar tweens over one second. It is left
    /// unchanged when both sides have zero points, which avoids dividing by a zero total.
    /// </summary>
    private void UpdateRegionDetails(Region region)
    {
        if (m_activeEvent.UserFaction == Faction.Faction1)
        {
            leftSidePointsLabel.text = region.AlliedPoints.ToString();
            rightSidePointsLabel.text = region.AxisPoints.ToString();
            ArrowStatus(region.AlliedPoints, region.AxisPoints);
            if (region.AlliedPoints + region.AxisPoints != 0)
            {
                TweenWidth.Begin(leftSide, 1f, (int)(progress.width * ((float)region.AlliedPoints / (region.AlliedPoints + region.AxisPoints))));
            }
        }
        else
        {
            leftSidePointsLabel.text = region.AxisPoints.ToString();
            rightSidePointsLabel.text = region.AlliedPoints.ToString();
            ArrowStatus(region.AxisPoints, region.AlliedPoints);
            if (region.AxisPoints + region.AlliedPoints != 0)
            {
                TweenWidth.Begin(leftSide, 1f, (int)(progress.width * ((float)region.AxisPoints / (region.AxisPoints + region.AlliedPoints))));
            }
        }
    }
}

/*
 * Shows one wonder title row, in two modes. SetShowValues is the view mode: the active icon and
 * player panel appear only when someone holds the title. SetAssignValues is the assign mode: the
 * icons are swapped, the active icon's scale tween plays, and the row's button works only while
 * the title is free. AssignTitle targets the castle on the currently active kingdom tile, asks for
 * confirmation and sends the assignment with the title id stored by the last Set call. The server
 * result comes back through AssignTitleCallback.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using UnityEngine;

public class UIWonderTitleItem : MonoBehaviour
{
    [Header("Components")] public UILabel titleName;
    public UILabel titleDescription;
    public UISprite inactiveIcon;
    public GameObject inactiveNoPlayer;
    public UISprite activeIcon;
    public GameObject activePlayer;
    public UILabel assignedPlayerLabel;
    public UISprite activePlayerBackground;
    public Color32 greenColor = Color.green;
    public Color32 yellowColor = Color.yellow;
    public Color32 redColor = Color.red;
    /// <summary>
    /// Stays -1 until one of the Set methods stores the enum value; AssignTitle sends it as the
    /// title id.
    /// </summary>
    private int currentTitleId = -1;

    public void SetShowValues(WonderTitleKind titleKind, WonderTitle details)
    {
        // The localization key is "The" plus the enum name, and the sprite name is "the" plus the
        // same name.
        titleName.text = ScriptLocalization.Get("The" + titleKind.ToString());
        titleDescription.text = GettitleBonusesString(details);
        inactiveIcon.spriteName = activeIcon.spriteName = "the" + titleKind.ToString();
        currentTitleId = (int) titleKind;
        bool assigned = details.AssignedPlayer != null;
        NGUITools.SetActive(activePlayer.gameObject, assigned);
        NGUITools.SetActive(inactiveNoPlayer.gameObject, !assigned);
        NGUITools.SetActive(activeIcon.gameObject, assigned);
        NGUITools.SetActive(inactiveIcon.gameObject, !assigned);
        TweenScale tween = activeIcon.GetComponent<TweenScale>();
        // Resets and stops the tween so a row reused from assign mode shows its icon at rest.
        tween.ResetToBeginning();
        tween.enabled = false;
        if (assigned)
        {
            assignedPlayerLabel.text = ScriptLocalization.WonderTitleAssignedTo + " <" +
                                       details.AssignedPlayer.Value.AllianceAcronym + ">" +
                                       details.AssignedPlayer.Value.UserName;
            // Title ids below 10 get the green background and all others the red one.
            activePlayerBackground.color = currentTitleId < 10 ? greenColor : redColor;
        }
    }

    public void SetAssignValues(WonderTitleKind titleKind, WonderTitle details)
    {
        titleName.text = ScriptLocalization.Get("The" + titleKind.ToString());
        titleDescription.text = GettitleBonusesString(details);
        inactiveIcon.spriteName = activeIcon.spriteName = "the" + titleKind.ToString();
        currentTitleId = (int) titleKind;
        bool assigned = details.AssignedPlayer != null;
        NGUITools.SetActive(activePlayer.gameObject, assigned);
        NGUITools.SetActive(inactiveNoPlayer.gameObject, false);
        // The icons are swapped compared with view mode: a free title shows the active icon, so
        // the pulsing icon marks titles that can be assigned.
        NGUITools.SetActive(activeIcon.gameObject, !assigned);
        NGUITools.SetActive(inactiveIcon.gameObject, assigned);
        TweenScale tween = activeIcon.GetComponent<TweenScale>();
        tween.ResetToBeginning();
        tween.enabled = true;
        tween.PlayForward();
        // Turns off the row's button for an assigned title, so AssignTitle can only be reached for
        // free ones.
        GetComponent<UIButton>().enabled = !assigned;
        if (assigned)
        {
            assignedPlayerLabel.text = ScriptLocalization.WonderTitleAssignedTo + " <" +
                                       details.AssignedPlayer.Value.AllianceAcronym + ">" +
                                       details.AssignedPlayer.Value.UserName;
            activePlayerBackground.color = currentTitleId < 10 ? greenColor : redColor;
        }
    }

    public void AssignTitle()
    {
        // The active tile is expected to hold a castle; for any other cache type the cast gives
        // null and the next line throws.
        CastleCacheResource castleTile =
            GameManager.Instance.activeKingdomTile.cacheResource as CastleCacheResource;
        string targetPlayerName = castleTile.AllianceAcronym + castleTile.OwnerName;
        GameManager.Instance.uiModals.generalModalWithConfirmation.SetValues(() =>
        {
            // On confirm, sends the castle's real kingdom id, owner id and this row's title id,
            // then closes the modal without waiting for the reply.
            GameManager.Instance.AssignTitle(
                Game.Instance.Kingdoms.GetRealKingdomId(castleTile.GridPosition),
                castleTile.OwnerID, currentTitleId, AssignTitleCallback);
            GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal();
        }, () => { GameManager.Instance.uiModals.generalModalWithConfirmation.CloseModal(); },
            ScriptLocalization.AssignTitleConfirmationTitle,
            ScriptLocalization.AssignTitleConfirmationText, false);
        // The modal is shown from a coroutine so that it opens only after the current frame ends.
        StartCoroutine(ShowModalWithConfirmation());
    }

    void AssignTitleCallback(bool completed)
    {
        // On success goes back one window; on failure the window stays open and an error
        // notification is shown.
        if (completed)
            UIWindow.GoBack();
        else
        {
            UINotification.Instance.Show(ScriptLocalization.ActionNotCompleted,
                ScriptLocalization.WonderTitleError, "error_icon");
        }
    }

    public static string GettitleBonusesString(WonderTitle details)
    {
        // Example: pairs {-1: 10, 3: 5} give "10% " plus the all-resources text, then ", 5% " plus
        // the text for HeroSkill with the Bonuses.Type name of 3. An empty list makes Aggregate
        // throw InvalidOperationException.
        return details.BonusesList.Select(x =>
                x.Value + "% " + (x.Key == -1
                    ? ScriptLocalization.Get("HeroSkillAllResources")
                    : ScriptLocalization.Get("HeroSkill" + ((Bonuses.Type) x.Key).ToString())))
            .Aggregate((i, j) => i + ", " + j);
    }
    
    IEnumerator ShowModalWithConfirmation()
    {
        yield return new WaitForEndOfFrame();        
        UIModal.Instance.Show(GameManager.Instance.uiModals.generalModalWithConfirmation.gameObject, 0f, true);
    }
}

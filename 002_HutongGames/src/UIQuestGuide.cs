/*
 * Stores the target and settings for a quest guide run by a PlayMaker FSM on the same object. Each
 * Set overload hides the recommended-quest arrow, stores the data for one guide kind (building,
 * troop training or research), stores the target tile and then activates the object so the FSM can
 * read the public fields. Disabling clears the tile and marks the FSM to restart on its next
 * enable, so each guide runs from its first state.
 */
using UnityEngine;
using System;

public class UIQuestGuide : MonoBehaviour
{
    public PlayMakerFSM fsm;
    public Transform targetTile;

    [Header("Build / Upgrade Guide")]
    public int buildingId;
    public string buildingName;

    [Header("Train Guide")]
    public int troopTier;
    public int troopType;

    [Header("Research Guide")]
    public ResearchTypes.Type researchID;

    public enum GuideType
    {
        None,
        Build,
        Upgrade,
        Research,
        Train
    }

    public void Set(Transform tile, int buildingId = -1)
    {
        HideQuestArrow();

        GameManager.Instance.uiComponents.highlightRecommendedQuest.GetComponent<UIRecommendedQuest>().DeactivateArrow();

        // An id of zero or less leaves the building id and name from the previous call unchanged.
        if (buildingId > 0)
        {
            // The name is the BuildingsEnum member name for that id.
            buildingName = ((BuildingsTypes.BuildingsEnum)buildingId).ToString();
            this.buildingId = buildingId;
        }

        targetTile = tile;
        gameObject.SetActive(true);
    }

    public void Set(Transform tile, string type, int tier)
    {
        HideQuestArrow();

        troopTier = ConvertJson.ToInt32(tier);

        // Maps the type string to a number from 1 to 4; any other string keeps troopType from the
        // previous call.
        switch (type)
        {
            case "infantry":
                troopType = 1;
                break;
            case "ranged":
                troopType = 2;
                break;
            case "cavalry":
                troopType = 3;
                break;
            case "siege":
                troopType = 4;
                break;
        }

        targetTile = tile;
        gameObject.SetActive(true);
    }

    public void Set(Transform tile, ResearchTypes.Type researchId)
    {
        HideQuestArrow();

        researchID = researchId;

        targetTile = tile;
        gameObject.SetActive(true);
    }

    void OnDisable()
    {
        targetTile = null;
        // Set here as well as in CloseGuide, so any deactivation, not only CloseGuide, makes the
        // FSM start over.
        fsm.Fsm.RestartOnEnable = true;
    }

    public void CloseGuide()
    {
        fsm.Fsm.RestartOnEnable = true;
        gameObject.SetActive(false);
    }

    private void HideQuestArrow()
    {
        GameManager.Instance.uiComponents.highlightRecommendedQuest.GetComponent<UIRecommendedQuest>().DeactivateArrow();
    }
}

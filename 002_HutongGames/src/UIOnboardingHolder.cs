/*
 * Holds the onboarding tutorials and quest guides and records which of each is active. Each
 * SetQuestGuide overload picks one guide, makes it currentGuide and points it at a tile. The
 * overloads differ in the target they take: a building id, a unit type with a tier, or a research
 * id.
 */
using UnityEngine;

public class UIOnboardingHolder : MonoBehaviour
{
    [Header("Running Variables")]
    [ReadOnly]
    public UIOnboarding curentOnboarding;
    [ReadOnly]
    public UIQuestGuide currentGuide;

    [Header("Tutorials and Guides")]
    public UIOnboarding onboardingTutorial;
    public UIOnboarding train;
    public UIOnboarding research;

    public UIQuestGuide buildGuide;
    public UIQuestGuide upgradeGuide;
    public UIQuestGuide trainGuide;
    public UIQuestGuide researchGuide;

    public void SetCurrentOnboarding()
    {
        curentOnboarding = onboardingTutorial;
    }

    public void SetQuestGuide(UIQuestGuide.GuideType guideType, Transform tile, int buildingId = -1)
    {
        // No guide is placed while the kingdom view is active; guide types not listed below leave
        // currentGuide unchanged.
        if (GameManager.activeView == GameManager.Instance.uiWindows.kingdomView)
            return;

        switch (guideType)
        {
            case UIQuestGuide.GuideType.Build:
                currentGuide = buildGuide;
                buildGuide.Set(tile, buildingId);
                break;
            case UIQuestGuide.GuideType.Upgrade:
                currentGuide = upgradeGuide;
                upgradeGuide.Set(tile, buildingId);
                break;
            case UIQuestGuide.GuideType.Research:
                currentGuide = researchGuide;
                researchGuide.Set(tile, buildingId);
                break;
        }
    }

    public void SetQuestGuide(UIQuestGuide.GuideType guideType, Transform tile, string type, int tier)
    {
        // guideType is not read; this overload always uses the train guide.
        currentGuide = trainGuide;
        trainGuide.Set(tile, type, tier);
    }

    public void SetQuestGuide(UIQuestGuide.GuideType guideType, Transform tile, ResearchTypes.Type researchId)
    {
        // Always uses the research guide, whatever guideType is.
        currentGuide = researchGuide;
        researchGuide.Set(tile, researchId);
    }
}

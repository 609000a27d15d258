/*
 * Each time the window is enabled, it shows the member list to users in an alliance and the
 * join-alliance panel to everyone else.
 */
using UnityEngine;

public class UIMarketplaceWindow : MonoBehaviour
{
    public GameObject memberList;
    public GameObject joinAlliance;

    void OnEnable()
    {
        if (Game.Instance.User.IsInAlliance) {
            NGUITools.SetActive(memberList, true);
            NGUITools.SetActive(joinAlliance, false);
        } else {
            NGUITools.SetActive(memberList, false);
            NGUITools.SetActive(joinAlliance, true);
        }
    }
}

/*
 * Lists the bonuses in a scrollable table, with a heading row for each category followed by a row
 * for each of its bonus ids. The rows are built on the first enable, and later enables only
 * refresh the values of the rows already built. buffBonuses keeps the bonus rows so they can be
 * refreshed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class UIBuffsWindow : MonoBehaviour
{
    public UITable table;
    public UIScrollView scrollView;
    public GameObject categoryPrefab;
    public GameObject bonusPrefab;

    List<UIBuffBonus> buffBonuses = new List<UIBuffBonus>();

    void OnEnable()
    {
        // An empty table means the rows were never built. Any child at all means they exist, so
        // only their values are reloaded.
        if(table.GetChildList().Count() > 0)
        {
            UpdateView();
        }
        else
        {
            CreateView();
        }
    }

    void CreateView()
    {
        foreach(var category in Bonuses.Categories)
        {
            AddCategoryRow(category.Key);

            // Each category's value is a list of bonus ids, and one row is added for each id in
            // order.
            for(int i = 0; i < category.Value.Count(); i++)
            {
                AddBonusRow(category.Value[i]);
            }
        }
    }

    void UpdateView()
    {
        for(int i = 0; i < buffBonuses.Count(); i++)
        {
            // Calling Set again with the row's own stored id reads the bonus value again.
            buffBonuses[i].Set(buffBonuses[i].bonusId);
        }
    }

    public void AddCategoryRow(string categoryName)
    {
        GameObject listEl = NGUITools.AddChild(table.gameObject, categoryPrefab);
        listEl.name = "Category_" + categoryName;

        UIWidget w = listEl.GetComponent<UIWidget>();
        UIBuffCategory component = listEl.GetComponent<UIBuffCategory>();
        component.Set(categoryName);

        // Heading rows sit flush with the scroll view's edges, while bonus rows further down are
        // inset by 10 on each side.
        w.leftAnchor.target = this.scrollView.transform; 
        w.rightAnchor.target = this.scrollView.transform; 
        w.leftAnchor.absolute = 0; 
        w.rightAnchor.absolute = 0;
        w.ResetAndUpdateAnchors();
        // The table is repositioned after every added row, so the layout is current even partway
        // through building.
        table.Reposition();
    }
    
    public void AddBonusRow(int bonusId)
    {
        GameObject listEl = NGUITools.AddChild(table.gameObject, bonusPrefab);
        listEl.name = name;
        
        UIWidget w = listEl.GetComponent<UIWidget>();
        UIBuffBonus component = listEl.GetComponent<UIBuffBonus>();
        component.Set(bonusId);
        buffBonuses.Add(component);

        
        w.leftAnchor.target = this.scrollView.transform; 
        w.rightAnchor.target = this.scrollView.transform; 
        w.leftAnchor.absolute = 10; 
        w.rightAnchor.absolute = -10;
        w.ResetAndUpdateAnchors();
        table.Reposition();
    }
}

/*
 * Holds one map region's state: its ids, owning side, neighbour ids, colours, per-side points, a
 * status string and a bonus. The constructor fills everything except ConflictColor and Border, and
 * the display name is localized each time it is read.
 */
using UnityEngine;
using I2.Loc;

public class Region
{
    public int IDPlaceFlags { get; set; }

    public int IDWorldMap { get; set; }

    private string _name;
    public Faction Side { get; set; }
    public int[] Neighbours { get; set; }
    
    public Color Color { get; set; }
    
    public Color ConflictColor { get; set; }
    
    public int AlliedPoints { get; set; }
    public int AxisPoints { get; set; }
    public string Status { get; set; }

    public Bonuses.Type BonusType { get; set; }
    public int BonusAmount { get; set; }
    public GameObject Border { get; set; }
    
    /// <summary>
    /// Looks up the stored key through ScriptLocalization on every read, so the name follows the
    /// current language.
    /// </summary>
    public string Name
    {
        get { return ScriptLocalization.Get(_name); }
    }


    public Region(int _IDPlaceFlags, int _IDWorldMap, string _name, Faction _side, int[] _neighbours, Color _color, string _status, int _alliedPoints, int _axisPoints, Bonuses.Type _bonusType, int _bonusAmount)
    {
        this.IDPlaceFlags = _IDPlaceFlags;
        this.IDWorldMap = _IDWorldMap;
        this._name = _name;
        this.Side = _side;
        this.Neighbours = _neighbours;
        this.Color = _color;
        this.Status = _status;
        this.AlliedPoints = _alliedPoints;
        this.AxisPoints = _axisPoints;
        this.BonusType = _bonusType;
        this.BonusAmount = _bonusAmount;
    }


    /// <summary>
    /// Uses an exact, case-sensitive match: "contested" gives true, while "Contested" or a null
    /// status gives false.
    /// </summary>
    public bool IsContested()
    {
        if (Status == "contested")
            return true;
        return false;
    }    
}

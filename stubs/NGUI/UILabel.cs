// Stand-in for NGUI's UILabel: keeps the text and font style a script sets.
using UnityEngine;

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public FontStyle fontStyle { get; set; }

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}

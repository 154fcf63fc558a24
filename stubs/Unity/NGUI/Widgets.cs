// Stand-in for the NGUI plug-in's widgets and controls (UIWidget, UILabel, UISprite, UIAtlas, UIButton, UIInput,
// UIToggle, UIProgressBar, UIScrollBar). Nothing is drawn; each keeps the state the scripts set and read.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    [SerializeField] Color mColor = Color.white;
    [SerializeField] int mWidth = 100;

    public Color color { get { return mColor; } set { mColor = value; } }

    public float alpha { get { return mColor.a; } set { mColor.a = value; } }

    public int width { get { return mWidth; } }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }
}

/// <summary>A sprite atlas asset (art that is not here).</summary>
public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIWidget
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

/// <summary>A clickable control; clicks reach its object's UIEventListener through SendMessage("OnClick").</summary>
public class UIButton : MonoBehaviour
{
}

public class UIInput : MonoBehaviour
{
    [SerializeField] string mValue = "";

    public string value { get { return mValue; } set { mValue = value ?? ""; } }
}

public class UIToggle : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] bool mValue;

    /// <summary>Setting a different value runs onChange.</summary>
    public bool value
    {
        get { return mValue; }
        set
        {
            if (mValue == value) return;
            mValue = value;
            EventDelegate.Execute(onChange);
        }
    }

    void OnClick() { value = !value; }
}

public class UIProgressBar : MonoBehaviour
{
    [SerializeField] float mValue;

    /// <summary>Kept within 0..1.</summary>
    public float value { get { return mValue; } set { mValue = value < 0f ? 0f : value > 1f ? 1f : value; } }
}

public class UIScrollBar : UIProgressBar
{
}

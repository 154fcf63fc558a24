// Stand-in for the NGUI plug-in's containers: UIGrid, UIScrollView, UIPanel, UITextList.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Lays its active children out in a column, one cell apart, in name order (the screens' grids sort
/// alphabetically, so rows are named 000, 001...), on the update after repositionNow is set.</summary>
public class UIGrid : MonoBehaviour
{
    public bool repositionNow;
    public float cellHeight = 200f;

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf) children.Add(transform.GetChild(i));
        }
        // A stable sort: rows with the same name keep their order.
        int row = 0;
        foreach (var child in children.OrderBy(c => c.name, System.StringComparer.Ordinal))
        {
            child.localPosition = new Vector3(0f, -row * cellHeight);
            row++;
        }
    }
}

/// <summary>Moves its content (its own transform). No content bounds are measured, so the bars keep the values
/// set on them.</summary>
public class UIScrollView : MonoBehaviour
{
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;

    Vector3 mStart;

    void Awake() { mStart = transform.localPosition; }

    public void MoveRelative(Vector3 relative) { transform.localPosition = transform.localPosition + relative; }

    /// <summary>Moves the content back to where it started.</summary>
    public void ResetPosition() { transform.localPosition = mStart; }

    /// <summary>A scroll-wheel step: moves the content vertically by delta.</summary>
    public void Scroll(float delta) { MoveRelative(new Vector3(0f, delta)); }

    public void UpdateScrollbars() { }
}

public class UIPanel : MonoBehaviour
{
    /// <summary>Redraws the panel's widgets; nothing is drawn here.</summary>
    public void Refresh() { }
}

/// <summary>A text list writing its paragraphs, one a line, into textLabel.</summary>
public class UITextList : MonoBehaviour
{
    public UILabel textLabel;

    readonly List<string> mParagraphs = new List<string>();
    float mScroll;

    public void Add(string text)
    {
        mParagraphs.Add(text);
        if (textLabel != null) textLabel.text = string.Join("\n", mParagraphs);
    }

    public void Clear()
    {
        mParagraphs.Clear();
        if (textLabel != null) textLabel.text = string.Empty;
    }

    /// <summary>Scroll position, 0 (top) .. 1 (bottom).</summary>
    public float scrollValue { get { return mScroll; } set { mScroll = value < 0f ? 0f : value > 1f ? 1f : value; } }
}

/*
 * Creates three GUISkin copies for the reporter's toolbar, log and graph scroll views from
 * images.reporterScrollerSkin, then sets fixed widths and heights on each scrollbar and its thumb.
 * The layout methods all fill the log and graph skins with the passed size; they differ in the
 * toolbar's four constant sizes and in the IsInit value they leave. Each call replaces all three
 * fields with new copies. IsInit, SetIsInit and GetIsInit all share the tt field.
 */
using UnityEngine;
using UnityLogsViewer;

public class ReporterScrollerSkins
{
    public GUISkin ToolbarScroller;
    public GUISkin LogScroller;
    public GUISkin GraphScroller;
    
    /// <summary>
    /// Backing field for IsInit; false until a layout method sets it.
    /// </summary>
    bool tt = false;
    public bool IsInit { get => this.tt; private set => this.tt = value; }

    /// <summary>
    /// Leaves IsInit true; of the layout methods, only this one and InitializeScrollers do so.
    /// </summary>
    public void ApplyActiveScrollerLayout(ReporterGUIImages images, float scale, float size)
    {
        this.IsInit = true;
        var skin = images.reporterScrollerSkin;
        // Instantiate clones the source skin, so the changes below do not touch
        // images.reporterScrollerSkin, and each of the three skins can get its own sizes.
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 589f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 1442f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 353f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 1154f;
        

        this.LogScroller = GameObject.Instantiate(skin);
        // All four bar and thumb sizes take the same value, e.g. size 20 makes both scrollbars and
        // both thumbs 20 wide or high.
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }
    
    public void ApplyDefaultScrollerLayout(ReporterGUIImages images, float scale, float size)
    {
        // Sets IsInit to false, unlike ApplyActiveScrollerLayout, though the skins are still
        // built.
        this.IsInit = false;
        var skin = images.reporterScrollerSkin;
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 1527f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 1305f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 893f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 903f;
        

        this.LogScroller = GameObject.Instantiate(skin);
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }
    
    public void ApplyCompactScrollerLayout(ReporterGUIImages images, float scale, float size)
    {
        // Writes the backing field directly; the effect equals setting IsInit to false.
        this.SetIsInit(false); 
        var skin = images.reporterScrollerSkin;
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 1482f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 229f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 1544f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 713f;
        
        // Set skin for Log
        this.LogScroller = GameObject.Instantiate(skin);
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        // Set skin for Graph
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }
    
    public void ApplyWideScrollerLayout(ReporterGUIImages images, float scale, float size)
    {
        // Same false flag as the default and compact layouts, with another set of toolbar sizes.
        this.IsInit = false;
        var skin = images.reporterScrollerSkin;
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 1622f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 1966f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 552f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 257f;

        // Set skin for Log
        this.LogScroller = GameObject.Instantiate(skin);
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        // Set skin for Graph
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }
    
    public void ApplyNarrowScrollerLayout(ReporterGUIImages images, float scale, float size)
    {
        // Also leaves IsInit false; only the toolbar constants differ from the other false-flag
        // layouts.
        this.IsInit = false; 
        var skin = images.reporterScrollerSkin;
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 110f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 653f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 165f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 686f;
        
        // Set skin for Log
        this.LogScroller = GameObject.Instantiate(skin);
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        // Set skin for Graph
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }
    
    /// <summary>
    /// Sets IsInit true and gives the toolbar skin 0 for all four sizes; in IMGUI a fixed width or
    /// height of 0 means the style does not force that dimension.
    /// </summary>
    public void InitializeScrollers(ReporterGUIImages images, float scale, float size)
    {
        this.IsInit = true; 
        var skin = images.reporterScrollerSkin;
        this.ToolbarScroller = GameObject.Instantiate(skin);
        this.ToolbarScroller.verticalScrollbar.fixedWidth = 0f;
        this.ToolbarScroller.horizontalScrollbar.fixedHeight = 0f;
        this.ToolbarScroller.verticalScrollbarThumb.fixedWidth = 0f;
        this.ToolbarScroller.horizontalScrollbarThumb.fixedHeight = 0f;
        
        // Set skin for Log
        this.LogScroller = GameObject.Instantiate(skin);
        // Log and graph skins get the same size-based values as in every other layout method.
        this.LogScroller.verticalScrollbar.fixedWidth = size;
        this.LogScroller.horizontalScrollbar.fixedHeight = size;
        this.LogScroller.verticalScrollbarThumb.fixedWidth = size;
        this.LogScroller.horizontalScrollbarThumb.fixedHeight = size;
        
        // Set skin for Graph
        this.GraphScroller = GameObject.Instantiate(skin);
        this.GraphScroller.verticalScrollbar.fixedWidth = size;
        this.GraphScroller.horizontalScrollbar.fixedHeight = size;
        this.GraphScroller.verticalScrollbarThumb.fixedWidth = size;
        this.GraphScroller.horizontalScrollbarThumb.fixedHeight = size;
    }

    /// <summary>
    /// Same write as the private IsInit setter.
    /// </summary>
    private void SetIsInit(bool value)
    {
        this.tt = value;
    }

    /// <summary>
    /// Returns the same value as the IsInit getter.
    /// </summary>
    public bool GetIsInit()
    {
        return this.tt;
    }
}

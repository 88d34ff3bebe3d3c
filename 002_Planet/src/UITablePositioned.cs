/*
 * Lays out its child transforms in a grid of columns, sizing each column and row by the combined
 * bounds of its children. It then shifts the whole grid for the chosen horizontal and vertical
 * pivot. Before Start, Reposition only sets repositionNow for LateUpdate to pick up. Afterwards it
 * rebuilds the child list, lays it out, lets a parent scroll view or panel keep the table in
 * bounds, and calls onReposition. ExecuteInEditMode makes Start and LateUpdate run in the editor,
 * so ticking repositionNow there relays out the table.
 */
using UnityEngine;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using System;

/// <summary>
/// This is a GUI script for building and updating a dynamic table of GUI
/// elements.
/// </summary>

[AddComponentMenu("NGUI/Interaction/TablePositioned")]
[ExecuteInEditMode]

public class UITablePositioned : UIWidgetContainer
{
	/// <summary>
	/// Children per row; 0 or less puts every child in a single row.
	/// </summary>
	public int columns;
	public Direction direction = Direction.Down;
	public PivotPosition pivotPosition = PivotPosition.Left;
    public VerticalPivotPosition VectivalPivotPosition = VerticalPivotPosition.Top;
	public bool sorted = false;
	public bool keepWithinPanel = false;
    public Vector2 padding = Vector2.zero;
	/// <summary>
	/// Set to request a layout on the next LateUpdate.
	/// </summary>
	public bool repositionNow = false;

	public delegate void OnReposition();
	public OnReposition onReposition;

    public bool hideInactive = true;

	/// <summary>
	/// mPanel and mDrag are looked up in Start only when keepWithinPanel is set.
	/// </summary>
	UIPanel mPanel;
	UIScrollView mDrag;
	bool mStarted = false;
	
	List<Transform> mChildren = new List<Transform>();
	
	public static int SortByName (Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); }
	
	/// <summary>
	/// Rebuilt only when the cache is empty, so Reposition clears it first. Inactive children are
	/// skipped when hideInactive is set, and sorted orders them by ordinal name comparison.
	/// </summary>
	public List<Transform> children
	{
		get
		{
			if (mChildren.Count == 0)
			{
				Transform myTrans = transform;
				mChildren.Clear();
				for (int i = 0; i < myTrans.childCount; ++i)
				{
					Transform child = myTrans.GetChild(i);
					if (child && child.gameObject)
                    {
                        if (hideInactive)
                        {
                            if (NGUITools.GetActive(child.gameObject))
                            {
                                mChildren.Add(child);
                            }
                        } else
                        {
                            mChildren.Add(child);
                        }
                    }
				}
				if (sorted) mChildren.Sort(SortByName);
			}
			return mChildren;
		}
	}
	private void RepositionVariableSize (List<Transform> children)
	{
        float posX = 0f;
		float posY = 0f;
		// rows is count / columns + 1, so 6 children in 3 columns allocate 3 rows and fill 2.
		int rows = columns > 0 ? children.Count / columns + 1 : 1;
		int cols = columns > 0 ? columns : children.Count;

		Bounds[,] bounds = new Bounds[rows, cols];
		// boundsRows is indexed by column and holds each column's combined bounds, while
		// boundsCols is indexed by row. Both start as default Bounds at the origin, so each also
		// encloses the local origin.
		Bounds[] boundsRows = new Bounds[cols];
		Bounds[] boundsCols = new Bounds[rows];

		int x = 0, y = 0;

		for (int i = 0, imax = children.Count; i < imax; ++i)
		{
			 Transform t = children[i];
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(t);
            Vector3 scaleLocalTransform = t.localScale;
            
            // Scales the child's bounds by its own local scale so scaled children count at their
            // visual size.
            b.min = Vector3.Scale(b.min, scaleLocalTransform);
            b.max = Vector3.Scale(b.max, scaleLocalTransform);
            
            bounds[y, x] = b;
			boundsRows[x].Encapsulate(b);
			boundsCols[y].Encapsulate(b);

            if (++x >= columns && columns > 0)
            {
                x = 0;
                ++y;
            }
		}

		x = 0;
		y = 0;

		for (int i = 0, imax = children.Count; i < imax; ++i)
		{
			 Transform t = children[i];
			Bounds b = bounds[y, x];
			Bounds br = boundsRows[x];
			Bounds bc = boundsCols[y];
			
			Vector3 pos = t.localPosition;

            // extents minus centre equals -min, so this puts the child's left edge at posX. The
            // next line makes the column's left edge land at posX plus padding: posX 0, column
            // min.x -50 and padding 5 give pos.x 55 for every child in that column.
            pos.x = posX + b.extents.x - b.center.x;
            pos.x += b.min.x - br.min.x + padding.x;

            if (direction == Direction.Down)
			{
				// Puts the child's top at -posY, then moves it down by half the difference between
				// row and child height to centre it in the row, minus padding.
				pos.y = -posY - b.extents.y - b.center.y;
                pos.y += (b.max.y - b.min.y - bc.max.y + bc.min.y)*0.5f - padding.y;
			}
			else
            {
                // Growing upward: the child's bottom sits at posY, centred in the row and raised
                // by padding.
                pos.y = posY + b.extents.y - b.center.y;
                pos.y += (bc.max.y - bc.min.y - b.max.y + b.min.y)*0.5f + padding.y;
            }

            // Columns advance by the column width plus padding on both sides, and rows advance by
            // row height plus twice the padding when a row wraps.
            posX += br.max.x - br.min.x + padding.x*2f;

			t.localPosition = pos;

            if (++x >= columns && columns > 0)
			{
				x = 0;
				++y;

				posX = 0f;
				posY += bc.size.y + padding.y*2f;
			}
        }

		RepositionPivot (children);
	}

	/// <summary>
	/// Offsets every placed child by a fraction of the table's measured size. Center moves by half
	/// plus padding, Right or Bottom by the full size plus padding, and Left or Top by padding
	/// alone. The bounds are measured only for the pivots that need them.
	/// </summary>
	public void RepositionPivot(List<Transform> children)
	{
	    float width = 0f;
        float height = 0f;
        
        if (pivotPosition != PivotPosition.Left)
        {
            width = NGUIMath.CalculateRelativeWidgetBounds(transform).size.x;
        }

        if (VectivalPivotPosition != VerticalPivotPosition.Top)
        {
            height = NGUIMath.CalculateRelativeWidgetBounds(transform).size.y;
        }

		for (int i = 0, imax = children.Count; i < imax; ++i)
		{
			Transform t = children[i];
			
			Vector3 pos = t.localPosition;

			// Without a default case, a value outside PivotPosition leaves x unchanged, while the
			// vertical switch below throws.
			switch (pivotPosition)
			{
				case PivotPosition.Center:
					{
						pos.x -= (width/2f + padding.x);
					}
					break;

				case PivotPosition.Right:
					{
						pos.x -= (width + padding.x);
					}
					break;
                case PivotPosition.Left:
                    {
                        pos.x -= (padding.x);
                    }
                    break;
			}

		    switch (VectivalPivotPosition)
		    {
                case VerticalPivotPosition.Center:
			        {
                        pos.y += (height / 2f + padding.y);
			        }
			        break;

                case VerticalPivotPosition.Bottom:
			        {
                        pos.y += (height + padding.y);
			        }
			        break;

                case VerticalPivotPosition.Top:
			        {
                        pos.y -= (padding.y);
			        }
			        break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            t.localPosition = pos;
		}
	}
	public enum Direction
	{
		Down,
        Up
	}
	public enum PivotPosition
	{
		Left,
        Center,
		Right
	}
    public enum VerticalPivotPosition
    {
        Top,
        Center,
        Bottom
    }


	public void Reposition()
	{
		if (mStarted)
		{
			Transform myTrans = transform;
			// Clearing makes the children getter rebuild the list.
			mChildren.Clear();
			List<Transform> ch = children;
			
			if (ch.Count > 0)
			{
                RepositionVariableSize(ch);
			}

            // A parent scroll view takes precedence over a bare panel.
            if (mDrag != null)
			{
				mDrag.UpdateScrollbars(true);
			    mDrag.RestrictWithinBounds(true);
			}
            else if (mPanel != null)
            {
				mPanel.ConstrainTargetToBounds(myTrans, true);
            }

			if (onReposition != null)
			{
				onReposition();
			}
		}
		else
        {
        	repositionNow = true;
        }
	}

    public void DelayedReposition()
    {
        // Waits 0.1 s of scaled time, then calls Reposition.
        StartCoroutine(DelayedRepositionCoroutine());
    }

    private System.Collections.IEnumerator DelayedRepositionCoroutine()
    {
        yield return new WaitForSeconds(0.1f);

        Reposition();
    }

	void Start ()
	{
		mStarted = true;

		if (keepWithinPanel)
		{
			mPanel = NGUITools.FindInParents<UIPanel>(gameObject);
			mDrag = NGUITools.FindInParents<UIScrollView>(gameObject);
		}

		Reposition();
	}

	void LateUpdate ()
	{
		if (repositionNow)
		{
            // Cleared before Reposition, which sets it again only if Start has not run.
            repositionNow = false;
			Reposition();
		}
	}
}

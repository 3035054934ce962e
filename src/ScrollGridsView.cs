/*
 * Scrolls a long list by building it in fixed-size grids of item prefabs, created next to existing
 * grids as they near the panel's clip area and destroyed once they are a set number of grids away.
 * Show builds the first grid; LateUpdate then measures the panel offset each frame, asks for
 * neighbours of grids near the visible range, and CreateGrid places each new grid one grid length
 * from its neighbour. Grid indices map to item ranges by multiplying by the items-per-grid count.
 */
using System;

using System.Collections.Generic;
using UnityEngine;

using strange.extensions.mediation.impl;


[Serializable]
public class ScrollGridsView : MonoBehaviour {

	
	public GameObject m_pItemPrefab;
    public GameObject m_pGridPrefab;
    /// <summary>
    /// Items per grid; grid n holds items n times this up to just below (n + 1) times this.
    /// </summary>
    public int m_iGridItemsCount = 12;

    protected int _itemsCount;

    Vector3 _startingPosition;
    float _clipRange;
    private UIGrid _grid;
    private UIPanel _panel;
    private Transform _transform;

    int _gridItemsLen;
    float _gridLen;
    /// <summary>
    /// Live grids keyed by grid index; LateUpdate scans it and CreateGrid, DestroyGrid and Show
    /// change it.
    /// </summary>
    Dictionary<int, GridData> _grids = new Dictionary<int, GridData>();
    bool firstGridExists=false;
    /// <summary>
    /// Index of the first grid ever built; LateUpdate measures every grid's place relative to it.
    /// </summary>
    int _firstGridIndx;
    Vector3 _vGridOffest;
	
	
    [Serializable]
    class GridData
    {
        public UIGrid grid;
        public Vector3 m_vPosition
        {
            get
            {
                return grid.gameObject.transform.localPosition;
            }
            set
            {
                grid.gameObject.transform.localPosition = value;
            }
        }
    }

    /// <summary>
    /// Distance past either end of the clip range within which a neighbouring grid is created.
    /// </summary>
    public int m_iGridCreateTreshold = 100;
    public int m_iGridDestroyRange = 2;
	bool Horisontal=true;
    void Awake()
    {
        _transform = transform;
		// Forced to false here, so the vertical branches are the ones taken.
		Horisontal=false;
        // Clip size for custom math
        _panel = gameObject.GetComponent<UIPanel>();
        // Adds the clip centre offset, so positions are measured from where the panel began plus
        // its clip centre.
        _startingPosition = transform.localPosition + new Vector3(_panel.clipRange.x, _panel.clipRange.y, 0);
        _clipRange = !Horisontal ? _panel.clipRange.w : _panel.clipRange.z;

        // Scrolling grid props
        _grid = m_pGridPrefab.GetComponent<UIGrid>();
        if (_grid.maxPerLine != 0)
        {
            // Rounds up: 12 items with maxPerLine 5 gives (12 + 4) / 5 = 3 rows.
            _gridItemsLen = (m_iGridItemsCount + _grid.maxPerLine - 1) / _grid.maxPerLine; // divide m_iGridItemsCount by maxPerLine and round up;
        }
        else
        {
            _gridItemsLen = m_iGridItemsCount;
        }
        // Height of one grid: 3 rows with cellHeight 100 gives 300.
        _gridLen = _gridItemsLen * (!Horisontal ? _grid.cellHeight : _grid.cellWidth);
        // Grids stack downward, so each next index sits one grid length lower.
        _vGridOffest =!Horisontal ? new Vector3(0,-_gridLen,0) : new Vector3(_gridLen, 0, 0);
    }
    void LateUpdate()
    {
        if(!Application.isPlaying)
            return ;

        float position;
        if (Horisontal)
        {
            position = _transform.localPosition.x - _startingPosition.x;
        }
        else
        {
            // Negated so that a panel moving up, which brings later grids into view, gives a
            // negative value and pulls those grids' starts toward zero.
            position = -(_transform.localPosition.y - _startingPosition.y);
        }
        
        // Indices are gathered first and created after the loop, because CreateGrid changes
        // _grids, and changing a Dictionary while enumerating its keys throws.
        List<int> list = new List<int>();
        // create grids we need now
        foreach (int index in _grids.Keys)
        {
            // locate grid into bounds
            float iGridStart = position + (index - _firstGridIndx) * _gridLen;
            // With position 0, first index 0 and length 300, grid 1 spans 300 to 600.
            float iGridEnd = iGridStart + _gridLen;

            // check left side
            if (iGridStart > -m_iGridCreateTreshold)
            {
                // Start within the threshold above the top asks for the previous grid; -1 is
                // rejected later by CreateGrid.
                list.Add(index-1);
            }
            // check right side
            if (iGridEnd < m_iGridCreateTreshold + _clipRange)
            {
                // With threshold 100 and clip 600, an end below 700 asks for the next grid.
                list.Add(index+1);
            }
        }
        
        foreach (int indx in list) {
            // The same index may be listed twice; the ContainsKey check in CreateGrid skips
            // repeats.
            CreateGrid(indx);
		
        }
    }
    void CreateGrid(int indx)
    {

        // Only a non-negative, not yet built index next to an existing grid is created, so grids
        // always grow as one unbroken run.
        if (indx >= 0 && !_grids.ContainsKey(indx) && (_grids.ContainsKey(indx - 1) || _grids.ContainsKey(indx + 1)))
        {
            GridData grid = CreateGridGameObject(indx);
            // Null means the grid would start past the last item.
            if (grid == null)
                return;
			
            _grids.Add(indx, grid);

            // Init grids position
            if (_grids.ContainsKey(indx - 1))
            {
                // Placed one offset below its previous neighbour, or one offset above its next
                // one.
                grid.m_vPosition = _grids[indx - 1].m_vPosition + _vGridOffest;
            }
            else
            {
                grid.m_vPosition = _grids[indx + 1].m_vPosition - _vGridOffest;
            }

            // check destroy index
            DestroyGrid(indx - m_iGridDestroyRange);
            DestroyGrid(indx + m_iGridDestroyRange);
        }
    }

    void DestroyGrid(int indx)
    {
        if (_grids.ContainsKey(indx))
        {
            _grids[indx].grid.gameObject.SetActiveRecursively(false);
            GameObject.Destroy(_grids[indx].grid.gameObject);
            // Deactivated at once; Destroy removes the object later in the frame, so the key is
            // dropped here to stop reuse.
            _grids.Remove(indx); // this grid not needed any more
        }
    }

    public void Show(int itemsCount)
    {
        _itemsCount = itemsCount;

        // Starts with grid 0 only; LateUpdate adds the rest.
        GridData grid = CreateGridGameObject(0);
        if (grid != null)
        {
            _grids.Add(0, grid);
        }
    }

    public void Show(int itemsCount, int indexToFocusOn)
    {
        // Focusing item 30 with 12 per grid starts at grid 2.
        int gridIndx = indexToFocusOn / m_iGridItemsCount;
        _itemsCount = itemsCount;

        GridData grid = CreateGridGameObject(gridIndx);
        if (grid != null)
        {
            _grids.Add(gridIndx, grid);
        }
    }

    private GridData CreateGridGameObject(int gridIndx)
    {
        // index of first created item
        int itemsCreatedIndx = gridIndx * m_iGridItemsCount;
        int gridItemLast = itemsCreatedIndx + m_iGridItemsCount;
        // Grid 2 with 12 per grid covers items 24 to 35; with 30 items itemCount is 30, so 6 items
        // are made.
        int itemCount = _itemsCount >= gridItemLast ? gridItemLast : _itemsCount;

        // if first item of scroll not inside scroller -> no need to create grid
        if (itemsCreatedIndx >= itemCount)
        {
            return null;
        }

        // create grid
        GameObject oGrid;

        oGrid =UIToolsInstantiate(m_pGridPrefab, gameObject);
        oGrid.name = "Grid " + gridIndx;

        UIGrid grid = oGrid.GetComponent<UIGrid>();

        // create items
        int iIndx = itemsCreatedIndx;
        while (iIndx < itemCount)
        {
            UIToolsInstantiate(m_pItemPrefab, oGrid); 
            iIndx++;
        }
        
        GridData gridInfo = new GridData { grid = grid };

        // Lays out the new items before the grid is positioned by the caller.
        grid.Reposition();
        // The first grid that is actually built fixes the origin used by LateUpdate.
        if (!firstGridExists)
        {
            firstGridExists = true;
            _firstGridIndx = gridIndx;
        }

        return gridInfo;
    }
	
	
	
	
	/// <summary>
	/// Returns null when the prefab is null or instantiation gives no GameObject.
	/// </summary>
	public static GameObject UIToolsInstantiate(GameObject prefab, GameObject parent)
    {
        if (prefab != null)
        {
            GameObject child = GameObject.Instantiate(prefab) as GameObject;
            if (child != null)
            {
                if (parent != null)
                {
                    child.transform.parent = parent.transform;
                }
                // The child's local position is set from the prefab's world position, and its
                // scale is reset to one.
                child.transform.localPosition = prefab.transform.position;
                child.transform.localScale = Vector3.one;
                return child;
            }
        }
        return null;
    }
}

/*
 * Sets up a scroll view whose content is a grid, keeps track of the objects placed in it, and
 * raises a paging callback when the user scrolls near the end. Awake caches the ScrollRect and
 * Start subscribes to its scroll events. InitData then sets the scroll directions, grid constraint
 * and spacing, and can replace the children. InitPage supplies the callback and threshold that
 * OnValueChanged checks on each scroll change. AddObject, RemoveObject and ClearObject keep
 * loadedObjects matched to the grid's children and destroy removed objects through the resource
 * manager.
 */
using Scripts.Manager;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Scripts.Common.Prefabs
{
    /// <summary>
    /// Guarantees that the ScrollRect Awake looks up exists on the same GameObject.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class ScrollViewCon : MonoBehaviour
    {
        /// <summary>
        /// Receives loadedCount when scrolling passes breakPoint; this class never changes
        /// loadedCount, so the owner must keep that public field current.
        /// </summary>
        public delegate void PageBPCallback(int loadedCount);
        public Scrollbar scrollBarVer;
        public Scrollbar scrollBarHor;
        public Image scrollBarImg;
        public GridLayoutGroup scrollContent;
        /// <summary>
        /// How far through the list, from 0 to 1, the scroll must reach for the paging callback to
        /// fire. The vertical position runs from 1 at the top to 0 at the bottom.
        /// </summary>
        public float breakPoint = 0.8f;
        /// <summary>
        /// The objects parented under the grid; only the Add, Remove and Clear methods change it.
        /// </summary>
        private List<GameObject> loadedObjects = new List<GameObject>();
        private ScrollRect _scrollRect;
        /// <summary>
        /// Cells per column or row; 0 leaves the grid flexible.
        /// </summary>
        private int perLineCount;
        public int loadedCount;
        private PageBPCallback pageBPCallback;

        public static ScrollViewCon CreateScrollView(Vector2 cellSize,Vector2 spacing,int perLineCount=0,List<GameObject> objs=null)
        {
            // Returns the component from the prefab of that resource name; InitData must follow to
            // configure it.
            var scrollView = RefManager.resourceManager.LoadPrefab<ScrollViewCon>("ScollView");
            return scrollView;
        }

        /// <summary>
        /// Must run after Awake, since _scrollRect is only assigned there. scrollType works as a
        /// flag pair: x == 1 turns on horizontal and y == 1 vertical scrolling, and both can be on.
        /// </summary>
        public void InitData(Vector2 cellSize, Vector2 spacing,Vector2 scrollType,int perLineCount = 0, List<GameObject> objs = null)
        {
            _scrollRect.horizontal =  scrollType.x == 1 ? true:false;
            _scrollRect.vertical = (int)scrollType.y == 1 ? true : false;
            scrollBarVer.gameObject.SetActive(_scrollRect.vertical);
            scrollBarHor.gameObject.SetActive(_scrollRect.horizontal);
            scrollContent.spacing = spacing;
            scrollContent.cellSize = cellSize;
            this.perLineCount = perLineCount;
            // Passing objs replaces the content: existing children are destroyed before the new
            // ones are parented.
            if (objs != null)
            {
                ClearObject();
                AddObject(objs);
            }

            // Vertical scrolling takes precedence when both directions are on, fixing columns;
            // otherwise rows are fixed.
            if (this.perLineCount==0)
            {
                scrollContent.constraint = GridLayoutGroup.Constraint.Flexible;
            }else if (_scrollRect.vertical)
            {
                scrollContent.constraint = GridLayoutGroup.Constraint.FixedColumnCount;
                scrollContent.constraintCount = this.perLineCount;
                RectTransform contentRect = scrollContent.GetComponent<RectTransform>();
                // Zero spacing asks for an even split: the leftover width is divided into
                // perLineCount + 1 gaps, e.g. width 700 with 3 cells of 150 gives (700 - 450) / 4
                // = 62.5. The content rect needs its final size first; cells wider than the
                // content give a negative gap.
                if (_scrollRect.vertical&&spacing== Vector2.zero)
                {
                    var spc = (contentRect.rect.width -  (this.perLineCount * cellSize.x)) / (this.perLineCount+1);
                    scrollContent.spacing = new Vector2(spc, spc);
                }
                   
            }
            else
            {
                scrollContent.constraint = GridLayoutGroup.Constraint.FixedRowCount;
                scrollContent.constraintCount = this.perLineCount;
                RectTransform contentRect = scrollContent.GetComponent<RectTransform>();
                // Same even split along the height for a fixed row count.
                if (_scrollRect.horizontal && spacing == Vector2.zero)
                {
                    var spc = (contentRect.rect.height - (this.perLineCount * cellSize.y)) / (this.perLineCount + 1);
                    scrollContent.spacing = new Vector2(spc, spc);
                }
            }
                
            // Replaces any top padding set on the prefab.
            scrollContent.padding.top = 50;
            HideBar(true);
        }

        public void InitPage(PageBPCallback callback,float breakPoint = 0.8f)
        {
            this.pageBPCallback = callback;
            this.breakPoint = breakPoint;
        }

        public void HideBar(bool isHide=false)
        {
            scrollBarVer.gameObject.SetActive(!isHide);
            scrollBarHor.gameObject.SetActive(!isHide);
        }

        private void Awake()
        {
            _scrollRect = GetComponent<ScrollRect>();
        }

        private void Start()
        {
            _scrollRect.onValueChanged.AddListener(OnValueChanged);
        }

        private void OnValueChanged(Vector2 vec)
        {
            if (_scrollRect.vertical)
            {
                // 1 - y is how far the user has scrolled, so with breakPoint 0.8 this fires once y
                // drops to 0.2 or below. It fires on every change past that point, so the callback
                // can run many times for one page.
                if (1 - vec.y >= breakPoint&&pageBPCallback!=null)
                {
                    pageBPCallback(loadedCount);
                }
            }
            else
            {
                // Horizontal position runs from 0 at the left, so x is compared directly.
                if (vec.x>=breakPoint&&pageBPCallback!=null)
                {
                    pageBPCallback(loadedCount);
                }
            }
        }

        public void AddObject(List<GameObject> objs)
        {
            loadedObjects.AddRange(objs);
            foreach (var item in objs)
            {
                // worldPositionStays false keeps the item's local layout values so the grid can
                // place it.
                item.transform.SetParent(scrollContent.transform,false);
            }
        }

        public void AddObject(GameObject obj)
        {
            loadedObjects.Add(obj);
            obj.transform.SetParent(scrollContent.transform, false);
        }

        public void RemoveObject(List<GameObject> objs)
        {
            // Walks backward so that when objs is loadedObjects itself, as ClearObject passes it,
            // removing entries never shifts the ones still to be visited.
            for (int i = objs.Count-1; i >=0; i--)
            {
                RefManager.resourceManager.DestroyGameObject(objs[i], true);
                loadedObjects.Remove(objs[i]);
            }
        }

        public void RemoveObject(GameObject obj)
        {
            loadedObjects.Remove(obj);
            RefManager.resourceManager.DestroyGameObject(obj, true);
        }

        public void ClearObject()
        {
            if (loadedObjects!=null)
            {
                RemoveObject(loadedObjects);
            }
        }
    }
}

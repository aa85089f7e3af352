/*
 * Keeps the open popups as a stack. A pushed page is reparented under this object without keeping
 * its world position, moved to the last child, activated and appended to a list. Popping removes
 * the newest entry and destroys it at once through RefManager.resourceManager. The string overload
 * loads the confirmation popup prefab, fills it, then pushes it.
 */
using System.Collections.Generic;
using UnityEngine;
using Scripts.Home.PopContent;

namespace Scripts.Manager
{
    /// <summary>
    /// Keeps the open popups under its own transform, newest last.
    /// </summary>
    public class PageManager : MonoBehaviour
    {
        private List<GameObject> _popupPages = new List<GameObject>();

        void Awake()
        {
            RefManager.pageManager = this;
        }

        public void PushPopupPage(GameObject page)
        {
            page.transform.SetParent(transform, false);
            // Putting the page last keeps the child order in step with the list, so the last child
            // is always the newest popup.
            page.transform.SetAsLastSibling();
            page.SetActive(true);
            _popupPages.Add(page);
        }

        /// <summary>
        /// Opens the two-button confirmation popup.
        /// </summary>
        public void PushPopupPage(string title, string message, PopupDefaultContentA.ButtonCallBack ok, PopupDefaultContentA.ButtonCallBack cancel, string okContent, string cancleContent)
        {
            PopupDefaultContentA popup = RefManager.resourceManager.LoadPrefab<PopupDefaultContentA>("PopupContents/PopupDefaultContentA");
            popup.InitData(ok, cancel, title, message, okContent, cancleContent);
            PushPopupPage(popup.gameObject);
        }

        /// <summary>
        /// Closes and destroys the newest popup.
        /// </summary>
        public void PopPopupPage()
        {
            // Popping with no popup open throws, since index -1 is out of range.
            GameObject page = _popupPages[_popupPages.Count - 1];
            _popupPages.RemoveAt(_popupPages.Count - 1);
            RefManager.resourceManager.DestroyGameObject(page, true);
        }
    }
}

/*
 * Routes UI button clicks through a gate that can limit which buttons respond. Buttons registered
 * with ButtonClick call ButtonClickHandle on each click. While both allow lists are empty, every
 * click passes. Once either list holds entries, only buttons matched by reference or by GameObject
 * name run their handler, followed by the callback stored for that entry.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Scripts.Manager;

namespace Scripts.Manager
{
    public class ActionManager : MonoBehaviour
    {
        /// <summary>
        /// 按钮回调委托
        /// </summary>
        public delegate void BtnCallBack();
        void Awake()
        {
            RefManager.actionManager = this;
        }
        /// <summary>
        /// 按钮调用
        /// </summary>
        /// <param name="ua">UnityAction</param>
        /// <param name="btn">点击的按钮</param>
        public void ButtonClick(UnityEngine.Events.UnityAction ua, Button btn)
        {
            // The listener captures ua and btn, so every later click is judged against the allow
            // lists as they stand at click time, not at registration time.
            btn.onClick.AddListener(delegate ()
            {
                ButtonClickHandle(ua, btn);
            });
        }

        /// <summary>
        /// Allow list keyed by Button reference; a null callback is allowed and simply skipped.
        /// </summary>
        private Dictionary<Button, BtnCallBack> _allowBtns = new Dictionary<Button, BtnCallBack>();
        /// <summary>
        /// Allow list keyed by the button's GameObject name, so every button with that name passes.
        /// </summary>
        private Dictionary<string, BtnCallBack> _allowBtnNames = new Dictionary<string, BtnCallBack>();

        public void ButtonClickHandle(UnityEngine.Events.UnityAction ua, Button btn)
        {
            // After the handler runs, the entry's extra callback runs, e.g. to advance whatever
            // set the restriction.
            if (_allowBtns.Count > 0 && _allowBtns.ContainsKey(btn))
            {
                ua();
                if (_allowBtns[btn] != null)
                {
                    _allowBtns[btn]();
                }
            }

            if (_allowBtnNames.Count > 0 && _allowBtnNames.ContainsKey(btn.name))
            {
                ua();
                if (_allowBtnNames[btn.name] != null)
                {
                    _allowBtnNames[btn.name]();
                }
            }
            // Only when both lists are empty does an unlisted button run; with any entry present,
            // all other buttons are ignored.
            if (_allowBtnNames.Count == 0 && _allowBtns.Count == 0)
            {
                //没有限定 全部通过
                ua();
            }
        }

        public void AddAllowBtn(params KeyValuePair<Button, BtnCallBack>[] btns)
        {
            foreach (KeyValuePair<Button, BtnCallBack> b in btns)
            {
                // Dictionary.Add throws ArgumentException on a key already present, so adding the
                // same button twice without clearing fails.
                _allowBtns.Add(b.Key, b.Value);
            }
        }

        /// <summary>
        /// Clears both lists, including the name list, before adding, so a call with no arguments
        /// lifts all restrictions.
        /// </summary>
        public void SetAllowBtn(params KeyValuePair<Button, BtnCallBack>[] btns)
        {
            ClearAllowBtn();
            AddAllowBtn(btns);
        }

        public void ClearAllowBtn()
        {
            _allowBtns.Clear();
            _allowBtnNames.Clear();
        }

        public void AddAllowBtn(params KeyValuePair<string, BtnCallBack>[] btns)
        {
            foreach (KeyValuePair<string, BtnCallBack> b in btns)
            {
                _allowBtnNames.Add(b.Key, b.Value);
            }
        }

        public void SetAllowBtn(params KeyValuePair<string, BtnCallBack>[] btns)
        {
            ClearAllowBtn();
            AddAllowBtn(btns);
        }
    }
}

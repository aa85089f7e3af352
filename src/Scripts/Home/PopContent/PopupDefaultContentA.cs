/*
 * Shows a message popup with an optional title and either two buttons (OK and cancel) or only OK.
 * The popup's height comes from the message's laid-out height. The InitData overload called
 * decides which buttons appear and which callbacks are stored. Each click plays a sound and pops
 * the popup page, and only then runs the stored callback, if any.
 */
using UnityEngine;
using UnityEngine.UI;
using Scripts.Manager;

namespace Scripts.Home.PopContent
{
    public class PopupDefaultContentA : MonoBehaviour
    {
        /// <summary>
        /// Callback signature for both buttons; either may be null, and the click handlers then
        /// skip it.
        /// </summary>
        public delegate void ButtonCallBack();

        public Button okBtn;
        public Button cancleBtn;
        public Text title;
        public Text message;

        public Image lineImg;

        private ButtonCallBack _okButtonCallback;

        private ButtonCallBack _cancleButtonCallback;

        // Use this for initialization
        void Awake()
        {
            // Registering through ActionManager means these clicks are dropped while its allow
            // lists exclude them.
            RefManager.actionManager.ButtonClick(OKBtnOnClick, okBtn);
            RefManager.actionManager.ButtonClick(CancleBtnOnClick, cancleBtn);
        }

        /// <summary>
        /// Two-button form: stores both callbacks, shows cancel and moves OK left to share the row.
        /// </summary>
        public void InitData(ButtonCallBack okButton, ButtonCallBack cancleButton, string title, string message, string okContent = "OK", string cancleContent = "Cancle")
        {
            this.message.text = message;//ui
            // The text is assigned first so that preferredHeight measures this message; heights
            // past 100 grow the popup and shorter ones shrink it, e.g. 160 gives addHeight 60.
            int addHeight = (int)this.message.preferredHeight - 100;
            if (string.IsNullOrEmpty(title))
            {
                //标题为空 不显示标题
                this.title.gameObject.SetActive(false);
                this.lineImg.gameObject.SetActive(false);
                // With no title the base height is 600, so 160 yields 660; the message is lifted
                // by 100 into the freed title space.
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(1000, 600 + addHeight);
                this.message.rectTransform.anchoredPosition = new Vector3(0, 100);

            }
            else
            {
                //显示标题
                this.title.gameObject.SetActive(true);
                this.lineImg.gameObject.SetActive(true);

                this.title.text = title;
                // A title adds 200 over the untitled base, so 160 yields 860, and the message
                // returns to its centered position.
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(1000, 800 + addHeight);
                this.message.rectTransform.anchoredPosition = new Vector3(0, 0);

            }
            _okButtonCallback = okButton;
            _cancleButtonCallback = cancleButton;

            // Cancel must be re-shown here because the one-button overload hides it on the same
            // object.
            this.cancleBtn.gameObject.SetActive(true);

            RectTransform okRect = okBtn.GetComponent<RectTransform>();
            // Only x changes; y keeps the button's existing anchored position.
            okRect.anchoredPosition3D = new Vector3(-314, okRect.anchoredPosition3D.y);


        }

        /// <summary>
        /// One-button form: hides cancel, clears any earlier cancel callback and centres OK.
        /// </summary>
        public void InitData(ButtonCallBack okButton, string title, string message, string okContent = "OK")
        {
            this.message.text = message;
            int addHeight = (int)this.message.preferredHeight - 100;
            if (string.IsNullOrEmpty(title))
            {
                //标题为空 不显示标题
                this.title.gameObject.SetActive(false);
                this.lineImg.gameObject.SetActive(false);
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(1000, 600 + addHeight);
                this.message.rectTransform.anchoredPosition = new Vector3(0, 100);

            }
            else
            {
                //显示标题
                this.title.gameObject.SetActive(true);
                this.lineImg.gameObject.SetActive(true);

                this.title.text = title;
                this.GetComponent<RectTransform>().sizeDelta = new Vector2(1000, 800 + addHeight);
                this.message.rectTransform.anchoredPosition = new Vector3(0, 0);
            }

            _okButtonCallback = okButton;
            // Clearing this stops a cancel callback left over from an earlier two-button call on
            // this object from surviving.
            _cancleButtonCallback = null;

            this.cancleBtn.gameObject.SetActive(false);
            RectTransform okRect = okBtn.GetComponent<RectTransform>();
            okRect.anchoredPosition3D = new Vector3(-107, okRect.anchoredPosition3D.y);
        }

        void Start()
        {
        }

        void Update()
        {

        }

        private void OKBtnOnClick()
        {
            RefManager.audioManager.PlaySEAudio(AudioManager.selectOKSE);

            // The popup is popped before the callback runs, so the callback runs with this popup
            // already removed.
            RefManager.pageManager.PopPopupPage();
            if (_okButtonCallback != null)
            {
                _okButtonCallback();
            }
        }

        private void CancleBtnOnClick()
        {
            RefManager.audioManager.PlaySEAudio(AudioManager.selectNOSE);

            RefManager.pageManager.PopPopupPage();
            if (_cancleButtonCallback != null)
            {
                _cancleButtonCallback();
            }
        }

    }
}

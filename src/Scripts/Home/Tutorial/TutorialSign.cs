/*
 * Loops a tutorial pointer on the main screen: a finger slides back to its rest spot, then an
 * effect grows from half to double size, hides, and the finger is moved off to repeat. Create
 * parents it under MainScreen, InitData shows and places it on top, and Hide stops it.
 */
using UnityEngine;
using UnityEngine.UI;
using Scripts.Manager;

namespace Scripts.Home.Tutorial {
	public class TutorialSign : MonoBehaviour 
	{
		public RectTransform fingerRect;
		public GameObject effectRect;
		
		private ClickCallback clickCallback;
		/// <summary>
		/// Rest position, read in Awake before Update moves the finger.
		/// </summary>
		private Vector2 fingerOrg;
		private float effectScale = 0.5f;

		public static TutorialSign Create() {
			var t = RefManager.resourceManager.LoadPrefab<TutorialSign> ("TutorialSign");
			t.transform.SetParent (GameObject.FindGameObjectWithTag ("MainScreen").transform, false);
			return t;
		}

		public void InitData(Vector2 vec) {
			gameObject.SetActive (true);
			transform.SetAsLastSibling();
			GetComponent<RectTransform> ().anchoredPosition = vec;
		}

		public void Hide() {
			gameObject.SetActive (false);
		}



		void Awake() {
			fingerOrg = fingerRect.anchoredPosition;
		}

		void Update() {
			if (!effectRect.activeSelf && fingerRect.anchoredPosition == fingerOrg) {
				effectRect.SetActive (true);
				effectRect.transform.localScale = Vector3.one * 0.5f;
			}
			else if (!effectRect.gameObject.activeSelf) {
				fingerRect.anchoredPosition = Vector2.MoveTowards (fingerRect.anchoredPosition, fingerOrg, 1f);
			}
			
			// Grows 0.05 per frame, so 0.5 to 2 takes about 30 frames.
			if (effectRect.gameObject.activeSelf && effectScale < 2f) {
				effectScale += 0.05f;
				effectRect.transform.localScale = effectScale * Vector3.one;
			}
			else if (effectRect.gameObject.activeSelf && effectScale >= 2f) {
				effectRect.gameObject.SetActive (false);
				effectScale = 0.5f;
				// Moves the finger off its rest spot so it slides back and the cycle restarts.
				fingerRect.anchoredPosition = new Vector2 (80f, -45f);
			}
		}

		public delegate void ClickCallback();

	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Scripts.Manager;

namespace Scripts.Home
{
    /// <summary>
    /// Home screen body; registers itself with RefManager in Awake and fades bg1 and bg2 against
    /// each other.
    /// </summary>
    public class Body : MonoBehaviour
    {
		public Image bg1;
		public Image bg2;



        private Texture2D lineTex;

        private float bg1Alpha = 1.0f;
        private float targeAlpha = 1.0f;

        void Awake()
        {
            RefManager.body = this;
        }

        // Use this for initialization
		void Start () 
        {

		}
		
		/// <summary>
		/// Snaps both points to whole pixels, then rotates the GUI matrix around pointA by the
		/// line's angle and draws lineTex along it; the matrix and GUI color are restored before returning.
		/// </summary>
		public void DrawLine(Vector2 pointA, Vector2 pointB, Color color, float width)
		{
            
			pointA.x = (int)pointA.x;
			pointA.y = (int)pointA.y;

			pointB.x = (int)pointB.x;
			pointB.y = (int)pointB.y;

			if (lineTex == null) 
			{
				lineTex = new Texture2D(1, 1);
                }

			Color savedColor = GUI.color;
			GUI.color = color;

			Matrix4x4 matrixBackup = GUI.matrix;
			// Angle in degrees from A to B, for example (0,0) to (10,10) gives 45.
			float angle = Mathf.Atan2 (pointB.y - pointA.y, pointB.x - pointA.x) * 180 / 3.14159f;
			GUIUtility.RotateAroundPivot (angle, pointA);
			GUI.DrawTexture(new Rect(pointA.x, pointA.y, (pointB - pointA).magnitude, width), lineTex);
			GUI.matrix = matrixBackup;
			GUI.color = savedColor;
		}

		/// <summary>
		/// Pass 1 to fade toward bg1, 0 to fade toward bg2; the value becomes bg1's target alpha.
		/// </summary>
		public void ChangeBG(int targeIsBg1) 
		{

			targeAlpha = targeIsBg1;
		}
   
        void Update()
        {
			// Moves 0.01 per frame, clamped at the target, so a full fade takes 100 frames; bg2
			// always gets the complementary alpha.
			if (bg1Alpha != targeAlpha) {
				if (bg1Alpha > targeAlpha) {
					bg1Alpha = Mathf.Max(bg1Alpha - 0.01f, targeAlpha);
				} else {
					bg1Alpha = Mathf.Min(bg1Alpha + 0.01f, targeAlpha);
				}
				Color color = Color.white;
				color.a = bg1Alpha;
				bg1.color = color;
				color.a = 1 - bg1Alpha;
				bg2.color = color;
			}
        }

    }
}

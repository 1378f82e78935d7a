using UnityEngine;
using System;

/// <summary>
/// Drives one rally from start to game over, including scoring, pause, camera intro and the end
/// screen.
/// </summary>
[Serializable]
public class ballScript : MonoBehaviour
    {
		private bool gameStarted;
		private Transform thisTransform;
		private Rigidbody thisRigidbody;
		private TrailRenderer trailComponent;
		private GameObject playerBat;
		private Transform playerBatTransform;
		private float batOffsetLimit;
		private GameObject enemyBat;
		private Transform enemyBatTransform;
		private float enemyStandEaseVal;
		private GameObject ballObj;
		private Transform ballObjTransform;
		private Rigidbody ballRigidbody;
		private int enemyScore;
		private int playerScore;
		private TextMesh enemyScoreObj;
		private TextMesh playerScoreObj;
		private GameObject arrowFrontObj;
		private GameObject arrowBackObj;
		private int score;
		private int coins;
		private float inputPosX;
		private bool gamePaused;
		private bool gameOver;
		private bool playerWon;
		private bool playerTurn;
		private bool isLoading;
		private GUIStyle pauseBtnStyle;
		private GUIStyle publishBtnStyle;
		/// <summary>
		/// Static styles, textures and clips are shared by every instance and remain after the
		/// scene is unloaded.
		/// </summary>
		public static GUIStyle scoreTextStyle;
		private GameObject cameraObj;
		private bool camAnimStart;
		private bool camAnimEnded;
		/// <summary>
		/// Static fields outlive scene reloads, so whatever sets this flag must clear it when it is
		/// no longer needed.
		/// </summary>
		public static bool newGameStarted;
		public static Texture2D tapToStartTex;
		public static Texture2D youWinText;
		public static Texture2D youLoseText;
		public static Texture2D gameOverScreenTex;
		/// <summary>
		/// Only layers in this mask are treated as obstacles when the ball's movement is checked
		/// for collisions.
		/// </summary>
		public LayerMask layerMask;
		/* A "skin" is set around each of the objects to gurantee that
			the ball does not enter it deeper than the skin. */
		private float skinWidth;
		/* Minimum distance a ray cast must travel. Used to determine the intital
			point of cast. */
		private float minimumExtent;
		/* How much smaller to make ray cast to guarantee no tunneling. */
		private float partialExtent;
		/* The squared value of minimumExtent */
		private float sqrMinimumExtent;
		/* Disables further collision going on while it is in the process of being
		 	checked. */
		private bool disableCol;
		public static AudioClip ballColSound;
		public static AudioClip pointGainedSound;
		public static AudioClip pointEnemySound;

		public void Start()
        {
        }

        public void startCamAnim()
        {
        }

        public void startGame()
        {
        }

        public void FixedUpdate()
        {
        }

        public void OnGUI()
        {
        }

        public void gameOverGui()
        {
        }

        /// <summary>
        /// Trigger volumes arrive here and solid contacts arrive in OnCollisionEnter, so a collider
        /// reaches only one of the two depending on its trigger setting.
        /// </summary>
        public void OnTriggerEnter(Collider colliderObj)
        {
        }

        public void checkGameOver()
        {
        }

        public void gameOverEvent()
        {
        }

        public void OnCollisionEnter(Collision colliderObj)
        {
        }

        public void playButtonClickSound()
        {
        }

        /// <summary>
        /// Unity calls this when the app loses or regains focus, with paused true on the way out.
        /// </summary>
        public void OnApplicationPause(bool paused)
        {
        }

        public void Main()
        {
        }
    }

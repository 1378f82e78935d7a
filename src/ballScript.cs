/*
 * Runs one match of a bat-and-ball game, with the ball using physics. The player's bat follows the
 * mouse or the tilt sensor, and the enemy bat eases toward the ball's x every physics step. Goal
 * triggers update the score, reset the ball and end the match when either side reaches the chosen
 * point target; coins and the best score are then saved through PlayerPrefs. Settings, totals and
 * sounds are static fields on mainMenu, which also sets newGameStarted to request the camera drop
 * before the first "tap to start" prompt. Each serve waits for a tap handled in OnGUI.
 */
using UnityEngine;
using System;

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
		public static GUIStyle scoreTextStyle;
		private GameObject cameraObj;
		private bool camAnimStart;
		private bool camAnimEnded;
		public static bool newGameStarted;
		public static Texture2D tapToStartTex;
		public static Texture2D youWinText;
		public static Texture2D youLoseText;
		public static Texture2D gameOverScreenTex;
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
			thisTransform = transform;
			thisRigidbody = GetComponent<Rigidbody>();
			playerBat = GameObject.Find("playerBat");
			playerBatTransform = playerBat.transform;
			enemyBatTransform = GameObject.Find("enemyBat").transform;
			playerScoreObj = GameObject.Find("playerScore").GetComponent<TextMesh>();
			enemyScoreObj = GameObject.Find("enemyScore").GetComponent<TextMesh>();
			cameraObj = GameObject.Find("Main Camera");
			batOffsetLimit = 4;
			enemyStandEaseVal = 0.05f;
			tapToStartTex = Resources.Load<Texture2D>("tapToStartTex");
			youWinText = Resources.Load<Texture2D>("youWinText");
			youLoseText = Resources.Load<Texture2D>("youLoseText");
			Time.timeScale = 1;
			playerTurn = true;
			// Replay reloads this scene with newGameStarted already cleared here, so the camera
			// drop is skipped and the tap prompt shows at once.
			camAnimEnded = !newGameStarted;
			if (newGameStarted) {
				newGameStarted = false;
				startCamAnim();
			}
        }

        public void startCamAnim()
        {
			// FixedUpdate lowers the camera 0.5 per step from height 20 until y is 8 or less,
			// which takes 24 steps.
			camAnimStart = true;
			cameraObj.transform.position = new Vector3(0, 20, -16);
        }

        public void startGame()
        {
			gameStarted = true;
			// playerTurn starts true and is then set by the last goal, so the serve after each
			// goal goes along +z or -z at 10 units/s depending on which goal was entered.
			thisRigidbody.velocity = new Vector3(0, 0, playerTurn ? 10 : -10);
        }

        public void FixedUpdate()
        {
			// Runs before the gameStarted check, so the camera keeps dropping while the ball waits
			// for a serve.
			if (camAnimStart && !camAnimEnded) {
				cameraObj.transform.position += new Vector3(0, -0.5f, 0);
				camAnimEnded = cameraObj.transform.position.y <= 8;
			}
			if (!gameStarted || gamePaused || gameOver)
				return;
			// Cleared once per physics step, so OnCollisionEnter handles at most one bounce per
			// step.
			disableCol = false;
			// Mouse x is mapped so the screen centre gives 0 and the edges give ±5; tilt x is
			// multiplied by 10. For example, the mouse at 90% width gives (0.9-0.5)*10 = 4, which
			// is then clamped to ±batOffsetLimit (4).
			inputPosX = mainMenu.accelControlOn ? Input.acceleration.x * 10 : (Input.mousePosition.x / Screen.width - 0.5f) * 10;
			Vector3 batPos = playerBatTransform.position;
			batPos.x = Math.Clamp(inputPosX, -batOffsetLimit, batOffsetLimit);
			playerBatTransform.position = batPos;
			batPos = enemyBatTransform.position;
			// Closes a fraction of the gap to the ball's x each step: 0.05 times 2, 4 or 6 by
			// difficulty. On Hard a gap of 2 moves the bat 0.6.
			batPos.x += (thisTransform.position.x - batPos.x) * enemyStandEaseVal * mainMenu.difficultyAiSpeed[mainMenu.difficulty];
			enemyBatTransform.position = batPos;
        }

        public void OnGUI()
        {
			if (gameOver)
				gameOverGui();
			else if (!gameStarted) {
				if (camAnimEnded) {
					GUI.DrawTexture(new Rect(140, 120, 200, 80), tapToStartTex);
					if (Input.GetMouseButtonDown(0))
						startGame();
				}
			} else if (GUI.Button(new Rect(390, 10, 80, 40), gamePaused ? "Resume" : "Pause")) {
				playButtonClickSound();
				gamePaused = !gamePaused;
				// A time scale of 0 stops FixedUpdate and physics. Start sets it back to 1, so a
				// scene reloaded from pause is not frozen.
				Time.timeScale = gamePaused ? 0 : 1;
			}
        }

        public void gameOverGui()
        {
			GUI.DrawTexture(new Rect(140, 20, 200, 50), playerWon ? youWinText : youLoseText);
			GUI.Label(new Rect(140, 80, 200, 90), "Score: " + score + "\nBest: " + mainMenu.bestHighScore + "\nCoins: " + coins);
			// Replay reloads this scene, and Menu loads the main menu. Publish reports score to
			// the leaderboard id picked by difficulty and ignores the result.
			if (GUI.Button(new Rect(40, 240, 120, 40), "Replay"))
				Application.LoadLevel(Application.loadedLevelName);
			if (GUI.Button(new Rect(180, 240, 120, 40), "Menu"))
				Application.LoadLevel("mainMenu");
			if (GUI.Button(new Rect(320, 240, 120, 40), "Publish"))
				Social.ReportScore(score, mainMenu.LEADERBOARDS_ARRAY[mainMenu.difficulty], success => { });
        }

        public void OnTriggerEnter(Collider colliderObj)
        {
			// Entering the trigger named "playerGoal" scores for the enemy and gives the player
			// the next serve; any other trigger scores for the player and adds 10 to score.
			playerTurn = colliderObj.name == "playerGoal";
			if (playerTurn)
				enemyScore++;
			else {
				playerScore++;
				score += 10;
			}
			playerScoreObj.text = "" + playerScore;
			enemyScoreObj.text = "" + enemyScore;
			// The ball is reset to the origin at rest, and gameStarted is cleared so the next tap
			// serves again.
			thisTransform.position = Vector3.zero;
			thisRigidbody.velocity = Vector3.zero;
			gameStarted = false;
			checkGameOver();
        }

        public void checkGameOver()
        {
			// The target is an index into pointMatchArray; for example, index 0 ends the match
			// when either side reaches 5.
			if (Math.Max(playerScore, enemyScore) >= mainMenu.pointMatchArray[mainMenu.pointMatchVal])
				gameOverEvent();
        }

        public void gameOverEvent()
        {
			gameOver = true;
			playerWon = playerScore > enemyScore;
			// Examples: 3 points on Hard (difficulty 2) in a loss gives 3*3 = 9 coins; 5 points on
			// Easy in a win gives 5*1+50 = 55.
			coins = playerScore * (mainMenu.difficulty + 1) + (playerWon ? 50 : 0);
			mainMenu.totalCoins += coins;
			PlayerPrefs.SetInt("totalCoins", mainMenu.totalCoins);
			if (score > mainMenu.bestHighScore) {
				mainMenu.bestHighScore = score;
				PlayerPrefs.SetInt("bestHighScore", score);
			}
        }

        public void OnCollisionEnter(Collision colliderObj)
        {
			if (disableCol)
				return;
			// Stops further contacts in the same step from flipping z again and sending the ball
			// back the way it came.
			disableCol = true;
			Vector3 velocity = thisRigidbody.velocity;
			// Each bounce reverses z and speeds it up by 5%. The x speed is 5 times the ball's
			// offset from the hit object's centre, so hitting 0.6 off centre gives 3, and a centre
			// hit goes straight.
			velocity.z *= -1.05f;
			velocity.x = (thisTransform.position.x - colliderObj.gameObject.transform.position.x) * 5;
			thisRigidbody.velocity = velocity;
			// score counts one per player bat hit plus 10 per player goal.
			if (colliderObj.gameObject == playerBat)
				score++;
        }

        public void playButtonClickSound()
        {
			if (mainMenu.audioEnabled)
				AudioSource.PlayClipAtPoint(mainMenu.buttonClickSound, Vector3.zero);
        }

        public void OnApplicationPause(bool paused)
        {
			// This only pauses; OnApplicationPause(false) changes nothing, so play continues only
			// after the Resume button.
			if (paused && gameStarted && !gameOver) {
				gamePaused = true;
				Time.timeScale = 0;
			}
        }

        public void Main()
        {
        }
    }

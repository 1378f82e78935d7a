/*
 * Drives the menu scene with immediate-mode GUI. Start reads coins, the best score, level unlocks
 * and settings from PlayerPrefs into static fields that ballScript also reads. OnGUI draws the
 * screen chosen by curScreen, lets the player cycle settings, buy locked levels with coins, and
 * load a level with ballScript.newGameStarted set. Because curScreen is static, it keeps its value
 * across scene loads, so returning from a level shows the screen that was open when the level was
 * loaded.
 */
using UnityEngine;
using System;

	/// <summary>
	/// The order matters: mainMenuGui casts button index + 1 to a value, so Play maps to
	/// LEVEL_SELECT and Instructions to INSTRUCTIONS. MAIN_MENU must stay 0, which is also the
	/// default of a static field.
	/// </summary>
	[Serializable]
	public enum CUR_SCREEN {
		MAIN_MENU,
		LEVEL_SELECT,
		SETTINGS,
		ABOUT,
		INSTRUCTIONS
	}

	[Serializable]
	public class mainMenu : MonoBehaviour
    {
		/// <summary>
		/// Layout values are fixed pixels for a 480x320 screen and are used by every GUI rect.
		/// </summary>
		public static int SCREEN_WIDTH;
		public static int SCREEN_HEIGHT;
		private bool isLoading;
		public static int bestHighScore;
		public static int totalCoins;
		public static CUR_SCREEN curScreen;
		public static int BUTTON_W;
		public static int BUTTON_H;
		public static int BUTTON_X;
		public static int BUTTON_Y_DISP;
		public static int BUTTON_Y_START;
		private Rect backBtnRect;
		private Texture2D bgTex;
		/* Loading text to be displayed when the game is loading the appropiate level */
		public static Texture2D loadingText;
		private Texture2D aboutTex;
		private Texture2D blackFillTex;
		private Texture2D gameNameTex;
		private float gameNameOutPos;
		private float gameNameInPos;
		private float gameNamePos;
		private float nextGameNamePos;
		public static Font font1;
		public static Font font2;
		public static Font fontLevelPrice;
		public static GUIStyle btnStyle;
		public static GUIStyle btnShadowStyle;
		public static GUIStyle settingsValueStyle;
		public static GUIStyle messageBoxText;
		private GUIStyle centerAlignSmallText;
		private GUIStyle levelPriceText;
		public static GUIStyle gameOverScreenText;
		private GUIStyle infoBtnStyle;
		private GUIStyle settingsBtnStyle;
		/* This array holds the names of the levels*/
		private string[] levelArray;
		/* This array holds the actual level image objects.*/
		private Texture2D[] levelImagesArr;
		public static int difficulty;
		public static string[] difficultyArray;
		public static int[] difficultyAiSpeed;
		public static int pointMatchVal;
		public static int[] pointMatchArray;
		public static bool accelControlOn;
		public static bool audioEnabled;
		public static string[] LEADERBOARDS_ARRAY;
		private string[] levelAchieArr;
		public static string[] achievementsArr;
		public static string[] awardAchieArr;
		/* The sound for when a button is clicked */
		public static AudioClip buttonClickSound;
		private Texture2D rateMessageBoxTex;
		public static bool appStartCounted;
		public static int appStartedCount;
		private bool showRatingWindow;
		public static bool ratingMessageDisplayed;
		private int thumbStartX;
		private int thumbStartY;
		private int thumbWidth;
		private int thumbHeight;
		private int thumbDispX;
		private int thumbDispY;
		private bool showBuyLevelWindow;
		private bool showExpensiveLevelWindow;
		private int selectedLevel;
		/* The price of each level in coins.*/
		private int[] levelPriceArray;
		/* Indicates whether the levels are unlocked or not.*/
		private int[] levelUnlockedArray;
		private bool bonusLevelUnlocked;

		public void Start()
        {
			SCREEN_WIDTH = 480;
			SCREEN_HEIGHT = 320;
			BUTTON_W = 160;
			BUTTON_H = 40;
			BUTTON_X = 160;
			BUTTON_Y_START = 100;
			BUTTON_Y_DISP = 50;
			backBtnRect = new Rect(10, 270, 100, 40);
			aboutTex = Resources.Load<Texture2D>("aboutTex");
			buttonClickSound = Resources.Load<AudioClip>("buttonClickSound");
			levelArray = new[] { "level1", "level2", "level3", "bonusLevel" };
			levelPriceArray = new[] { 0, 100, 200, 0 };
			levelUnlockedArray = new int[levelArray.Length];
			// A level priced 0 counts as unlocked without a lookup. Any other level reads the
			// PlayerPrefs key named after it, and the default 0 means locked.
			for (int i = 0; i < levelArray.Length; i++)
				levelUnlockedArray[i] = levelPriceArray[i] == 0 ? 1 : PlayerPrefs.GetInt(levelArray[i]);
			// True only when no entry is 0, that is, once level2 and level3 have both been bought.
			bonusLevelUnlocked = Array.IndexOf(levelUnlockedArray, 0) < 0;
			difficultyArray = new[] { "Easy", "Medium", "Hard" };
			difficultyAiSpeed = new[] { 2, 4, 6 };
			pointMatchArray = new[] { 5, 11, 21 };
			LEADERBOARDS_ARRAY = new[] { "easy", "medium", "hard" };
			totalCoins = PlayerPrefs.GetInt("totalCoins");
			bestHighScore = PlayerPrefs.GetInt("bestHighScore");
			// Both values are indices into three-entry arrays. The default 0 means Easy and a
			// 5-point match. Tilt defaults to off, while audio defaults to on when its key is
			// missing.
			difficulty = PlayerPrefs.GetInt("difficulty");
			pointMatchVal = PlayerPrefs.GetInt("pointMatchVal");
			accelControlOn = PlayerPrefs.GetInt("accelControlOn") == 1;
			audioEnabled = PlayerPrefs.GetInt("audioEnabled", 1) == 1;
        }

        public void OnGUI()
        {
			if (curScreen == CUR_SCREEN.MAIN_MENU)
				mainMenuGui();
			else {
				// ABOUT and INSTRUCTIONS both use aboutGui, which tells them apart. Every screen
				// except the main one shares the Back button.
				if (curScreen == CUR_SCREEN.LEVEL_SELECT)
					levelSelectGui();
				else if (curScreen == CUR_SCREEN.SETTINGS)
					settingsGui();
				else
					aboutGui();
				if (GUI.Button(backBtnRect, "Back")) {
					playButtonClickSound();
					curScreen = CUR_SCREEN.MAIN_MENU;
				}
			}
        }

        public void mainMenuGui()
        {
			string[] pages = { "Play", "Settings", "About", "Instructions" };
			for (int i = 0; i < pages.Length; i++) {
				if (GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), pages[i])) {
					playButtonClickSound();
					curScreen = (CUR_SCREEN)(i + 1);
				}
			}
        }

        public void makeRatingWindow(int x, int y, int w, int h)
        {
        }

        public void levelSelectGui()
        {
			GUI.Label(new Rect(10, 10, 200, 30), "Coins: " + totalCoins);
			if (showBuyLevelWindow)
				makeBuyLevelWindow();
			else if (showExpensiveLevelWindow)
				makeExpensiveLevelWindow();
			else
				for (int i = 0; i < levelArray.Length - (bonusLevelUnlocked ? 0 : 1); i++) {
					// A locked label shows its price, for example "level2: 100 coins".
					string text = levelArray[i] + (levelUnlockedArray[i] == 1 ? "" : ": " + levelPriceArray[i] + " coins");
					if (GUI.Button(new Rect(BUTTON_X, 60 + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), text)) {
						playButtonClickSound();
						selectedLevel = i;
						if (levelUnlockedArray[i] == 1) {
							// Tells ballScript in the loaded scene to play the camera drop first.
							ballScript.newGameStarted = true;
							Application.LoadLevel(levelArray[i]);
						} else if (totalCoins >= levelPriceArray[i])
							showBuyLevelWindow = true;
						else
							showExpensiveLevelWindow = true;
					}
				}
        }

        public void makeExpensiveLevelWindow()
        {
			GUI.Label(new Rect(90, 80, 300, 80), "It costs " + levelPriceArray[selectedLevel] + " coins, more than you have.");
			if (GUI.Button(new Rect(170, 180, 140, 40), "OK")) {
				playButtonClickSound();
				showExpensiveLevelWindow = false;
			}
        }

        public void makeBuyLevelWindow()
        {
			GUI.Label(new Rect(90, 80, 300, 80), "Buy this level for " + levelPriceArray[selectedLevel] + " coins?");
			if (GUI.Button(new Rect(90, 180, 140, 40), "Buy")) {
				playButtonClickSound();
				// Affordability was checked when this window was opened. Coins and the unlock are
				// both saved.
				totalCoins -= levelPriceArray[selectedLevel];
				levelUnlockedArray[selectedLevel] = 1;
				PlayerPrefs.SetInt("totalCoins", totalCoins);
				PlayerPrefs.SetInt(levelArray[selectedLevel], 1);
				// Recomputed so that buying the last paid level shows the bonus level straight
				// away.
				bonusLevelUnlocked = Array.IndexOf(levelUnlockedArray, 0) < 0;
				showBuyLevelWindow = false;
			}
			if (GUI.Button(new Rect(250, 180, 140, 40), "Cancel")) {
				playButtonClickSound();
				showBuyLevelWindow = false;
			}
        }

        public void settingsGui()
        {
			string[] values = { "Difficulty: " + difficultyArray[difficulty], "Points: " + pointMatchArray[pointMatchVal], "Tilt: " + (accelControlOn ? "On" : "Off"), "Audio: " + (audioEnabled ? "On" : "Off") };
			// Index-aligned with values: each button shows the current setting, and a click cycles
			// it.
			Action[] changes = { changeDifficulty, changePointMatch, changeAccelControl, changeAudioValue };
			for (int i = 0; i < values.Length; i++) {
				if (GUI.Button(new Rect(BUTTON_X, BUTTON_Y_START + i * BUTTON_Y_DISP, BUTTON_W, BUTTON_H), values[i])) {
					playButtonClickSound();
					changes[i]();
				}
			}
        }

        public void changeDifficulty()
        {
			// Wraps round, so Hard (2) goes back to Easy (0). Each change is saved at once.
			difficulty = (difficulty + 1) % difficultyArray.Length;
			PlayerPrefs.SetInt("difficulty", difficulty);
        }

        public void changePointMatch()
        {
			pointMatchVal = (pointMatchVal + 1) % pointMatchArray.Length;
			PlayerPrefs.SetInt("pointMatchVal", pointMatchVal);
        }

        public void changeAccelControl()
        {
			accelControlOn = !accelControlOn;
			PlayerPrefs.SetInt("accelControlOn", accelControlOn ? 1 : 0);
        }

        public void changeAudioValue()
        {
			audioEnabled = !audioEnabled;
			PlayerPrefs.SetInt("audioEnabled", audioEnabled ? 1 : 0);
        }

        public void aboutGui()
        {
			if (curScreen == CUR_SCREEN.ABOUT)
				GUI.DrawTexture(new Rect(0, 0, SCREEN_WIDTH, 260), aboutTex);
			else
				GUI.Label(new Rect(40, 40, 400, 200), "Tap to serve; move your bat with a finger, or tilt if Tilt is on.");
        }

        public void playButtonClickSound()
        {
			// Shared with ballScript through the static audioEnabled setting.
			if (audioEnabled)
				AudioSource.PlayClipAtPoint(buttonClickSound, Vector3.zero);
        }

        public void Main()
        {
        }
    }

/*
 * Runs the game's front end from one Unity component. At start it loads saved high scores,
 * settings and unlocked patterns. On every OnGUI call it redraws the whole menu with the
 * immediate-mode GUI. A single menuState value picks which screen is drawn; buttons change it, and
 * Update maps the Escape key to the same back-to-main moves. Choices are written straight into
 * static fields of GameStateScript (campaign, pattern index, game mode, settings), and the start
 * and demo buttons then load scene index 1 with those fields set. ClearCampaignMenuButtons swaps
 * textures on the shared campaign GUIStyles to show the selected and completed campaigns, and
 * ShowTitleBar hides the title objects whenever a sub-screen is open.
 */
using UnityEngine;

public class MainMenuScript : MonoBehaviour
{
	/// <summary>
	/// Each value names one screen, and OnGUI switches on menuState to draw it. Statistics has no
	/// main-menu button; it is reached only through the arrows at the top of the HighScore screen.
	/// </summary>
	public enum MenuState { MainMenu, Campaign, Endurance, Settings, HighScore, HowToPlay, Statistics };
	
	/// <summary>
	/// Shared style for most labels. OnGUI changes its fontSize and alignment in place, so every
	/// temporary change is put back before the next label that expects the base look. The base size
	/// is 35 points per 1024 pixels of screen height.
	/// </summary>
	public GUIStyle font;
	/// <summary>
	/// Used only by the How to Play pages, where it is resized each pass to 18 points per 1024
	/// pixels of screen height.
	/// </summary>
	public GUIStyle howToPlayFont;
	/// <summary>
	/// Pattern indices chosen in the debug menu, one per campaign. They feed only the debug launch
	/// buttons, start at 0 each time the scene loads and are never saved.
	/// </summary>
	int balancePatternId = 0;
	int perpetuityPatternId = 0;
	int nullificationPatternId = 0;
	int transferencePatternId = 0;
	int fluxPatternId = 0;
	/// <summary>
	/// Styles for the three demo-build launch buttons. The full build never draws them.
	/// </summary>
	public GUIStyle demoButtonAGuiStyle;
	public GUIStyle demoButtonBGuiStyle;
	public GUIStyle demoButtonCGuiStyle;
	/// <summary>
	/// Every menu button is drawn with string.Empty as its text, so the background artwork in its
	/// style is all the player sees of it.
	/// </summary>
	public GUIStyle campaignGuiStyle;
	public GUIStyle enduranceGuiStyle;
	public GUIStyle settingsGuiStyle;
	public GUIStyle quitGuiStyle;
	public GUIStyle highScoresGuiStyle;
	public GUIStyle howToPlayGuiStyle;
	/// <summary>
	/// Campaign selector styles. Their normal and hover backgrounds are rewritten at run time from
	/// the texture sets below, so the selected state and the completed state both show through the
	/// artwork alone.
	/// </summary>
	public GUIStyle balanceGuiStyle;
	public GUIStyle perpetuityGuiStyle;
	public GUIStyle nullificationGuiStyle;
	public GUIStyle fluxGuiStyle;
	public GUIStyle transferenceGuiStyle;
	public GUIStyle plusButtonGuiStyle;
	public GUIStyle minusButtonGuiStyle;
	public GUIStyle startButtonGuiStyle;
	public GUIStyle backButtonGuiStyle;
	/// <summary>
	/// Four textures per campaign. The active image marks the selected campaign and is also used as
	/// every hover image. The inactive image marks campaigns that are not selected. The Complete
	/// variants take the place of both once IsCampaignCompleted is true for that campaign.
	/// </summary>
	public Texture2D balanceActiveTexture;
	public Texture2D perpetuityActiveTexture;
	public Texture2D nullificationActiveTexture;
	public Texture2D fluxActiveTexture;
	public Texture2D transferenceActiveTexture;
	public Texture2D balanceInactiveTexture;
	public Texture2D perpetuityInactiveTexture;
	public Texture2D nullificationInactiveTexture;
	public Texture2D fluxInactiveTexture;
	public Texture2D transferenceInactiveTexture;
	public Texture2D balanceCompleteActiveTexture;
	public Texture2D perpetuityCompleteActiveTexture;
	public Texture2D nullificationCompleteActiveTexture;
	public Texture2D fluxCompleteActiveTexture;
	public Texture2D transferenceCompleteActiveTexture;
	public Texture2D balanceCompleteInactiveTexture;
	public Texture2D perpetuityCompleteInactiveTexture;
	public Texture2D nullificationCompleteInactiveTexture;
	public Texture2D fluxCompleteInactiveTexture;
	public Texture2D transferenceCompleteInactiveTexture;
	/// <summary>
	/// Parent object whose direct children ShowTitleBar switches on and off together with
	/// ballObject.
	/// </summary>
	public GameObject titleBarPlatforms;
	/// <summary>
	/// Also serves as the switch for the title text: OnGUI draws the game title only while this
	/// object is active, and ShowTitleBar keeps it active only on the main menu.
	/// </summary>
	public GameObject ballObject;
	/// <summary>
	/// When true, OnGUI draws only the debug launcher, in place of every menu screen. It is public
	/// and is never assigned in this class.
	/// </summary>
	public bool isDisplayingDebugMenu = false;
	/// <summary>
	/// Click played on every menu button press. Its volume follows soundfxVolume, both at start and
	/// whenever that setting changes.
	/// </summary>
	public AudioSource buttonSound;
	/// <summary>
	/// Only the volume of these two sources is touched here, once at start, from soundfxVolume.
	/// </summary>
	public AudioSource crashSound;
	public AudioSource reverseCrashSound;
			
	/// <summary>
	/// Screen currently drawn. It starts at the main menu each time this scene loads.
	/// </summary>
	MenuState menuState = MenuState.MainMenu;
	public AudioSource menuMusic;
	/// <summary>
	/// Countdown for the reset-all-data button. It is set to 10 on each entry to Settings and set
	/// back to 10 after a reset, so ten presses during one visit are needed to wipe the saved data.
	/// </summary>
	int resetSaveGameDataCounter;
	/// <summary>
	/// Page index for How to Play, kept between 0 and 2 by wrapping at both ends. It is not reset
	/// when the screen opens, so a return visit shows the last page viewed.
	/// </summary>
	int howToPlayTextWindowNumber;
	
	/// <summary>
	/// The help texts below are joined into three pages in the HowToPlay case. Each text begins
	/// with its own heading and a blank line, so they stack cleanly when concatenated.
	/// </summary>
	string howToPlayString = "How to play"+"\n\n"+"Super Gravity Ball is an extremely challenging dexterity and endurance based arcade platformer where you rotate the map in order to utilize platforms, gravity fields, wormholes, and general physics to protect the ball as long as possible from deadly red nullification blocks and getting crushed. The ball will always experience gravitational acceleration toward the bottom of the screen so managing orientation along with inertia is vital in navigating it around the map. Some platform patterns are straight forward while others may require some insight to find a safe strategy. Gravity intensity and the timer duration can be modified in the game settings however this will affect scoring.";
	string platformTypes = "Platform types"+"\n\n"+
	"Standard platforms - Grey. No special characteristics\nIce platforms - Light blue platforms that have substantially less friction than standard platforms. As a result, the ball won't lose as much velocity while making contact.\nImpulse platforms - Dark blue platforms that apply a direct impulse upon contact. These essentially make the ball bounce when touched.\nNullification platforms - Red platforms that destroy the ball upon contact unless it's fully discharged. (See nullification mechanic)\nGravity cubes - Cubes that either repel (pink) or attract (blue) the ball. \nWormholes - Teleports the ball to the associated output wormhole.";
	string nullificationMechanic = "Nullification mechanic"+"\n\n"+"As the ball makes contact, it discharges energy into the platforms it touches. Each discharge will gradually turn the ball red at which point it obtains a nullification charge. The nullification charge protects the ball from one contact with a red nullification block and provides bonus points for each safe platform contact. A discharge takes place only upon first contact but platforms cool down over time and can be reused. This mechanic essentially rewards risky behavior by serving as a lifeline and increasing the player's score if maintained. How long it takes a platform to cool down and the amount of hits required for a nullification charge can be modified in the game settings however this will affect scoring.";
	string scoring = "Score system"+"\n\n"+"Super gravity ball rewards mobility. The faster the ball is upon making contact, the more points rewarded. The elapsed time since the platform was last hit also contributes to the amount of points rewarded so keep moving!";
	string controls = "Controls"+"\n\n"+"Controls can be toggled through the settings or pause menu between dragging around the pivot point at the center of the screen in a circular motion or by tapping the left or right side of the screen for a clockwise or counterclockwise rotation. For an optimal playing experience, try the tap control mode with your phone at landscape orientation or drag with it at a portrait orientation. PC version allows you to use the arrow keys to rotate the map.";
	string gameModes = "Game modes"+"\n\n"+"Super gravity ball contains two game modes, campaign and endurance. The campaign game mode progresses through a series of related patterns as the timer counts down while endurance keeps the same pattern going while gradually speeding up the platforms over time.";

	/// <summary>
	/// Prepares shared state before the first OnGUI pass. The game state is cleared and the saved
	/// data reloaded first, so the volume values read next already come from storage. Music starts
	/// only when the saved volume is above zero; if it is Off, the settings screen starts the music
	/// later when the volume is raised.
	/// </summary>
	void Start ()
	{
		GameStateScript.ClearGameState();
		GameStateScript.LoadHighScores();
		GameStateScript.LoadSettingsPreferences();
		GameStateScript.LoadUnlockedPatterns();
		
		if (GameStateScript.musicVolume > 0)
		{
			menuMusic.volume = GameStateScript.musicVolume;
			menuMusic.Play();
		}
				
		// All three effect sources take the same saved level. Later changes on the settings screen
		// update only buttonSound.
		buttonSound.volume = GameStateScript.soundfxVolume;
		crashSound.volume = GameStateScript.soundfxVolume;
		reverseCrashSound.volume = GameStateScript.soundfxVolume;
		
		// The menu is laid out for portrait. Every Rect below is built from fractions of
		// Screen.width and Screen.height, so the layout scales with the screen instead of using
		// fixed pixels.
		Screen.orientation = ScreenOrientation.Portrait;
	}
		
	/// <summary>
	/// Handles Escape, which Unity also reports for the Android back key. On the main menu it plays
	/// the click and quits. On any other screen it returns to the main menu and shows the title
	/// objects again. Statistics and HighScore share one branch.
	/// </summary>
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			switch (menuState)
			{
			case MenuState.MainMenu:
				buttonSound.Play();
				Application.Quit();
				break;
			case MenuState.Campaign:
				buttonSound.Play();
				menuState = MenuState.MainMenu;
				ShowTitleBar(true);
				break;
			case MenuState.Endurance:
				buttonSound.Play();
				menuState = MenuState.MainMenu;
				ShowTitleBar(true);
				break;
			case MenuState.Settings:
				buttonSound.Play();
				menuState = MenuState.MainMenu;
				ShowTitleBar(true);
				break;
			case MenuState.HowToPlay:
				buttonSound.Play();
				menuState = MenuState.MainMenu;
				ShowTitleBar(true);
				break;
			case MenuState.Statistics:
			case MenuState.HighScore:
				buttonSound.Play();
				menuState = MenuState.MainMenu;
				ShowTitleBar(true);
				break;
			}
		}
	}
	
	/// <summary>
	/// Unity can call this several times a frame, once per GUI event, so the whole screen is
	/// rebuilt on each call and a GUI.Button returns true only on the event that completes a click.
	/// When a condition is placed before GUI.Button with &amp;&amp;, the button is not drawn at all
	/// while the condition is false. When the condition comes after the call, the button is always
	/// drawn and a click is simply ignored.
	/// </summary>
	void OnGUI ()
	{
		RuntimePlatform _platform = Application.platform;

		// The base size scales with screen height: 1024 pixels gives 35, and 768 gives (int)26.25
		// = 26. Setting it at the top of each pass clears any size left over from the previous
		// pass.
		font.fontSize = (int)(35 * (Screen.height/1024f));
		// The title is drawn only while the ball object is active, which keeps it on the main menu
		// alone.
		if (ballObject.active)
		{
			if(_platform != RuntimePlatform.OSXWebPlayer && _platform != RuntimePlatform.WindowsWebPlayer)
			{
				// A width of 1.0833 screens, shifted left by half of that (0.5417), centres the
				// label. On a 480-pixel-wide screen x is 240 - 260 = -20 and the width is about
				// 520. The label sits just above a third of the way down.
				GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f),(Screen.height/3f-(Screen.height*0.0244f)), Screen.width*1.0833f, Screen.height*0.0488f), "Super Gravity Ball!!!", font);
			}
			else
			{
				// Web player builds take this branch. It draws the same title and then sets the
				// base font size again.
				GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f),(Screen.height/3f-(Screen.height*0.0244f)), Screen.width*1.0833f, Screen.height*0.0488f), "Super Gravity Ball!!!", font);
				
				font.fontSize = (int)(35 * (Screen.height/1024f));
			}
		}

		// The menu screens and the debug launcher exclude each other; only one of the two is drawn
		// in a pass.
		if (!isDisplayingDebugMenu)
		{
			switch (menuState)
			{
			case MenuState.MainMenu:
				// The credit line is drawn with the default skin, not the shared font style, at
				// the bottom-left tenth of the screen.
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.90f, Screen.width*0.75f, Screen.height*0.1f), "Created by Alex Doe\nstudio.example\nalex@studio.example");
				
				// The full build shows the campaign, endurance, How to Play and high-score
				// buttons. Any other build type shows a Demo label, three demo launchers and How
				// to Play instead. Settings and Quit, below, are drawn for both.
				if(GameStateScript.buildType == GameStateScript.GameVersion.Full)
				{
					// Two columns of buttons, each a third of the screen wide. The left column
					// starts at x = w/2 - 0.4w = 0.1w and the right one at 0.55w. Rows begin at
					// half the height and step by 0.1221 of it, which leaves a 0.0244 gap under
					// each 0.0977-tall button. At 1024 pixels high, the rows start at 512, about
					// 637 and about 762.
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f, Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, campaignGuiStyle))
					{
						// Entering campaign selects Balance and moves to the player's saved
						// progress in it. currentCampaign must be set before
						// ClearCampaignMenuButtons, because that method skips the current
						// campaign. Balance's own style is then given its active or completed
						// artwork, so it reads as selected.
						buttonSound.Play();
						menuState = MenuState.Campaign;
						ShowTitleBar(false);
						GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
						GameStateScript.SetCurrentPatternToPlayerProgress();
						ClearCampaignMenuButtons();
						
						if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance))
						{
							balanceGuiStyle.normal.background = balanceCompleteActiveTexture;
							balanceGuiStyle.hover.background = balanceCompleteActiveTexture;
						}
						else
						{
							balanceGuiStyle.normal.background = balanceActiveTexture;
							balanceGuiStyle.hover.background = balanceActiveTexture;
						}
					}
					if (GUI.Button(new Rect(Screen.width/2f+(Screen.width*0.05f), Screen.height/2f, Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, enduranceGuiStyle))
					{
						buttonSound.Play();
						// Endurance also opens on Balance, but at pattern index 2 rather than at
						// saved progress. The screen shows index 2 as Pattern - 1; indices 0 and 1
						// are the intro.
						menuState = MenuState.Endurance;
						ShowTitleBar(false);
						GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
						GameStateScript.currentPattern = 2;
						ClearCampaignMenuButtons();
						
						if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance))
						{
							balanceGuiStyle.normal.background = balanceCompleteActiveTexture;
							balanceGuiStyle.hover.background = balanceCompleteActiveTexture;
						}
						else
						{
							balanceGuiStyle.normal.background = balanceActiveTexture;
							balanceGuiStyle.hover.background = balanceActiveTexture;
						}
					}
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f+(Screen.height*0.1221f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, howToPlayGuiStyle))
					{
						// Hiding the title objects here keeps the help text from being drawn over
						// the title ball and platforms.
						buttonSound.Play();
						ShowTitleBar(false);
						menuState = MenuState.HowToPlay;
					}	
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f+(Screen.height*0.2442f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, highScoresGuiStyle))
					{
						buttonSound.Play();
						ShowTitleBar(false);
						menuState = MenuState.HighScore;
					}
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.65f, Screen.height*0.30f, Screen.width*0.25f, Screen.height*0.25f), "Demo", font);
					// Each demo button sets the campaign, a fixed pattern index and endurance
					// mode, then loads scene 1 at once, with no selection screen in between. Demo
					// builds therefore reach only these three patterns from the menu.
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f, Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, demoButtonAGuiStyle))
					{
						buttonSound.Play();
						GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
						GameStateScript.currentPattern = 6;
						GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
						Application.LoadLevel(1);
					}
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f+(Screen.height*0.1221f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, demoButtonBGuiStyle))
					{
						buttonSound.Play();
						GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification;
						GameStateScript.currentPattern = 8;
						GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
						Application.LoadLevel(1);
					}
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.4f), Screen.height/2f+(Screen.height*0.2442f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, demoButtonCGuiStyle))
					{
						buttonSound.Play();
						GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
						GameStateScript.currentPattern = 5;
						GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
						Application.LoadLevel(1);
					}
					if (GUI.Button(new Rect(Screen.width/2f+(Screen.width*0.05f), Screen.height/2f, Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, howToPlayGuiStyle))
					{
						buttonSound.Play();
						ShowTitleBar(false);
						menuState = MenuState.HowToPlay;
					}
				}
				// Each entry to Settings sets the reset counter back to 10, so presses from an
				// earlier visit do not count.
				if (GUI.Button(new Rect(Screen.width/2f+(Screen.width*0.05f), Screen.height/2f+(Screen.height*0.1221f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, settingsGuiStyle))
				{
					resetSaveGameDataCounter = 10;
					buttonSound.Play();
					ShowTitleBar(false);
					menuState = MenuState.Settings;
				}
				// The web player test comes first, so on those two platforms the Quit button is
				// not drawn at all and its slot stays empty.
				if (_platform != RuntimePlatform.WindowsWebPlayer && _platform != RuntimePlatform.OSXWebPlayer && GUI.Button(new Rect(Screen.width/2f+(Screen.width*0.05f), Screen.height/2f+(Screen.height*0.2442f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, quitGuiStyle))
				{
					buttonSound.Play();
					Application.Quit();
				}
				break;
			case MenuState.Campaign:
				// The heading uses a smaller size. The size is restored to the base 35 per 1024
				// straight after, so the pattern labels below keep the normal size.
				font.fontSize = (int)(25 * (Screen.height/1024f));
				GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.0025f, Screen.width*1.0833f, Screen.height*0.25f), "Campaign Mode\nStay alive until the timer\ncounts down to progress\nto the next pattern!", font);
				font.fontSize = (int)(35 * (Screen.height/1024f));

				// Back button at the lower left: x = w/16 and y = 5/6 of the height. Every
				// sub-screen puts it at the same spot.
				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
				}
				// Plus steps over index 1. From 0 (the intro), two IncrementPattern calls land on
				// 2, shown as Pattern - 1; from any other index it takes one step. The button is
				// drawn only while CanIncrementPattern(true) allows another step.
				if (GameStateScript.CanIncrementPattern(true) && GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					if(GameStateScript.currentPattern == 0)
					{
						GameStateScript.IncrementPattern();
					}
					GameStateScript.IncrementPattern();
				}
				// Minus mirrors plus. From 2, two DecrementPattern calls land on 0, so index 1 is
				// never chosen with the arrows. The button disappears once the index reaches 0.
				if (GameStateScript.currentPattern > 0 && GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					if(GameStateScript.currentPattern == 2)
					{
						GameStateScript.DecrementPattern();
					}
					GameStateScript.DecrementPattern();
				}
				// A locked pattern shows a hint in place of the name and the start button, so it
				// cannot be launched from this screen.
				if(GameStateScript.isCurrentPatternUnlocked())
				{
					// Indices map to names here. Indices 0 and 1 read Intro, Nullification index 7
					// reads Transition, and any other index n reads Pattern - (n - 1); for
					// example, index 5 shows Pattern - 4.
					if(GameStateScript.currentPattern <= 1)
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Intro", font);
					}
					else if(GameStateScript.currentCampaign == LevelControllerScript.Campaign.Nullification && GameStateScript.currentPattern == 7)
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Transition", font);
					}
					else
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Pattern - "+(GameStateScript.currentPattern-1).ToString(), font);
					}
					
					// Start centred at w/2 - 0.1667w, just below the pattern name. It sets
					// campaign mode, because the same shared gameMode field is also used by the
					// endurance and high-score screens.
					if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.1667f), Screen.height*0.75f, Screen.width*0.3333f, Screen.height*0.0488f), string.Empty, startButtonGuiStyle))
					{
						buttonSound.Play();
						GameStateScript.gameMode = GameStateScript.GameMode.Campaign;
						// Index 1 is turned into 0 before loading, so either intro index launches
						// as 0.
						if(GameStateScript.currentPattern == 1)
						{
							GameStateScript.currentPattern = 0;
						}
						Application.LoadLevel(1);
					}
				}
				else
				{
					font.fontSize = (int)(25 * (Screen.height/1024f));
					// The lock hint is drawn at a smaller size, and the size is then restored to
					// the base for the campaign selector artwork and later labels.
					GUI.Label(new Rect(Screen.width*0.15f, Screen.height*0.55f, Screen.width*0.75f, Screen.height*0.3333f), "Not unlocked yet!\nProgress to pattern 5 of\nthe previous campaign first.", font);
					font.fontSize = (int)(35 * (Screen.height/1024f));
				}
				
				// Campaign selectors: the left column sits at w/2 - 0.375w = 0.125w and the right
				// one at 0.5w, starting 0.0977h below the top eighth. The button is drawn first
				// and the campaign test follows, so the button is always visible while a click on
				// the campaign already selected does nothing. A new choice jumps to saved
				// progress, resets the other selectors' artwork and then marks this one active or
				// complete.
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.375f), Screen.height/8f+(Screen.height*0.0977f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, balanceGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Balance)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
					GameStateScript.SetCurrentPatternToPlayerProgress();
					ClearCampaignMenuButtons();

					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance))
					{
						balanceGuiStyle.normal.background = balanceCompleteActiveTexture;
						balanceGuiStyle.hover.background = balanceCompleteActiveTexture;
					}
					else
					{
						balanceGuiStyle.normal.background = balanceActiveTexture;
						balanceGuiStyle.hover.background = balanceActiveTexture;
					}
				}
								
				// Same steps as Balance. Here the hover background is assigned before the normal
				// one; the two assignments are independent, so the order does not matter.
				if (GUI.Button(new Rect(Screen.width/2f, Screen.height/8f+(Screen.height*0.0977f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, perpetuityGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Perpetuity)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity;
					GameStateScript.SetCurrentPatternToPlayerProgress();
					ClearCampaignMenuButtons();

					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Perpetuity))
					{
						perpetuityGuiStyle.normal.background = perpetuityCompleteActiveTexture;
						perpetuityGuiStyle.hover.background = perpetuityCompleteActiveTexture;
					}
					else
					{
						perpetuityGuiStyle.hover.background = perpetuityActiveTexture;
						perpetuityGuiStyle.normal.background = perpetuityActiveTexture;
					}
				}
				// The second row starts 0.2197h below the top eighth, directly under the first row
				// with the same 0.0244h gap.
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.375f), Screen.height/8f+(Screen.height*0.2197f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, nullificationGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Nullification)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification;
					GameStateScript.SetCurrentPatternToPlayerProgress();
					ClearCampaignMenuButtons();

					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Nullification))
					{
						nullificationGuiStyle.normal.background = nullificationCompleteActiveTexture;
						nullificationGuiStyle.hover.background = nullificationCompleteActiveTexture;
					}
					else
					{
						nullificationGuiStyle.normal.background = nullificationActiveTexture;
						nullificationGuiStyle.hover.background = nullificationActiveTexture;
					}
				}
				if (GUI.Button(new Rect(Screen.width/2f, Screen.height/8f+(Screen.height*0.2197f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, fluxGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Flux)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
					GameStateScript.SetCurrentPatternToPlayerProgress();
					ClearCampaignMenuButtons();
					
					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Flux))
					{
						fluxGuiStyle.normal.background = fluxCompleteActiveTexture;
						fluxGuiStyle.hover.background = fluxCompleteActiveTexture;
					}
					else
					{
						fluxGuiStyle.normal.background = fluxActiveTexture;
						fluxGuiStyle.hover.background = fluxActiveTexture;
				}
				}
				// Transference sits alone on the third row, centred at w/2 - 0.1667w.
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.1667f), Screen.height/8f+(Screen.height*0.3418f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, transferenceGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Transference)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference;
					GameStateScript.SetCurrentPatternToPlayerProgress();
					ClearCampaignMenuButtons();
					
					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Transference))
					{
						transferenceGuiStyle.normal.background = transferenceCompleteActiveTexture;
						transferenceGuiStyle.hover.background = transferenceCompleteActiveTexture;
					}
					else
					{
						transferenceGuiStyle.normal.background = transferenceActiveTexture;
						transferenceGuiStyle.hover.background = transferenceActiveTexture;
					}
				}
				break;
			// Uses the same layout as the campaign screen, with three differences: every campaign
			// switch sets pattern index 2 instead of saved progress, the lock text points to
			// campaign mode, and only indices from 2 upward can be started.
			case MenuState.Endurance:
				font.fontSize = (int)(25 * (Screen.height/1024f));
				GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height/8f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0976f), "Endurance Mode\nStay alive as long as possible!\nPattern will speed up overtime.", font);
				font.fontSize = (int)(35 * (Screen.height/1024f));

				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
				}
				
				// Plus works the same way as on the campaign screen, including the double step
				// from 0. Entry from the main menu and every selector below set index 2, so that
				// double step only matters if the index is already 0.
				if (GameStateScript.CanIncrementPattern(true) && GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					if(GameStateScript.currentPattern == 0)
					{
						GameStateScript.IncrementPattern();
					}
					GameStateScript.IncrementPattern();
				}
				// Minus appears only above index 2, so 2 (Pattern - 1) is the lowest endurance
				// pattern reachable with the arrows.
				if (GameStateScript.currentPattern > 2 && GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					if(GameStateScript.currentPattern == 2)
					{
						GameStateScript.DecrementPattern();
					}
					GameStateScript.DecrementPattern();
				}
								
				// Nullification index 7 shows Transition, and indices 0 and 1 show Intro; neither
				// case draws a start button. An endurance run can therefore only be started from
				// index 2 or above on a pattern that is unlocked.
				if(GameStateScript.isCurrentPatternUnlocked())
				{
					if(GameStateScript.currentCampaign == LevelControllerScript.Campaign.Nullification && GameStateScript.currentPattern == 7)
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Transition", font);
					}
					else if(GameStateScript.currentPattern > 1)
					{	
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Pattern - "+(GameStateScript.currentPattern-1).ToString(), font);
					
						if(GameStateScript.currentCampaign == LevelControllerScript.Campaign.Nullification && GameStateScript.currentPattern == 7)
						{
							// Do nothing, disabling the transition stage for now
						}
						else
						{
							if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.1667f), Screen.height*0.75f, Screen.width*0.3333f, Screen.height*0.0488f), string.Empty, startButtonGuiStyle))
							{
								buttonSound.Play();
								// The game mode is set only at launch. Browsing this screen leaves
								// gameMode at whatever value it held before.
								GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
								if(GameStateScript.currentPattern == 1)
								{
									GameStateScript.currentPattern = 0;
								}
								Application.LoadLevel(1);
							}
						}
					}
					else
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.7f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Intro", font);
					}
				}
				else
				{
					font.fontSize = (int)(25 * (Screen.height/1024f));
					GUI.Label(new Rect(Screen.width*0.15f, Screen.height*0.55f, Screen.width*0.75f, Screen.height*0.3333f), "Unlock this pattern\nin campaign mode first!", font);
					font.fontSize = (int)(35 * (Screen.height/1024f));
				}
				
				// Endurance selectors always reset to index 2 rather than to saved progress,
				// because endurance runs start only from there.
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.375f), Screen.height/8f+(Screen.height*0.0977f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, balanceGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Balance)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
					GameStateScript.currentPattern = 2;
					ClearCampaignMenuButtons();
					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance))
					{
						balanceGuiStyle.normal.background = balanceCompleteActiveTexture;
						balanceGuiStyle.hover.background = balanceCompleteActiveTexture;
					}
					else
					{
						balanceGuiStyle.normal.background = balanceActiveTexture;
						balanceGuiStyle.hover.background = balanceActiveTexture;
					}
				}
								
				if (GUI.Button(new Rect(Screen.width/2f, Screen.height/8f+(Screen.height*0.0977f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, perpetuityGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Perpetuity)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity;
					GameStateScript.currentPattern = 2;
					ClearCampaignMenuButtons();

					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Perpetuity))
					{
						perpetuityGuiStyle.normal.background = perpetuityCompleteActiveTexture;
						perpetuityGuiStyle.hover.background = perpetuityCompleteActiveTexture;
					}
					else
					{
						perpetuityGuiStyle.hover.background = perpetuityActiveTexture;
						perpetuityGuiStyle.normal.background = perpetuityActiveTexture;
					}
				}
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.375f), Screen.height/8f+(Screen.height*0.2197f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, nullificationGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Nullification)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification;
					GameStateScript.currentPattern = 2;
					ClearCampaignMenuButtons();

					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Nullification))
					{
						nullificationGuiStyle.normal.background = nullificationCompleteActiveTexture;
						nullificationGuiStyle.hover.background = nullificationCompleteActiveTexture;
					}
					else
					{
						nullificationGuiStyle.normal.background = nullificationActiveTexture;
						nullificationGuiStyle.hover.background = nullificationActiveTexture;
					}
				}
				if (GUI.Button(new Rect(Screen.width/2f, Screen.height/8f+(Screen.height*0.2197f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, fluxGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Flux)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
					GameStateScript.currentPattern = 2;
					ClearCampaignMenuButtons();
					
					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Flux))
					{
						fluxGuiStyle.normal.background = fluxCompleteActiveTexture;
						fluxGuiStyle.hover.background = fluxCompleteActiveTexture;
					}
					else
					{
						fluxGuiStyle.normal.background = fluxActiveTexture;
						fluxGuiStyle.hover.background = fluxActiveTexture;
					}
				}
				if (GUI.Button(new Rect(Screen.width/2f-(Screen.width*0.1667f), Screen.height/8f+(Screen.height*0.3418f), Screen.width*0.3333f, Screen.height*0.0977f), string.Empty, transferenceGuiStyle) &&
				    GameStateScript.currentCampaign != LevelControllerScript.Campaign.Transference)
				{
					buttonSound.Play();
					GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference;
					GameStateScript.currentPattern = 2;
					ClearCampaignMenuButtons();
					
					if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Transference))
					{
						transferenceGuiStyle.normal.background = transferenceCompleteActiveTexture;
						transferenceGuiStyle.hover.background = transferenceCompleteActiveTexture;
					}
					else
					{
						transferenceGuiStyle.normal.background = transferenceActiveTexture;
						transferenceGuiStyle.hover.background = transferenceActiveTexture;
					}
				}
				break;
				
			case MenuState.HowToPlay:
				// Text is sized to 18 per 1024 pixels of height. The three pages are: 0, the game
				// description, controls and game modes; 1, nullification and scoring; 2, platform
				// types.
				howToPlayFont.fontSize = (int)(18 * (Screen.height/1024f));
				switch(howToPlayTextWindowNumber)
				{
				case 0:
					// The y position here is 0.05 of the screen width, not of the height, so the
					// text block starts nearer the top on tall portrait screens.
					GUI.Label(new Rect(Screen.width*0.125f, Screen.width*0.05f, Screen.width*0.75f, Screen.height*0.75f),howToPlayString+"\n\n\n"+controls+"\n\n\n"+gameModes, howToPlayFont);
					break;
				case 1:
					GUI.Label(new Rect(Screen.width*0.125f, Screen.width*0.05f, Screen.width*0.75f, Screen.height*0.75f),nullificationMechanic+"\n\n\n"+scoring, howToPlayFont);
					break;
				case 2:
					GUI.Label(new Rect(Screen.width*0.125f, Screen.width*0.05f, Screen.width*0.75f, Screen.height*0.75f), platformTypes, howToPlayFont);					
					break;
				}
				// The arrows wrap the page. From page 2, plus goes to 3 and is reset to 0; from
				// page 0, minus goes to -1 and is set to 2.
				if (GUI.Button(new Rect(Screen.width*0.6f, Screen.height*0.85f, Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					howToPlayTextWindowNumber ++;
					if(howToPlayTextWindowNumber > 2)
					{
						howToPlayTextWindowNumber = 0;
					}
				}
				if (GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.85f, Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					howToPlayTextWindowNumber --;
					if(howToPlayTextWindowNumber < 0)
					{
						howToPlayTextWindowNumber = 2;
					}
				}
				
				// Back returns to the main menu. The page index is left as it is, so a return
				// visit opens on the same page.
				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
				}
				break;
						
			// The arrows at the top leave Statistics for the HighScore screen: plus opens
			// endurance scores at index 2, and minus opens campaign scores. With HighScore's own
			// top arrows, this forms a ring of Endurance, Campaign and Statistics that plus walks
			// forward and minus walks back.
			case MenuState.Statistics:
				GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Statistics", font);
				
				if (GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
					GameStateScript.currentPattern = 2;
					menuState = MenuState.HighScore;
				}
				if (GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.gameMode = GameStateScript.GameMode.Campaign;
					menuState = MenuState.HighScore;
				}
		
				// The stat lines are drawn left aligned at a smaller size. Both settings are put
				// back to centred and 35 per 1024 afterwards, because the same style draws every
				// later label.
				font.fontSize = (int)(20 * (Screen.height/1024f));
                font.alignment = TextAnchor.MiddleLeft;

				// Rows start at 0.2h and step by a tenth of the height, each shifted up by
				// 0.0732h. Totals are shown exactly as GameStateScript holds them, through
				// ToString with no rounding.
				GUI.Label(new Rect(Screen.width/8f, Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), "Time played - "+GameStateScript.totalSecondsPlayed.ToString()+" seconds", font);
				GUI.Label(new Rect(Screen.width/8f, Screen.height*0.3f-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), "Deaths - "+GameStateScript.totalDeaths.ToString(), font);
				GUI.Label(new Rect(Screen.width/8f, Screen.height*0.4f-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), "Plat. contacts - "+GameStateScript.totalPlatformContacts.ToString(), font);
				GUI.Label(new Rect(Screen.width/8f, Screen.height*0.5f-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), "Max velocity - "+GameStateScript.maxVelocity.ToString()+" units/second", font);
				GUI.Label(new Rect(Screen.width/8f, Screen.height*0.6f-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), "Longest life - "+GameStateScript.longestLife.ToString()+" seconds", font);
		        
				font.alignment = TextAnchor.MiddleCenter;
				font.fontSize = (int)(35 * (Screen.height/1024f));

				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
				}
				break;
			
			// Shows the table for the gameMode and currentCampaign currently held in
			// GameStateScript. The screen therefore opens on whatever mode and campaign were set
			// last, including values left over from a played run.
			case MenuState.HighScore:
				switch(GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign: GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Campaign", font);
					break;
				case GameStateScript.GameMode.Endurance: GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Endurance", font);
					break;
				}
				
				// The top arrows move around the mode ring. Plus goes from Endurance to Campaign
				// and from Campaign to Statistics. Minus goes from Campaign to Endurance, setting
				// index 2, and from Endurance to Statistics.
				if (GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.gameMode)
					{
					case GameStateScript.GameMode.Campaign: menuState = MenuState.Statistics; break;
					case GameStateScript.GameMode.Endurance: GameStateScript.gameMode = GameStateScript.GameMode.Campaign;break;
					}
				}
				if (GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.1f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.gameMode)
					{
					case GameStateScript.GameMode.Campaign: GameStateScript.gameMode = GameStateScript.GameMode.Endurance;
						GameStateScript.currentPattern = 2;
						break;
					case GameStateScript.GameMode.Endurance: menuState = MenuState.Statistics;break;
					}
				}
				
				// subCampaignNumb is the first index into the score arrays: Balance 0, Perpetuity
				// 1, Nullification 2, Flux 3, Transference 4. It stays 0 if currentCampaign
				// matches none of these. The campaign name is drawn at 30 per 1024 and the base
				// size is restored after the switch.
				int subCampaignNumb = 0;
				font.fontSize = (int)(30 * (Screen.height/1024f));
				switch(GameStateScript.currentCampaign)
				{
				case LevelControllerScript.Campaign.Balance: subCampaignNumb = 0; GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Balance", font);
					break;
				case LevelControllerScript.Campaign.Perpetuity: subCampaignNumb = 1; GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Perpetuity", font);
					break;
				case LevelControllerScript.Campaign.Nullification: subCampaignNumb = 2; GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Nullification", font);
					break;
				case LevelControllerScript.Campaign.Flux: subCampaignNumb = 3; GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Flux", font);
					break;
				case LevelControllerScript.Campaign.Transference: subCampaignNumb = 4; GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Transference", font);
					break;
				}
				font.fontSize = (int)(35 * (Screen.height/1024f));
				
				// The second-row arrows cycle through the five campaigns in a ring, with
				// Transference wrapping to Balance and back. Each change sets index 2, so the
				// endurance table starts at the first real pattern.
				if (GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.currentCampaign)
					{
					case LevelControllerScript.Campaign.Balance: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity; break;
					case LevelControllerScript.Campaign.Perpetuity: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification; break;
					case LevelControllerScript.Campaign.Nullification: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux; break;
					case LevelControllerScript.Campaign.Flux: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference; break;
					case LevelControllerScript.Campaign.Transference: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance; break;
					}
					GameStateScript.currentPattern = 2;
				}
				if (GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.2f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.currentCampaign)
					{
					case LevelControllerScript.Campaign.Balance: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference; break;
					case LevelControllerScript.Campaign.Perpetuity: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance; break;
					case LevelControllerScript.Campaign.Nullification: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity; break;
					case LevelControllerScript.Campaign.Flux: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification; break;
					case LevelControllerScript.Campaign.Transference: GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux; break;
					}
					GameStateScript.currentPattern = 2;
				}
				
				// Only endurance scores are kept per pattern, so the pattern row and its arrows
				// appear only in that mode. Index 0 or 1 reads Pattern - 0; any other index n
				// reads n - 1. The arrows follow the same rules as on the endurance screen.
				if(GameStateScript.gameMode == GameStateScript.GameMode.Endurance)
				{
					if(GameStateScript.currentPattern <= 1)
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.3f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Pattern - 0", font);
					}
					else
					{
						GUI.Label(new Rect(Screen.width/2f-(Screen.width*0.5417f), Screen.height*0.3f-(Screen.height*0.0732f), Screen.width*1.0833f, Screen.height*0.0488f), "Pattern - "+(GameStateScript.currentPattern-1).ToString(), font);
					}
					
					if (GameStateScript.CanIncrementPattern(true) && GUI.Button(new Rect(((Screen.width/4f)*3), Screen.height*0.3f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, plusButtonGuiStyle))
					{
						buttonSound.Play();
						if(GameStateScript.currentPattern == 0)
						{
							GameStateScript.IncrementPattern();
						}
						GameStateScript.IncrementPattern();
					}
					if (GameStateScript.currentPattern > 2 && GUI.Button(new Rect(Screen.width/4f-(Screen.width*0.1667f), Screen.height*0.3f-(Screen.height*0.0732f), Screen.width*0.1667f, Screen.height*0.0488f), string.Empty, minusButtonGuiStyle))
					{
						buttonSound.Play();
						if(GameStateScript.currentPattern == 2)
						{
							GameStateScript.DecrementPattern();
						}
						GameStateScript.DecrementPattern();
					}
				}

				// Back returns to the main menu. gameMode and currentCampaign keep the values
				// browsed here until something else sets them.
				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
				}
				
				switch(GameStateScript.gameMode)
				{
				case GameStateScript.GameMode.Campaign:
					font.alignment = TextAnchor.MiddleLeft;
				
					// Campaign table: one line per rank, as many as the second dimension of
					// campaignHighScores. Each line sits a tenth of the height below the last; for
					// example, rank index 2 is at 0.6h - 0.0732h and is labelled "3.".
					for(int i = 0; i < GameStateScript.campaignHighScores.GetLength(1);i ++)
					{
						GUI.Label(new Rect(Screen.width/8f, Screen.height*(0.4f+(i*0.1f))-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), (i+1).ToString()+". "+GameStateScript.campaignHighScores[subCampaignNumb,i].ToString()+" pts", font);
					}
					
					font.alignment = TextAnchor.MiddleCenter;
				
					break;
				case GameStateScript.GameMode.Endurance:
					if(GameStateScript.currentCampaign == LevelControllerScript.Campaign.Nullification && GameStateScript.currentPattern == 7)
					{
						// Do nothing, disabling the transition stage for now
					}
					else
					{
						if(GameStateScript.currentPattern > 1)
						{
							font.alignment = TextAnchor.MiddleLeft;
						
							// The endurance table is indexed [campaign, pattern, rank]. The rank
							// count comes from the third dimension of enduranceBestTimes, and
							// enduranceHighScores is read at the same indices, so both arrays need
							// matching shapes. Nothing is listed for index 0 or 1, or for
							// Nullification index 7.
							for(int i = 0;i < GameStateScript.enduranceBestTimes.GetLength(2);i ++)
							{
								GUI.Label(new Rect(Screen.width/8f, Screen.height*(0.4f+(i*0.1f))-(Screen.height*0.0732f), Screen.width*0.75f, Screen.height*0.0488f), (i+1).ToString()+". "+GameStateScript.enduranceBestTimes[subCampaignNumb,GameStateScript.currentPattern,i].ToString()+" s, "+GameStateScript.enduranceHighScores[subCampaignNumb,GameStateScript.currentPattern,i].ToString()+" pts", font);
							}
							
							font.alignment = TextAnchor.MiddleCenter;
						}
					}
					break;
				}
				break;
				
			case MenuState.Settings:
				// In this class, this Back button is the only place that calls
				// SaveSettingsPreferences. Every control below writes GameStateScript at once, and
				// volume changes also reach the AudioSources straight away.
				if (GUI.Button(new Rect(Screen.width/16f, Screen.height*5f/6, Screen.width * 0.2133f, Screen.height*0.125f), string.Empty, backButtonGuiStyle))
				{
					buttonSound.Play();
					menuState = MenuState.MainMenu;
					ShowTitleBar(true);
					GameStateScript.SaveSettingsPreferences();
				}
				font.fontSize = (int)(22 * (Screen.height/1024f));

				// Shows how many more presses are needed, counting down from 10 during this visit.
				GUI.Label(new Rect(Screen.width*0.2f, Screen.height*5f/6, Screen.width*0.65f, Screen.height*0.1f), "Reset ALL game data\nHit "+resetSaveGameDataCounter.ToString()+" times", font);

				font.fontSize = (int)(25 * (Screen.height/1024f));

				// Each press counts down by one. When the count reaches zero, every PlayerPrefs
				// key is deleted and the state is rebuilt in the same order as in Start.
				if (GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.86f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					resetSaveGameDataCounter --;
					if(resetSaveGameDataCounter <= 0)
					{
						PlayerPrefs.DeleteAll();
						// The three loaded flags are cleared before the Load calls that follow,
						// after the stored keys are gone.
						GameStateScript.highScoresLoaded = false;
						GameStateScript.settingsLoaded = false;
						GameStateScript.unlockedPatternsLoaded = false;
						GameStateScript.ClearGameState();
						GameStateScript.LoadHighScores();
						GameStateScript.LoadSettingsPreferences();
						GameStateScript.LoadUnlockedPatterns();
						resetSaveGameDataCounter = 10;
						
						// The reloaded volumes are applied to the click and the music, and the
						// music is started again without checking whether the reloaded volume is
						// zero.
						buttonSound.volume = GameStateScript.soundfxVolume;
						menuMusic.volume = GameStateScript.musicVolume;
						menuMusic.Play();
					}
				}

				// Settings rows share one grid. Labels sit at 0.05w, minus at 0.45w, the value at
				// 0.54w and plus at 0.8w, with rows stepping by 0.06 of the height.
				GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.01f, Screen.width*0.65f, Screen.height*0.05f), "Performance Settings", font);
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.06f, Screen.width*0.35f, Screen.height*0.05f), "Music volume", font);
				
				// Minus is hidden once the volume is 0. When a step reaches exactly 0, Stop is
				// called, so the music is halted rather than left playing silently.
				if (GameStateScript.musicVolume > 0 && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.06f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.musicVolume -= 0.1f;
					// Volume moves in steps of 0.1 as a float, so repeated subtraction can leave a
					// tiny residue above zero. Anything below half a step (0.05) is snapped to
					// exactly 0, which is what turns the music off and shows "Off".
					if(GameStateScript.musicVolume < 0.05f)
					{
						GameStateScript.musicVolume = 0;
					}
					if(GameStateScript.musicVolume == 0)
					{
						menuMusic.Stop();
					}
					
					menuMusic.volume = GameStateScript.musicVolume;
				}
				if(GameStateScript.musicVolume > 0)
				{
					// Volume from 0 to 1 is shown as 1 to 10 by rounding volume * 10. The rounding
					// also hides float residue: 0.70000005 shows as 7.
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.06f, Screen.width*0.35f, Screen.height*0.05f), Mathf.RoundToInt(GameStateScript.musicVolume*10).ToString(), font);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.06f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
				}
				// Plus starts the music first when it was Off, because minus stopped it at 0. The
				// sum is clamped at 1, so a step that lands a hair over 1 stores exactly 1, and
				// the button is then hidden.
				if (GameStateScript.musicVolume < 1 && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.06f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					if(GameStateScript.musicVolume == 0)
					{
						menuMusic.Play();
					}
					GameStateScript.musicVolume += 0.1f;
					if(GameStateScript.musicVolume > 1)
					{
						GameStateScript.musicVolume = 1;
					}

					menuMusic.volume = GameStateScript.musicVolume;
				}

				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.12f, Screen.width*0.35f, Screen.height*0.05f), "SX volume", font);
				
				// Uses the same half-step snap to 0, the same clamp at 1 and the same 1-to-10
				// display as music volume. No playback is started or stopped; only buttonSound's
				// volume is updated here.
				if (GameStateScript.soundfxVolume > 0 && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.12f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.soundfxVolume -= 0.1f;
					if(GameStateScript.soundfxVolume < 0.05f)
					{
						GameStateScript.soundfxVolume = 0;
					}
					
					buttonSound.volume = GameStateScript.soundfxVolume;
				}
				if(GameStateScript.soundfxVolume > 0)
				{
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.12f, Screen.width*0.35f, Screen.height*0.05f), Mathf.RoundToInt(GameStateScript.soundfxVolume*10).ToString(), font);
				}
				else
				{
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.12f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
				}
				if (GameStateScript.soundfxVolume < 1 && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.12f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.soundfxVolume += 0.1f;
					if(GameStateScript.soundfxVolume > 1)
					{
						GameStateScript.soundfxVolume = 1;
					}

					buttonSound.volume = GameStateScript.soundfxVolume;
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.18f, Screen.width*0.35f, Screen.height*0.05f), "BG Particles", font);
				// Each particle intensity moves one level per press between Off and High. Minus is
				// hidden at Off and plus at High, so neither switch needs a wrap-around case.
				if (GameStateScript.backgroundParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.Off && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.18f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.backgroundParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Off; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.High: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					}
				}
				// The value label reads Off, Low, Med or High.
				switch(GameStateScript.backgroundParticleSystemIntensity)
				{
				case GameStateScript.ParticleIntensityModifier.Off:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.18f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.18f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.18f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.ParticleIntensityModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.18f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.backgroundParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.18f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.backgroundParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Off: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.backgroundParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.24f, Screen.width*0.35f, Screen.height*0.05f), "Ball Particles", font);
				if (GameStateScript.ballParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.Off && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.24f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.ballParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Off; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.High: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					}
				}
				switch(GameStateScript.ballParticleSystemIntensity)
				{
				case GameStateScript.ParticleIntensityModifier.Off:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.24f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.24f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.24f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.ParticleIntensityModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.24f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.ballParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.24f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.ballParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Off: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.ballParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.3f, Screen.width*0.37f, Screen.height*0.05f), "Misc. Particles", font);
				if (GameStateScript.miscellaneousParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.Off && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.3f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.miscellaneousParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Off; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.High: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					}
				}
				switch(GameStateScript.miscellaneousParticleSystemIntensity)
				{
				case GameStateScript.ParticleIntensityModifier.Off:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.ParticleIntensityModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.ParticleIntensityModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.3f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.miscellaneousParticleSystemIntensity != GameStateScript.ParticleIntensityModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.3f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.miscellaneousParticleSystemIntensity)
					{
					case GameStateScript.ParticleIntensityModifier.Off: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Low; break;
					case GameStateScript.ParticleIntensityModifier.Low: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.Medium; break;
					case GameStateScript.ParticleIntensityModifier.Medium: GameStateScript.miscellaneousParticleSystemIntensity = GameStateScript.ParticleIntensityModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.36f, Screen.width*0.35f, Screen.height*0.05f), "Ball light", font);
				// Only one of the two buttons is drawn at a time: minus while the light is on,
				// plus while it is off. Pressing the visible one flips the value.
				if (GameStateScript.isBallLightOn && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.36f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.isBallLightOn = false;
				}
				if (GameStateScript.isBallLightOn == false)
				{
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.36f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
				}
				else if(GameStateScript.isBallLightOn == true)
				{
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.36f, Screen.width*0.35f, Screen.height*0.05f), "On", font);
				}
				if (!GameStateScript.isBallLightOn && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.36f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					GameStateScript.isBallLightOn = true;
				}

				GUI.Label(new Rect(Screen.width*0.35f, Screen.height*0.42f, Screen.width*0.35f, Screen.height*0.05f), "Game Settings", font);

				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.48f, Screen.width*0.35f, Screen.height*0.05f), "Gravity", font);
				// Gravity, Timer and Plat. charge each run from Low to High with no Off level;
				// Ball charge adds an Off level below Low. Each arrow is hidden at its own end of
				// the range.
				if (GameStateScript.gravityIntensityModifier != GameStateScript.GravityIntensityModifier.Low && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.48f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.gravityIntensityModifier)
					{
					case GameStateScript.GravityIntensityModifier.Medium: GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.Low; break;
					case GameStateScript.GravityIntensityModifier.High: GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.Medium; break;
					}
				}
				switch(GameStateScript.gravityIntensityModifier)
				{
				case GameStateScript.GravityIntensityModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.48f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.GravityIntensityModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.48f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.GravityIntensityModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.48f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.gravityIntensityModifier != GameStateScript.GravityIntensityModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.48f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.gravityIntensityModifier)
					{
					case GameStateScript.GravityIntensityModifier.Low: GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.Medium; break;
					case GameStateScript.GravityIntensityModifier.Medium: GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.54f, Screen.width*0.35f, Screen.height*0.05f), "Timer", font);
				if (GameStateScript.timerModifier != GameStateScript.TimerModifier.Low && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.54f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.timerModifier)
					{
					case GameStateScript.TimerModifier.Medium: GameStateScript.timerModifier = GameStateScript.TimerModifier.Low; break;
					case GameStateScript.TimerModifier.High: GameStateScript.timerModifier = GameStateScript.TimerModifier.Medium; break;
					}
				}
				switch(GameStateScript.timerModifier)
				{
				case GameStateScript.TimerModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.54f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.TimerModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.54f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.TimerModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.54f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.timerModifier != GameStateScript.TimerModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.54f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.timerModifier)
					{
					case GameStateScript.TimerModifier.Low: GameStateScript.timerModifier = GameStateScript.TimerModifier.Medium; break;
					case GameStateScript.TimerModifier.Medium: GameStateScript.timerModifier = GameStateScript.TimerModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.05f), "Ball charge", font);
				// Ball charge steps through Off, Low, Medium and High, one level per press.
				if (GameStateScript.ballChargeModifier != GameStateScript.BallChargeModifier.Off && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.6f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.ballChargeModifier)
					{
					case GameStateScript.BallChargeModifier.Low: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.Off; break;
					case GameStateScript.BallChargeModifier.Medium: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.Low; break;
					case GameStateScript.BallChargeModifier.High: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.Medium; break;
					}
				}
				switch(GameStateScript.ballChargeModifier)
				{
				case GameStateScript.BallChargeModifier.Off:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.05f), "Off", font);
					break;
				case GameStateScript.BallChargeModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.BallChargeModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.BallChargeModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.6f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.ballChargeModifier != GameStateScript.BallChargeModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.6f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.ballChargeModifier)
					{
					case GameStateScript.BallChargeModifier.Off: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.Low; break;
					case GameStateScript.BallChargeModifier.Low: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.Medium; break;
					case GameStateScript.BallChargeModifier.Medium: GameStateScript.ballChargeModifier = GameStateScript.BallChargeModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.66f, Screen.width*0.35f, Screen.height*0.05f), "Plat. charge", font);
				if (GameStateScript.platformChargeModifier != GameStateScript.PlatformChargeModifier.Low && GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.66f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.platformChargeModifier)
					{
					case GameStateScript.PlatformChargeModifier.Medium: GameStateScript.platformChargeModifier = GameStateScript.PlatformChargeModifier.Low; break;
					case GameStateScript.PlatformChargeModifier.High: GameStateScript.platformChargeModifier = GameStateScript.PlatformChargeModifier.Medium; break;
					}
				}
				switch(GameStateScript.platformChargeModifier)
				{
				case GameStateScript.PlatformChargeModifier.Low:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.66f, Screen.width*0.35f, Screen.height*0.05f), "Low", font);
					break;
				case GameStateScript.PlatformChargeModifier.Medium:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.66f, Screen.width*0.35f, Screen.height*0.05f), "Med", font);
					break;
				case GameStateScript.PlatformChargeModifier.High:
					GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.66f, Screen.width*0.35f, Screen.height*0.05f), "High", font);
					break;
				}
				if (GameStateScript.platformChargeModifier != GameStateScript.PlatformChargeModifier.High && GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.66f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.platformChargeModifier)
					{
					case GameStateScript.PlatformChargeModifier.Low: GameStateScript.platformChargeModifier = GameStateScript.PlatformChargeModifier.Medium; break;
					case GameStateScript.PlatformChargeModifier.Medium: GameStateScript.platformChargeModifier = GameStateScript.PlatformChargeModifier.High; break;
					}
				}
				
				GUI.Label(new Rect(Screen.width*0.05f, Screen.height*0.72f, Screen.width*0.35f, Screen.height*0.05f), "Input", font);
				// Both arrows flip between Tap and Drag, so either one does the same thing.
				if (GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.72f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, minusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.inputMode)
					{
						case CameraRotateScript.InputMode.Tap: GameStateScript.inputMode = CameraRotateScript.InputMode.Drag; break;
						case CameraRotateScript.InputMode.Drag: GameStateScript.inputMode = CameraRotateScript.InputMode.Tap; break;
					}
				}
				switch(GameStateScript.inputMode)
				{
					case CameraRotateScript.InputMode.Tap:
						GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.72f, Screen.width*0.35f, Screen.height*0.05f), "Tap", font);
					break;
					case CameraRotateScript.InputMode.Drag:
						GUI.Label(new Rect(Screen.width*0.54f, Screen.height*0.72f, Screen.width*0.35f, Screen.height*0.05f), "Drag", font);
					break;
				}
				if (GUI.Button(new Rect(Screen.width*0.8f, Screen.height*0.72f, Screen.width * 0.1707f, Screen.height*0.05f), string.Empty, plusButtonGuiStyle))
				{
					buttonSound.Play();
					switch(GameStateScript.inputMode)
					{
						case CameraRotateScript.InputMode.Tap: GameStateScript.inputMode = CameraRotateScript.InputMode.Drag; break;
						case CameraRotateScript.InputMode.Drag: GameStateScript.inputMode = CameraRotateScript.InputMode.Tap; break;
					}
				}
				break;
			}
		}
		else // Debug menu
		{
			// Debug launcher. The campaign buttons form an else-if chain, so a button lower in the
			// chain is drawn only when no button above it has returned true, and at most one
			// launch happens per event. Each launch loads scene 1 with that campaign's chosen
			// index and leaves gameMode unchanged.
			GUI.Label(new Rect(Screen.width-200, Screen.height-50, 200, 50), "(Work in progress)\nAlex Doe");
			if(GUI.Button(new Rect(Screen.width/8f, Screen.height*0.65f, 100, 50), "Balance"))
			{
				GameStateScript.currentCampaign = LevelControllerScript.Campaign.Balance;
				GameStateScript.currentPattern = balancePatternId;
				Application.LoadLevel(1);
			}
			else if(GUI.Button(new Rect(Screen.width/8f, Screen.height*0.70f, 100, 50), "Perpetuity"))
			{
				GameStateScript.currentCampaign = LevelControllerScript.Campaign.Perpetuity;
				GameStateScript.currentPattern = perpetuityPatternId;
				Application.LoadLevel(1);
			}
			else if(GUI.Button(new Rect(Screen.width/8f, Screen.height*0.75f, 100, 50), "Nullification"))
			{
				GameStateScript.currentCampaign = LevelControllerScript.Campaign.Nullification;
				GameStateScript.currentPattern = nullificationPatternId;
				Application.LoadLevel(1);
			}
			else if(GUI.Button(new Rect(Screen.width/8f, Screen.height*0.8f, 100, 50), "Flux"))
			{
				GameStateScript.currentCampaign = LevelControllerScript.Campaign.Flux;
				GameStateScript.currentPattern = fluxPatternId;
				Application.LoadLevel(1);
			}
			else if(GUI.Button(new Rect(Screen.width/8f, Screen.height*0.85f, 100, 50), "Transference"))
			{
				GameStateScript.currentCampaign = LevelControllerScript.Campaign.Transference;
				GameStateScript.currentPattern = transferencePatternId;
				Application.LoadLevel(1);
			}
			// Each campaign's chosen index is drawn between its minus and plus buttons, in the
			// same row as the launch button.
			GUI.Label(new Rect(Screen.width/2f, Screen.height*0.65f+12.5f, 100, 25), balancePatternId.ToString());
			GUI.Label(new Rect(Screen.width/2f, Screen.height*0.70f+12.5f, 100, 25), perpetuityPatternId.ToString());
			GUI.Label(new Rect(Screen.width/2f, Screen.height*0.75f+12.5f, 100, 25), nullificationPatternId.ToString());
			GUI.Label(new Rect(Screen.width/2f, Screen.height*0.8f+12.5f, 100, 25), fluxPatternId.ToString());
			GUI.Label(new Rect(Screen.width/2f, Screen.height*0.85f+12.5f, 100, 25), transferencePatternId.ToString());
			// For each row, minus and plus change that campaign's index by one. Plus is in an else
			// branch, so it is not drawn in a pass where minus returned true.
			if(GUI.Button(new Rect(Screen.width/2f-50, Screen.height*0.65f+10, 35, 35), "-"))
			{
				balancePatternId --;
			}
			else if(GUI.Button(new Rect(Screen.width/2f+35, Screen.height*0.65f+10, 35, 35), "+"))
			{
				balancePatternId ++;
			}
			if(GUI.Button(new Rect(Screen.width/2f-50, Screen.height*0.7f+10, 35, 35), "-"))
			{
				perpetuityPatternId --;
			}
			else if(GUI.Button(new Rect(Screen.width/2f+35, Screen.height*0.7f+10, 35, 35), "+"))
			{
				perpetuityPatternId ++;
			}
			if(GUI.Button(new Rect(Screen.width/2f-50, Screen.height*0.75f+10, 35, 35), "-"))
			{
				nullificationPatternId --;
			}
			else if(GUI.Button(new Rect(Screen.width/2f+35, Screen.height*0.75f+10, 35, 35), "+"))
			{
				nullificationPatternId ++;
			}
			if(GUI.Button(new Rect(Screen.width/2f-50, Screen.height*0.8f+10, 35, 35), "-"))
			{
				fluxPatternId --;
			}
			else if(GUI.Button(new Rect(Screen.width/2f+35, Screen.height*0.8f+10, 35, 35), "+"))
			{
				fluxPatternId ++;
			}
			if(GUI.Button(new Rect(Screen.width/2f-50, Screen.height*0.85f+10, 35, 35), "-"))
			{
				transferencePatternId --;
			}
			else if(GUI.Button(new Rect(Screen.width/2f+35, Screen.height*0.85f+10, 35, 35), "+"))
			{
				transferencePatternId ++;
			}
			
			// The gravity button shows the current level, and each press cycles Low, Medium, High,
			// then back to Low.
			switch(GameStateScript.gravityIntensityModifier)
			{
			case GameStateScript.GravityIntensityModifier.Low:
				if(GUI.Button(new Rect(Screen.width/2f-25, Screen.height*0.9f, 100, 50), "Low"))
				{
					GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.Medium;
				}
				break;
			case GameStateScript.GravityIntensityModifier.Medium:
				if(GUI.Button(new Rect(Screen.width/2f-25, Screen.height*0.9f, 100, 50), "Medium"))
				{
					GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.High;
				}
				break;
			case GameStateScript.GravityIntensityModifier.High:
				if(GUI.Button(new Rect(Screen.width/2f-25, Screen.height*0.9f, 100, 50), "High"))
				{
					GameStateScript.gravityIntensityModifier = GameStateScript.GravityIntensityModifier.Low;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Resets every campaign selector except the current one to unselected artwork. Each gets the
	/// inactive image as its normal background and the active image on hover, or the Complete pair
	/// if that campaign is completed. The current campaign is left alone, so callers set
	/// currentCampaign first and then give its own style the active images.
	/// </summary>
	void ClearCampaignMenuButtons()
	{
        if (GameStateScript.currentCampaign != LevelControllerScript.Campaign.Balance)
        {
			if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Balance))
			{
            	balanceGuiStyle.normal.background = balanceCompleteInactiveTexture;
	            balanceGuiStyle.hover.background = balanceCompleteActiveTexture;
			}
			else
			{
				balanceGuiStyle.normal.background = balanceInactiveTexture;
            	balanceGuiStyle.hover.background = balanceActiveTexture;				
			}
        }
        if (GameStateScript.currentCampaign != LevelControllerScript.Campaign.Perpetuity)
        {
			if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Perpetuity))
			{
	        	perpetuityGuiStyle.normal.background = perpetuityCompleteInactiveTexture;
	            perpetuityGuiStyle.hover.background = perpetuityCompleteActiveTexture;
			}
			else
			{
	        	perpetuityGuiStyle.hover.background = perpetuityActiveTexture;
	            perpetuityGuiStyle.normal.background = perpetuityInactiveTexture;
			}
        }
        if (GameStateScript.currentCampaign != LevelControllerScript.Campaign.Nullification)
        {
			if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Nullification))
			{
	        	nullificationGuiStyle.normal.background = nullificationCompleteInactiveTexture;
	            nullificationGuiStyle.hover.background = nullificationCompleteActiveTexture;
			}
			else
			{
	        	nullificationGuiStyle.normal.background = nullificationInactiveTexture;
	            nullificationGuiStyle.hover.background = nullificationActiveTexture;
			}
        }
        if (GameStateScript.currentCampaign != LevelControllerScript.Campaign.Flux)
        {
			if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Flux))
			{
	        	fluxGuiStyle.normal.background = fluxCompleteInactiveTexture;
	            fluxGuiStyle.hover.background = fluxCompleteActiveTexture;
			}
        	else
			{
		        fluxGuiStyle.normal.background = fluxInactiveTexture;
	            fluxGuiStyle.hover.background = fluxActiveTexture;
			}
        }
        if (GameStateScript.currentCampaign != LevelControllerScript.Campaign.Transference)
        {
			if(GameStateScript.IsCampaignCompleted(LevelControllerScript.Campaign.Transference))
			{
	        	transferenceGuiStyle.normal.background = transferenceCompleteInactiveTexture;
	            transferenceGuiStyle.hover.background = transferenceCompleteActiveTexture;
			}
			else
			{
	        	transferenceGuiStyle.normal.background = transferenceInactiveTexture;
	            transferenceGuiStyle.hover.background = transferenceActiveTexture;
			}
        }
	}
	
	/// <summary>
	/// Shows or hides the title ball together with each direct child of titleBarPlatforms; a
	/// foreach over a Transform visits only its direct children. Passing false clears the title for
	/// a sub-screen, and passing true restores it for the main menu.
	/// </summary>
	void ShowTitleBar (bool _makeVisible)
	{
		ballObject.active = _makeVisible;
		foreach (Transform plat in titleBarPlatforms.transform)
			plat.active = _makeVisible;
	}
}

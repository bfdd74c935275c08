/*
 * Draws a screen-space menu with the immediate-mode GUI and switches between a main menu, a
 * settings panel, a level-select map and a quit dialog using boolean fields that OnGUI reads and
 * button clicks set. Start signs in the local social user and normalizes the "MusicOn" and
 * "SoundOn" preference strings. The settings buttons then flip those strings and apply them to the
 * music source's mute flag and to the global listener volume. "LevelSelN" preferences unlock level
 * markers, a tapped marker raises one start flag, and the play button loads the matching scene.
 * Update and OnGUI share a countdown that hides the locked-level notice.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Menucomplete : MonoBehaviour

{
		public AudioSource music;
		/// <summary>
		/// Never assigned after initialization, so the level map's check on it is always true and
		/// the first level's marker is always drawn.
		/// </summary>
		int i =0;
		public Texture sound;
		public Texture music1;
		public Texture TextureButton;
		public Texture TextureButton1;
		public bool sound_disable=true;
		public bool music_disable=true;
		public GUISkin guiSkin;
		/// <summary>
		/// Static, so the quit-dialog state is shared by every instance and outlives a scene load.
		/// Escape sets it, and within this class only the dialog's cancel button clears it.
		/// </summary>
		public static bool isQuit1 = false;
		public Texture p;
		public GUIStyle play; 
		public Texture closeBtn;
		/// <summary>
		/// While this and first are both true, OnGUI draws the settings panel and then returns, so
		/// the main menu buttons and the level map are not drawn.
		/// </summary>
		public bool issetting;
		/// <summary>
		/// Set by the main menu's level button. While true, OnGUI draws the map and clears first,
		/// so the main menu stops drawing from the next GUI pass.
		/// </summary>
		public bool level;
		public Texture soundDialogue;
		public Texture BG;
		public Texture BG2;
		public Texture music_set;
		public Texture Quit;
		/// <summary>
		/// start through start7 choose the scene the play button loads. start loads build index 1
		/// and startN loads N+1; for example, start3 loads 4. Each marker button raises one of
		/// these eight and clears the other seven. start8 and start9 are not read here.
		/// </summary>
		public bool start;
		public bool start1;
		public bool start2;
		public bool start3;
		public bool start4;		
		public bool start5;
		public bool start6;
		public bool start7;
		public bool start8;
		public bool start9;
		public Texture objectivee;
		/// <summary>
		/// Raised by tapping a locked marker. While it is true, the notice texture is drawn and
		/// timer counts down.
		/// </summary>
		public bool Locked ;
		/// <summary>
		/// Gates the main menu and the settings panel. Start sets it, the level map clears it, and
		/// the map's back button sets it again.
		/// </summary>
		public bool first = true;
		/// <summary>
		/// Seconds the locked notice stays up. OnGUI subtracts Time.deltaTime while Locked is set
		/// and clears Locked once timer reaches zero or below. Update then puts it back to 4, so
		/// the next tap gets the full duration.
		/// </summary>
		public float timer = 4;


/// <summary>
/// Runs before Start and copies the inspector's sound and music textures into the two button
/// texture fields.
/// </summary>
void Awake()
		{

			TextureButton=sound;
			TextureButton1= music1;



		}

		void Start()
		{

			// Begins sign-in with the active social platform and ignores the callback result. The
			// achievements button checks Social.localUser.authenticated itself before reporting.
			Social.localUser.Authenticate (success => {});
			first = true; 
			// The music has its own switch, so the sound switch's listener volume does not reach it.
			music.ignoreListenerVolume = true;
			// Only the exact string "False" keeps music off. Any other stored value, including a
			// missing key, is rewritten as "True", so later checks only ever see those two strings
			// and a first launch starts with music on.
			if(PlayerPrefs.GetString("MusicOn")=="False") { 
                               
						PlayerPrefs.SetString("MusicOn", "False");
						PlayerPrefs.Save ();
						// Mutes only this source, so the saved "off" choice is restored at every
						// startup without touching other audio.
						music.mute = true;

				}
                else
				{
					PlayerPrefs.SetString("MusicOn", "True");
					PlayerPrefs.Save ();
                }

			// Applies the same two-string normalization to the sound key. This branch only
			// rewrites the key; AudioListener.volume is changed by the settings buttons.
			if (PlayerPrefs.GetString("SoundOn") == "False")
			{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save ();
					
			}
			else 
			{
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save ();
			}

				
		}

		/// <summary>
		/// Restores the countdown after OnGUI has run it down, so each tap on a locked marker shows
		/// the notice for about four seconds.
		/// </summary>
		void Update()
		{

			if (timer <= 0)
			{
				timer = 4;
			}

		}


		void OnGUI ()
		{

                // Escape, which Unity also reports for the Android back key, opens the quit
                // dialog. Because this check comes before every branch, it works from any screen.
                if(Input.GetKeyDown(KeyCode.Escape))
                {
                    isQuit1 = true;
                }

			
                if(!isQuit1)
                {

			

		if(first)
		{

			GUI.DrawTexture (new Rect(Screen.width * 0, Screen.height* 0, Screen.width, Screen.height), BG); 
					
					if (issetting) 
					{
									
									GUI.DrawTexture (new Rect(Screen.width * 0.17f, Screen.height* 0.42f, Screen.width * 0.15f, Screen.height * 0.17f), music_set);

							
									// One toggle sits in a fixed rect. Style 5 is shown while
									// music is anything but "True" and turns it on; style 4 is
									// shown otherwise and turns it off.
									if (PlayerPrefs.GetString("MusicOn") !="True") 

									{


											if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height * 0.52f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles [5]))
											{


													PlayerPrefs.SetString ("MusicOn", "True");
														
														music.mute = false;

												// Saving right after the change keeps the choice
												// even if the app is closed before the next save.
												PlayerPrefs.Save ();
									
									}
									



					}

					else 

					
					{



                        if (GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.52f, Screen.width * 0.06f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles[4]))
                        {



                            PlayerPrefs.SetString("MusicOn", "False");
                               
                                music.mute = true;
                            
                            PlayerPrefs.Save();
                        }
                    }

					// Sound toggle: style 6 is shown while the sound is on and style 7 while it is
					// off. AudioListener.volume scales every source except the music, which Start
					// set to ignore listener volume.
					if (PlayerPrefs.GetString("SoundOn") == "True")
					{
						
						if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height* 0.41f, Screen.width * 0.06f, Screen.height * 0.08f),string.Empty,guiSkin.customStyles[6]))
						{

							
							PlayerPrefs.SetString("SoundOn", "False");

							
								
								AudioListener.volume = 0;
							
							
							PlayerPrefs.Save ();
							
						}
						
						
					}

					else
					{

						
						if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height* 0.41f, Screen.width * 0.06f, Screen.height * 0.08f),string.Empty,guiSkin.customStyles[7]))
						{

							
							PlayerPrefs.SetString("SoundOn", "True");

							AudioListener.volume = 1;
							
							
							
							PlayerPrefs.Save ();
							
						}
						
						
					}
							
							// Replaces the current skin's default button style and then draws a
							// layout button showing texture p, discarding its click. The explicit
							// buttons pass their own custom styles, so this change does not affect
							// them.
							GUI.skin.button = play;
							
							GUILayout.Button(p);	




					// Back button. Clearing issetting brings the main menu back on the next GUI
					// pass.
					if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height* 0.88f, Screen.width * 0.23f, Screen.height * 0.1f),string.Empty,guiSkin.customStyles[20]))
					{

								
								issetting = false;
					}
					// Returning here skips the shared layout button after this block and the whole
					// level-map branch while settings are open.
					return;
				}

					else {

							// Rects are fractions of the screen, so the layout scales with
							// resolution. At 1280×720 this settings button sits at x 1126.4, y 36
							// and measures 102.4 × 72 pixels, near the top-right corner.
							if (GUI.Button (new Rect (Screen.width * 0.88f, Screen.height* 0.05f, Screen.width * 0.08f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [2])) 
							{

									issetting = true;
					}
							GUI.skin.button = play;
							
							GUILayout.Button(p);	

							if (GUI.Button (new Rect (Screen.width * 0.14f, Screen.height* 0.75f, Screen.width * 0.23f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [1]))
							{

									
									level=true;
							}
				

							if (GUI.Button (new Rect (Screen.width * 0.38f, Screen.height* 0.75f, Screen.width * 0.23f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [3]))
							{
									
									 	// The share link is not opened when running in the Windows
									 	// editor; on other platforms it opens externally.
									 	if(Application.platform != RuntimePlatform.WindowsEditor){
						 

							Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.quaverel.wild.sniper.hunter4*4");

									       }

							}

							if (GUI.Button (new Rect (Screen.width * 0.62f, Screen.height* 0.75f, Screen.width * 0.23f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [18])) 

							{

							// Opens the store developer page with no platform check.
							Application.OpenURL("https://play.google.com/store/apps/developer?id=Bratevan+Games");

							}

							if (GUI.Button (new Rect (Screen.width * 0.73f, Screen.height* 0.04f, Screen.width * 0.08f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [32])) 

							{

								// For each of the eight levels whose "LevelNCompleted" value is 1,
								// reports 100 percent progress on its achievement and ignores the
								// result. The achievements UI opens whether or not sign-in
								// succeeded.
								if(Social.localUser.authenticated) {

									if(PlayerPrefs.GetInt("Level1Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL1_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level2Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL2_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level3Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL3_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level4Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL4_ID",100,success=>{});
									}
										
									if(PlayerPrefs.GetInt("Level5Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL5_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level6Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL6_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level7Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL7_ID",100,success=>{});
									}

									if(PlayerPrefs.GetInt("Level8Completed") == 1)
									{
										Social.ReportProgress("ACHIEVEMENT_LEVEL8_ID",100,success=>{});
									}
									
								}
								Social.ShowAchievementsUI();
							}
				
							if (GUI.Button (new Rect (Screen.width * 0.64f, Screen.height* 0.04f, Screen.width * 0.08f, Screen.height * 0.11f), string.Empty, guiSkin.customStyles [33])) 


							{


								// The authentication check has no body, so the leaderboard UI
								// opens in either case.
								if(Social.localUser.authenticated) {

								}
									Social.ShowLeaderboardUI();

							}

							
					}
				}
		// Sits outside the first check, so it runs whenever the quit dialog is closed, on the
		// level map as well as on the main menu.
		GUI.skin.button = play;
		
		GUILayout.Button(p);		
				}
                if(isQuit1)
                {
                    // The dialog covers the whole screen. Style 13 calls Application.Quit, which
                    // does nothing inside the editor, and style 12 closes the dialog.
                    GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0, Screen.width, Screen.height), Quit);
                    if (GUI.Button(new Rect(Screen.width * 0.41f, Screen.height * 0.48f, Screen.width * 0.18f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles[13]))
					{
                        Application.Quit();
                    }
					if (GUI.Button(new Rect(Screen.width * 0.41f, Screen.height * 0.82f, Screen.width * 0.18f, Screen.height * 0.08f), string.Empty, guiSkin.customStyles[12]))
					{
                        isQuit1 = false;
                    }


                    print("Yes button clicked");
					GUI.skin.button = play; 
					
					GUILayout.Button(p);	

                }
				else 
				{


			// Drawn in the same GUI pass that follows the main menu. Clearing first here hands the
			// screen over to the map from the next pass.
			if (level)
			{
					first =false;
							 GUI.DrawTexture (new Rect(Screen.width * 0, Screen.height* 0, Screen.width, Screen.height), BG2); 
							
							


							// PlayerPrefs.GetInt returns 0 for a missing key, so level N stays
							// locked until N is stored under "LevelSelN". Level 1 has no key and
							// is always open.
							int levelSel2 = PlayerPrefs.GetInt ("LevelSel2");
			                  
							int levelSel3 = PlayerPrefs.GetInt ("LevelSel3");

							int levelSel4 = PlayerPrefs.GetInt ("LevelSel4");

							int levelSel5 = PlayerPrefs.GetInt ("LevelSel5");

							int levelSel6 = PlayerPrefs.GetInt ("LevelSel6");

							int levelSel7 = PlayerPrefs.GetInt ("LevelSel7");

							int levelSel8 = PlayerPrefs.GetInt ("LevelSel8");

							// Each locked marker (style 17) uses the same rect as that level's
							// unlocked marker (style 19), and their conditions are opposite, so
							// only one of the two is drawn per level.
							if (levelSel2 != 2) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.105f, Screen.height* 0.21f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{
											Locked=true;

									} 
							
							}

							

							if (levelSel3 != 3) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height* 0.515f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{
									{
											Locked=true;
											
									}
									} 
							
							}

							if (levelSel4 != 4) 
							{ 

									if (GUI.Button (new Rect (Screen.width * 0.395f, Screen.height* 0.165f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{

									{
											Locked=true;
											
									
									}
									
									} 
							
							}

							if (levelSel5 != 5) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.515f, Screen.height* 0.625f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{
									{
											Locked=true;
											
									}
									
									} 
							
							}

							if (levelSel6 != 6) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height* 0.275f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{
									{
											Locked=true;
											
									
									}
									} 
							
							}

							if (levelSel7 != 7) 
							{ 

									if (GUI.Button (new Rect (Screen.width * 0.81f, Screen.height* 0.572f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{

									{
											Locked=true;
											
									}
									
									} 
							
							}

							if (levelSel8 != 8) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.885f, Screen.height* 0.19f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [17])) 
									{

			   						{
											Locked=true;
										
									}
									} 
							
							}
							




							
							if (Locked == true) 
							{
									GUI.DrawTexture (new Rect(Screen.width * 0.25f, Screen.height* 0.085f, Screen.width * 0.5f, Screen.height * 0.07f), objectivee); 

									// Counts down only while the notice is visible; leaving the
									// map with Locked set pauses the countdown until the map is
									// shown again.
									timer -= Time.deltaTime;
									
									if (timer <= 0)
									{

											Locked = false;
							
									}
							}
							if (i == 0) {


									if (i == 0) 
									{
											if (GUI.Button (new Rect (Screen.width * 0.045f, Screen.height* 0.6f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
											{

													start = true;
													start1 = false;
													start2 = false;
													start3 = false;
													start4 = false;
													start5 = false;
													start6 = false;
													start7 = false;
													
											}

									}
							
							
							

							// Unlocked markers select their level for the play button. They do not
							// load anything by themselves.
							if (levelSel2 == 2)
							{

									if (GUI.Button (new Rect (Screen.width * 0.105f, Screen.height* 0.21f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{

													start = false;
													start1 = true;
													start2 = false;
													start3 = false;
													start4 = false;
													start5 = false;
													start6 = false;
													start7 = false;
												

									} 
						
							}
					
							if (levelSel3 == 3) 
							{
		
									if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height* 0.515f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{
											
											start2 = true;
											start = false;
											start1 = false;
											start3 = false;
											start4 = false;
											start5 = false;
											start6 = false;
											start7 = false;

											
									} 
					
							} 

							if (levelSel4 == 4) 
							{
		  
									if (GUI.Button (new Rect (Screen.width * 0.395f, Screen.height* 0.165f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{
											
											start3 = true;
											start = false;
											start1 = false;
											start2 = false;
											start4 = false;
											start5 = false;
											start6 = false;
											start7 = false;

											
									} 
				
							} 
					
							if (levelSel5 == 5) 
							{
		   
									if (GUI.Button (new Rect (Screen.width * 0.515f, Screen.height* 0.625f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{

											start4 = true;
											start = false;
											start1 = false;
											start3 = false;
											start2 = false;
											start5 = false;
											start6 = false;
											start7 = false;

											
									} 
				
							}
							if (levelSel6 == 6) 
							{
		    
									if (GUI.Button (new Rect (Screen.width * 0.65f, Screen.height* 0.275f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{
											start5 = true;
											start = false;
											start1 = false;
											start3 = false;
											start4 = false;
											start2 = false;
											start6 = false;
											start7 = false;

											
									}  
				
							} 

							if (levelSel7 == 7) 
							{
		     
									if (GUI.Button (new Rect (Screen.width * 0.81f, Screen.height* 0.572f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19]))

									{
											start6 = true;
											start = false;
											start1 = false;
											start3 = false;
											start4 = false;
											start5 = false;
											start2 = false;
											start7 = false;

											
									} 
				
							} 
					
							if (levelSel8 == 8)
							{
			         
									if (GUI.Button (new Rect (Screen.width * 0.885f, Screen.height* 0.19f, Screen.width * 0.05f, Screen.height * 0.12f), string.Empty, guiSkin.customStyles [19])) 
									{
											start7= true;
											start =false;
											start1 = false;
											start3 = false;
											start4 = false;
											start5 = false;
											start6 = false;
											start2 = false;

											
									} 
				
							} 

							// Back to the main menu. Clearing every start flag also removes the
							// play button, so a stale selection cannot be launched when the map is
							// reopened.
							if (GUI.Button (new Rect (Screen.width * 0.03f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [20]))
							{

									level = false;

									first=true;
									start7 = false;
									start = false;
									start1 = false;
									start3 = false;
									start4 = false;
									start5 = false;
									start6 = false;
									start2 = false;
							}

					} 

					
							// All eight play buttons share one rect and style 8. Marker taps leave
							// at most one flag raised, so only one play button draws.
							// LoadLevelAsync starts loading that build index in the background,
							// and the returned operation is not kept.
							if (start) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{

										Application.LoadLevelAsync(1);

									}

							} 
					
							if (start1) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 
									{
										Application.LoadLevelAsync(2);
									
									} 

							}
				
							if (start2) 
							{ 

									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{
										Application.LoadLevelAsync(3);
								
									} 
			
							} 
				
							if (start3) 
							{  
		
									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{
										Application.LoadLevelAsync(4);
						
									} 

							} 
				
							if (start4) 
							{
		
									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{	Application.LoadLevelAsync(5);	
							
									} 

							} 
				
							if (start5) 
							{
		
									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{

										Application.LoadLevelAsync(6);
								
									} 

							} 
				
							if (start6) 
							{

									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8]))
									{

										Application.LoadLevelAsync(7);
								
									} 

							}
				
							if (start7) 
							{	
		
									if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height* 0.88f, Screen.width * 0.2f, Screen.height * 0.1f), string.Empty, guiSkin.customStyles [8])) 

									{
										Application.LoadLevelAsync(8);
								
									} 

							} 
				}
			}



		}

		/// <summary>
		/// asp and asd through asd8 each start the activity indicator and then load a scene
		/// synchronously: asp loads index 1, asd loads 2, and asd1 through asd8 load 3 through 10.
		/// </summary>
		void asp()
		{
			
			Load ();
			Application.LoadLevel (1);

		}

		void asd()
		{
			Load ();
			Application.LoadLevel (2);
		}

		void asd1()
		{
			Load ();
			Application.LoadLevel (3);
		}

		void asd2()
		{
			Load ();
			Application.LoadLevel (4);
		}

		void asd3()
		{
			Load ();
			Application.LoadLevel (5);
		}

		void asd4()
		{
			Load ();
			Application.LoadLevel (6);
		}

		void asd5()
		{
			Load ();
			Application.LoadLevel (7);
		}

		void asd6()
		{
			Load ();
			Application.LoadLevel (8);
		}

		void asd7()
		{
			Load ();
			Application.LoadLevel (9);
		}

		void asd8()
		{
			Load ();
			Application.LoadLevel (10);
		}

		/// <summary>
		/// Sets the large Android spinner style and then starts the indicator. This class never
		/// stops it.
		/// </summary>
		void Load()
		{

					
					Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);		
					Handheld.StartActivityIndicator ();
		}


}

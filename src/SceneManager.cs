/*
 * Runs a branching text adventure from one Unity component. Start fills fixed tables of NPCs and
 * 21 scenes, each scene being an array of action records whose flags say what happens at that
 * step, then sets health to 3 and enters startScene through changeScene. Every frame, Update
 * interprets the step at all_scenes[curScene].actionSequence[curAction]: it hands text and answer
 * lists to the ControlScrollText on the "scroll" object, moves items in and out of the three
 * inventar slots, starts alpha fades and changes health. The position pair curScene/curAction is
 * shared with the public callbacks: chooseOption1–4 jump to an answer's target, nextAction and
 * lastAction step by one, npcAnimFinished resumes after a fade, and changeScene, deadEndScene and
 * the changeScreen methods replace the scene or stop play by setting curScene to -1. npcAnim gates
 * Update, so no step is interpreted while a fade is running.
 */
using UnityEngine;

/// <summary>
/// Needs a GameObject named "scroll" with a ControlScrollText in the same Unity scene, because
/// Start looks it up by name and Update uses it every frame without a null check.
/// </summary>
public class SceneManager : MonoBehaviour 
{
	// Statisch zugriff -> Singleton
	private static SceneManager _instance;
	
	// internal allgemeine Infos
	[HideInInspector]public int MAX_SCENES;
	/// <summary>
	/// The three limits are hidden from the Inspector and assigned in Start, so Inspector values
	/// never apply. MAX_SCENES sizes all_scenes and bounds curScene in Update; MAX_NPC sizes
	/// all_npcs.
	/// </summary>
	[HideInInspector]public int MAX_ITEMS;
	[HideInInspector]public int MAX_NPC;
	
	/// <summary>
	/// Index into all_scenes of the scene being played. It is -1 after deadEndScene or after a
	/// changeScreen method ends play, and that fails Update's 0 ≤ curScene &lt; MAX_SCENES test, so
	/// no more steps are interpreted.
	/// </summary>
	[HideInInspector]public int curScene;
	
	// Texturen
	// allgemein
	public UITexture uiBackground;
	/// <summary>
	/// Index into the current scene's actionSequence. changeScene resets it to 0; Update,
	/// chooseOption1–4, nextAction, lastAction and npcAnimFinished move it. None of them checks it
	/// against the array length, so every jump target and every +1 step in the scene data must stay
	/// inside the sequence.
	/// </summary>
	private int curAction;
	
	// am Anfang wenn Himmel sich dreht
	public TweenRotation skyTween;
	
	// Szene verlassen UI
	public GameObject gameOverScreen;
	/// <summary>
	/// changeScene switches all four arrows off, and endScene switches back on only those whose
	/// goUp, goDown, goLeft or goRight flag is set for the current scene.
	/// </summary>
	public ControlArrow arrow_up, arrow_down, arrow_left, arrow_right;
	/// <summary>
	/// sceneDekoObject and the three NPC sprites each need a TweenAlpha component. changeScene sets
	/// its range for the NPCs, and Update plays it forward to fade a sprite in or backward to fade
	/// it out.
	/// </summary>
	public UISprite sceneDekoObject, NPC_Left, NPC_Middle, NPC_Right;
	
	// Spielerdaten
	// Leben in UI
	public UISprite healthDisplay;
	
	// Standartszene am Spielanfang
	public int startScene;
	
	// Item Slots aus UI
	public UISprite itemSlot1, itemSlot2, itemSlot3;
	
	// EXTERNE DATEIEN
	// Array von Szenenhintergründen
	public Texture[] backgrounds;
	
	// alle Itembilder
	public string[] item_images;
	
	// alle Sceneobjektbilder
	public string[] scene_deko_images;
	
	// alle NPC Bilder
	public string[] npc_images;
	
	// Struct für Aktionen (Text, Actionen, Antwortmöglichkeiten)
	public struct action
	{
		// normale Textausgabe
		public bool showText;
		/// <summary>
		/// showText marks a step whose actionText is passed to the scroll. Steps that only carry
		/// another flag keep the empty text set by initAction.
		/// </summary>
		public string actionText;
		
		// Kontrolle ob Antworten benötigt sind
		public bool isChoice; 
		/// <summary>
		/// Answer labels for a choice step. Update counts the non-empty labels and writes choiceN
		/// to position N−1, so the filled labels must run on from choice1 without gaps. For
		/// example, choice1 and choice3 alone would give a two-element array, and the write to
		/// index 2 would throw.
		/// </summary>
		public string choice1, choice2, choice3, choice4;
		/// <summary>
		/// Target action index for each answer, read by chooseOption1–4. initAction leaves unused
		/// targets at -1, so calling the method for an answer that was never set would put
		/// curAction at -1.
		/// </summary>
		public int nextAction1, nextAction2, nextAction3, nextAction4;
		
		// Item aufnehmen
		public bool pickItem;
		/// <summary>
		/// Item id written into the first free inventar slot. It also indexes item_images for the
		/// slot sprite, so it must be a valid index there.
		/// </summary>
		public int pickItemID;
		
		// Item ablegen
		public bool dropItemByPlayer;
		
		// Item benutzen
		public bool useItem;
		/// <summary>
		/// Item id cleared from the first inventar slot that holds it. If no slot matches, nothing
		/// is cleared, but Update still moves past the step.
		/// </summary>
		public int useItemID;
		
		// spezielles Item benötigt
		public bool needItem;
		/// <summary>
		/// Compared with each of the three inventar slots. The step then jumps to one of the two
		/// targets below instead of advancing by one.
		/// </summary>
		public int needItemID;
		/// <summary>
		/// actionIfItemExists is the target when any slot matches needItemID, and actionIfNoItem
		/// the target when none does. Both are action indices in the same scene.
		/// </summary>
		public int actionIfItemExists;
		public int actionIfNoItem;
		
		// Zwingt Spieler eine nächsen Szene zu gehen
		public bool forceChangeScene;
		public int sceneID;
		
		// Szenenobjekt verstecken
		public bool sceneObjectHide;
		// NPCs verstecken
		public bool npcLeftHide, npcMiddleHide, npcRightHide;
		
		// Szenenobjekt zeigen
		public bool sceneObjectShow;
		// NPCs zeigen
		public bool npcLeftShow, npcMiddleShow, npcRightShow;
		
		// Spielerleben hinzufügen
		public bool healPlayer;
		
		// Spielerleben verlieren
		public bool damagePlayer;
		
		// wenn Spielertot (-1 = kein Tod)
		public int playerDeath;
		
		// Kontrolle ob Szene geschlossen werden soll
		public bool endScene;
	}
	/// <summary>
	/// Display record of one character: a name and an index into npc_images. A scene refers to it
	/// through the all_npcs position stored in NPC1–NPC3.
	/// </summary>
	public struct npc
	{
		public string name;
		public int npc_image_index;
	}
	
	// Globales Array aller Szenen und deren Aktionssequenz (Text sowie Transitionen)
	[HideInInspector] public scene[] all_scenes;
	/// <summary>
	/// One playable location. backgroundSprite indexes backgrounds; sceneDeko indexes
	/// scene_deko_images, with -1 for none; NPC1–NPC3 index all_npcs for the left, middle and right
	/// sprite, with -1 for empty; the four go flags choose which arrows endScene shows.
	/// </summary>
	public struct scene
	{
		public int id;
		
		// Referenz mit backgrounds Array
		public int backgroundSprite;
		
		// Referenz mit scenesDeko Array
		public int sceneDeko;
		
		// Action array
		public action[] actionSequence;
		
		// Welche Tranistionen sind freigeschaltet?
		public bool goUp, goDown, goLeft, goRight;
		
		//Wer ist hier zu sehen (Referenz auf all_npcs);
		public int NPC1, NPC2, NPC3;
	}
	
	// globales Array aller Items (mit Referenzen)
	[HideInInspector] public int[] all_items;
	
	// globale Array aller NPCs mit Referenz
	[HideInInspector] public npc[] all_npcs;
	
	// Array aller Spielerdaten
	public int[] inventar; // Referenz mit all_items;
	[HideInInspector] public bool inventarFull;
	/// <summary>
	/// Hit points from 0 to 3. Start sets 3, heal steps clamp at 3, damage steps clamp at 0, and
	/// Update ends the game on any frame where the value is 0. The value also names the heart
	/// sprite, "heart_" + playerHealth.
	/// </summary>
	[HideInInspector] public int playerHealth;
	
	// Durchsichtige Plane um drüber zu scrollen
	private ControlScrollText controlScroll;
	/// <summary>
	/// -1 while no fade runs. Otherwise it is 0 (decoration), 1 (left), 2 (middle) or 3 (right),
	/// for the last tween Update started. Any value other than -1 stops Update from interpreting
	/// steps until npcAnimFinished resets it, so that callback has to arrive after every fade or
	/// play stays frozen on the fade step.
	/// </summary>
	private int npcAnim;
	
	// Himmel-Tween zweite Phase gestartet
	private bool tweenSkyNext = false;
	
	/// <summary>
	/// Returns the cached component, or on first use the one FindObjectOfType finds. If the scene
	/// has none, the component is added to a GameObject named "level_background". If that object is
	/// missing too, an error is logged and null is returned, so callers must handle null.
	/// </summary>
	public static SceneManager Instance
	{	
		get
		{
			// only allow one instance of this script to run per scene.
			if (_instance == null)
			{
				_instance = (SceneManager) FindObjectOfType (typeof(SceneManager));  			

				if (_instance == null)
				{
					// find the background object
					 GameObject go = GameObject.Find("level_background");
					if (go != null) {
						_instance = go.AddComponent<SceneManager> ();
					}
					else {
						// _instance stays null in this branch, so every later access searches
						// again and logs this again.
						Debug.LogError("[Pelberio/Pelberio_API/init]: Warning: Can't find Pelberio API object!"); 
					}			
				}			
			}			
			// Once _instance is set, later calls return it without searching.
			return _instance;
		}
	}
	
	/// <summary>
	/// Builds every table before play: limits, arrays, NPC records and the 21 scenes. Each scene's
	/// steps are first reset by initAction and then given only the flags its story needs; after
	/// that, health is set and startScene is entered. Everything Update reads is allocated here,
	/// and Unity runs a component's Start before its first Update.
	/// </summary>
	void Start()
	{
		// Setze total Arrays
		MAX_SCENES = 21;
		MAX_ITEMS = 15;
		// Ten NPC entries are allocated but only 0–7 are filled below. Entries 8 and 9 keep their
		// default values: a null name and image index 0.
		MAX_NPC = 10;
		
		// Erstelle Arrays
		all_scenes = new scene[MAX_SCENES];
		// new scene[] and new npc[] give zeroed structs. Every int field starts at 0, not -1, so a
		// scene that never sets backgroundSprite, sceneDeko or NPC1–NPC3 gets index 0 for each,
		// and its actionSequence stays null until it is assigned below.
		all_npcs = new npc[MAX_NPC];
				
		// Spielerdaten Initialisieren
		inventarFull = false;
		
		// holen UI Controller
		controlScroll = GameObject.Find("scroll").GetComponent<ControlScrollText>();
		
		// Flag ob NPC gerade weg- oder reingefadet wird
		npcAnim = -1;
		
		// Cleared so that the first call to tweenSkyFinished runs the second sky phase.
		tweenSkyNext = false;
		
		// Initialisieren von NPCs
		all_npcs[0].name = "Hexe";
		// npc_image_index equals the array position for every entry set here, so npc_images must
		// hold at least eight sprite names in the same order.
		all_npcs[0].npc_image_index = 0;
				
		all_npcs[1].name = "Weißer Schattenwolf";
		all_npcs[1].npc_image_index = 1;
		
		all_npcs[2].name = "Schwarzer Schattenwolf";
		all_npcs[2].npc_image_index = 2;
		
		all_npcs[3].name = "Altes Skelett";
		all_npcs[3].npc_image_index = 3;
		
		all_npcs[4].name = "Tony, die Terror-Tanne";
		all_npcs[4].npc_image_index = 4;
		
		all_npcs[5].name = "Werwolf";
		all_npcs[5].npc_image_index = 5;
		
		all_npcs[6].name = "Zenmeister Vi";
		all_npcs[6].npc_image_index = 6;
		
		all_npcs[7].name = "Geistermädchen";
		all_npcs[7].npc_image_index = 7;
		
		
		// Erstellen von Szenen (Name, Hintergrundbild, Objekdeko), Aktionssequenzen, Aktionstext, Antwortmöglichkeiten, NPCS (wer ist zu sehen), Richtung
		all_scenes[0].id = 0;
		// Scene 0 uses background 0, no decoration and no NPCs, and allows all four arrows once it
		// ends.
		all_scenes[0].backgroundSprite = 0; // Sprite im Array <backgrounds>
		all_scenes[0].sceneDeko = -1; // Sprite im Array <SceneDeko Sprites>
		
		// Richtungen
		all_scenes[0].goUp = true;
		all_scenes[0].goDown = true;
		all_scenes[0].goLeft = true;
		all_scenes[0].goRight = true;
		
		// NPCS
		all_scenes[0].NPC1 = -1;
		all_scenes[0].NPC2 = -1;
		all_scenes[0].NPC3 = -1;
		
		// Erstellen von Aktionen
		all_scenes[0].actionSequence = new action[12];
		// The loop counter is declared once here and reused by every later reset loop in Start.
		int i = 0;
		
		for(; i < all_scenes[0].actionSequence.Length; i++)
		{
			// initAction replaces each zeroed action with the do-nothing defaults. Without it,
			// playerDeath would stay 0, which Update's end check counts as a death step, and every
			// id would be 0, a valid item index.
			initAction(0, i);
		}
		
		// Erste Aktion
		all_scenes[0].actionSequence[0].showText = true;
		// Assignments go through the array element itself, so they change the stored struct in
		// place. Step 0 is what Update shows first after changeScene(0). A plain text step only
		// advances when nextAction is called.
		all_scenes[0].actionSequence[0].actionText = "Du erwachst langsam, fühlst feuchtes Gras unter dir und der kühle Nebel streichelt sachte deine Haut. Um dich herum ist es dunkel und der entfernte Schrei einer Eule erreicht dein Ohr. Kurz schaudert es dich, denn du weißt nicht, wie du in diesen Wald gekommen bist. Dank den Tiefen der Nacht, siehst du nicht, was dich in der Ferne erwartet.";
		
		// Reaktion
		all_scenes[0].actionSequence[1].showText = true;
		all_scenes[0].actionSequence[1].actionText = "Was machst du?";
		// Choice step: answer 1 ("stay") jumps to 5 and answer 2 ("leave") jumps to 3. Taking
		// "leave" gives the text at 3; nextAction then reaches 4, whose endScene flag makes Update
		// close the scroll.
		all_scenes[0].actionSequence[2].isChoice = true;
		all_scenes[0].actionSequence[2].choice1 = "Auf Lichtung bleiben.";
		all_scenes[0].actionSequence[2].nextAction1 = 5;
		all_scenes[0].actionSequence[2].choice2 = "Die Lichtung verlassen.";
		all_scenes[0].actionSequence[2].nextAction2 = 3;
		
		// Antwortoption 1
		all_scenes[0].actionSequence[3].showText = true;
		all_scenes[0].actionSequence[3].actionText = "Du entscheidest dich, die Lichtung zu verlassen. Die Tannen, die rings um dich herum stehen wirken seltsam lebendig. Als du dich umsiehst, erkennst du das du in 4 verschiedene Richtungen gehen kannst.";
		// Branches are stored back to back in one array, so a branch has to finish on an endScene
		// or playerDeath step. Otherwise the step after its last text would be the first step of
		// the next branch.
		all_scenes[0].actionSequence[4].endScene = true;
		
		// Antwortoption 2
		all_scenes[0].actionSequence[5].showText = true;
		all_scenes[0].actionSequence[5].actionText = "Deiner Intuition vertrauend hast du dich dazu entschieden auf der Lichtung zu verweilen. Plötzlich hörst du gespenstisches Rascheln und schemenhaft nimmst du war, dass der Kreis, der dich umschließenden Bäume immer enger wird.";
		all_scenes[0].actionSequence[6].showText = true;
		all_scenes[0].actionSequence[6].actionText = "Willst du wirklich hierbleiben?";
		all_scenes[0].actionSequence[7].isChoice = true;
		all_scenes[0].actionSequence[7].choice1 = "Du verlässt die Lichtung hastig.";
		all_scenes[0].actionSequence[7].nextAction1 = 10;
		all_scenes[0].actionSequence[7].choice2 = "Du verweilst auf der Lichtung.";
		all_scenes[0].actionSequence[7].nextAction2 = 8;
		
		// Unterwahl 1 - Unterwahl 2 
		all_scenes[0].actionSequence[8].showText = true;
		all_scenes[0].actionSequence[8].actionText = "Angst ist dir ein Fremdwort und egal was passiert, du willst diese Lichtung unter keiner Umständen verlassen. Diese Möglichkeit ist dir von nun an auch verwehrt. Immer enger schließen die mörderischen Tannen ihren Kreis, bis du vor lauter Bäumen nichts mehr sehen kannst. Die messerscharfen Tannennadeln kratzen über deine Haut und du spürst wie dein Körper, langsam aber erbarmungslos, in kleine Teile zerschnitten wird. Für dich gibt es kein Entkommen mehr....";
		// Update only checks that playerDeath is above -1, so this closes the scroll just as
		// endScene does. playerShouldDie hands the stored number to whichever caller tells the two
		// cases apart.
		all_scenes[0].actionSequence[9].playerDeath = 0;
		
		// Unterwahl 1 - Unterwahl 1
		all_scenes[0].actionSequence[10].showText = true;
		all_scenes[0].actionSequence[10].actionText = "Mit schnellen Schritt lässt du die Lichtung hinter dir und begibst dich hinein in den finsteren Wald. Tausende von Augen scheinen deinen Weg zu verfolgen und du beschleunigst deinen Schritt. Nicht auf den Weg achtend, stolperst du über eine Wurzel und schlägst dir das Knie an. Du rappelst dich wieder auf und erblickst vor dir eine Weggabelung.";
		all_scenes[0].actionSequence[11].endScene = true;
		
		
		
		// Scene 1 puts NPC 6 in the middle slot. changeScene leaves that sprite transparent, so
		// step 0 fades it in before any text appears.
		all_scenes[1].id = 1;
		all_scenes[1].backgroundSprite = 2; // Sprite im Array <backgrounds>
		all_scenes[1].sceneDeko = -1; // Sprite im Array <SceneDeko Sprites>
		all_scenes[1].goUp = false;
		all_scenes[1].goDown = true;
		all_scenes[1].goLeft = true;
		all_scenes[1].goRight = true;
		
		// NPCS
		all_scenes[1].NPC1 = -1;
		all_scenes[1].NPC2 = 6;
		all_scenes[1].NPC3 = -1;
		
		// Erstellen von Aktionen
		all_scenes[1].actionSequence = new action[18];
		
		for(i = 0; i < all_scenes[1].actionSequence.Length;i++)
		{
			initAction(1, i);
		}
		
		//NPC einblenden
		all_scenes[1].actionSequence[0].npcMiddleShow = true;
		
		// Erste Aktion
		all_scenes[1].actionSequence[1].showText = true;
		// Reached when npcAnimFinished steps from the fade at 0 to 1; until then the npcAnim gate
		// holds Update back.
		all_scenes[1].actionSequence[1].actionText = "Dein Weg führt dich tiefer in den finsteren Wald und noch immer kannst du dir keinen Reim darauf machen, was dich an diesen Ort verschlagen hat. Vor dir erblickst du eine schemenhaft Gestalt, die du dank des Nebels noch nicht erkennen kannst.";
		
		// Reaktion
		all_scenes[1].actionSequence[2].showText = true;
		all_scenes[1].actionSequence[2].actionText = "Was machst du?";
		all_scenes[1].actionSequence[3].isChoice = true;
		all_scenes[1].actionSequence[3].choice1 = "Gestalt ansprechen.";
		// "Attack" appears in both menus of this scene (steps 3 and 8), and both lead to 15, so
		// the two menus share one outcome branch.
		all_scenes[1].actionSequence[3].nextAction1 = 6;
		all_scenes[1].actionSequence[3].choice2 = "Gestalt angreifen.";
		all_scenes[1].actionSequence[3].nextAction2 = 15;
		all_scenes[1].actionSequence[3].choice3 = "Gestalt ignorieren und weitergehen.";
		all_scenes[1].actionSequence[3].nextAction3 = 4;
		
		// Antwortoption #1
		all_scenes[1].actionSequence[4].npcMiddleHide = true;
		// Step 4 fades the middle NPC out. The scroll only closes at step 5, after npcAnimFinished
		// moves past the fade.
		all_scenes[1].actionSequence[5].endScene = true;
		
		//Antwortoption #2 - Begegnung mit NPC - Zenmeister Vi
		all_scenes[1].actionSequence[6].showText = true;
		all_scenes[1].actionSequence[6].actionText = "Vorsichtig näherst du dich der Gestalt und erkennst, dass es sich bei dieser um einen alten Mann, chinesischer Herkunft handelt. Dieser hat langes, weißes Haar, welches zu einem Zopf gebunden ist und einen ebenso langen, weißen Bart. Gewandet ist der Mann in einem schwarzen Kimono und du glaubst in der Ferne Schmerzensschreie zu hören. Mit einem lächeln spricht der alten Mann dich an:\"Seid gegrüßt Reisender. Nennt mich Zenmeister Viet und achtet nicht weiter auf die Schreie meiner Schüler, dass gehört alles zu ihrem Weg zur Erkenntnis. Ich sehe, dass auch ihr auf der Suche nach Erkenntnis seid, doch euch wird es nicht möglich sein diese zu finden, denn es ist zu dunkel an diesem Orte.\"";
		all_scenes[1].actionSequence[7].showText = true;
		all_scenes[1].actionSequence[7].actionText = "Wie reagierst du?";
		all_scenes[1].actionSequence[8].isChoice = true;
		all_scenes[1].actionSequence[8].choice1 = "Der Mond leuchtet hell genug.";
		all_scenes[1].actionSequence[8].nextAction1 = 9;
		all_scenes[1].actionSequence[8].choice2 = "Gestalt angreifen.";
		all_scenes[1].actionSequence[8].nextAction2 = 15;
		all_scenes[1].actionSequence[8].choice3 = "Ich verspreche das Licht zu finden.";
		all_scenes[1].actionSequence[8].nextAction3 = 12;

		//Unterwahl 1 - Unterwahl 1
		all_scenes[1].actionSequence[9].showText = true;
		all_scenes[1].actionSequence[9].actionText = "Du weißt den Zenmeister darauf hin, dass das Mondlicht hell genug ist um den Weg zu finden und lässt ihn anschließend stehen!";
		all_scenes[1].actionSequence[10].npcMiddleHide = true;
		all_scenes[1].actionSequence[11].endScene = true;
		
		//Unterwahl 1 - Unterwahl 2
		all_scenes[1].actionSequence[12].showText = true;
		all_scenes[1].actionSequence[12].actionText = "Bevor du Lichtung verlassen hast, gabst du den Zenmeister das Versprechen das Licht zu finden und es ihm zu bringen.";
		all_scenes[1].actionSequence[13].npcMiddleHide = true;
		all_scenes[1].actionSequence[14].endScene = true;
		
		//Unterwahl 2
		all_scenes[1].actionSequence[15].showText = true;
		all_scenes[1].actionSequence[15].actionText = "Mit einen todesmutigen und durchdringenden Schrei stürzt du dich auf die Gestalt, doch anstatt sie zu berühren gleitest du einfach durch sie hindurch und knallst mit voller Wucht gegen einen Baum und bist für einige Zeit bewusstlos. Als du wieder zu dir kommst ist die Gestalt verschwunden und dir bleibst nichts anderes übrig als weiter zu gehen.";
		all_scenes[1].actionSequence[16].npcMiddleHide = true;
		all_scenes[1].actionSequence[17].endScene = true;
		
		
		// Scene 2 sets no background, decoration or NPC fields, so all of them keep the zero
		// default. changeScene therefore loads background 0, decoration sprite 0 and all_npcs[0]
		// into all three NPC slots at alpha 0; they stay invisible unless a show step fades them
		// in.
		all_scenes[2].id = 2;
		all_scenes[2].goUp = true;
		all_scenes[2].goDown = true;
		all_scenes[2].goLeft = true;
		all_scenes[2].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[2].actionSequence = new action[14];
		
		for(i = 0; i < all_scenes[2].actionSequence.Length;i++)
		{
			initAction(2, i);
		}
		
		// Erste Aktion
		all_scenes[2].actionSequence[0].showText = true;
		all_scenes[2].actionSequence[0].actionText = "Als du tiefer in den Wald eindringst fällt dir plötzlich ein funkeln zwischen den Bäumen auf. Du näherst dich und findest einen Diamanten, eingewickelt in einer verwitterten Tagebuchnotiz.";
		
		//Reaktion
		all_scenes[2].actionSequence[1].showText = true;
		all_scenes[2].actionSequence[1].actionText = "Welchen Gegenstand willst du mitnehmen?";
		// This step carries both text and a choice, so on each frame Update sends the text first
		// and then the four-answer list for the same step.
		all_scenes[2].actionSequence[1].isChoice = true;
		all_scenes[2].actionSequence[1].choice1 = "Diamant und Notiz mitnehmen.";
		all_scenes[2].actionSequence[1].nextAction1 = 2;
		all_scenes[2].actionSequence[1].choice2 = "Diamant mitnehmen";
		all_scenes[2].actionSequence[1].nextAction2 = 6;
		all_scenes[2].actionSequence[1].choice3 = "Notiz mitnehmen.";
		all_scenes[2].actionSequence[1].nextAction3 = 9;
		all_scenes[2].actionSequence[1].choice4 = "Beides liegen lassen.";
		all_scenes[2].actionSequence[1].nextAction4 = 12;

		//Unterwahl 1 - Unterwahl 1
		all_scenes[2].actionSequence[2].showText = true;
		all_scenes[2].actionSequence[2].actionText = "Du hast dich dazu entschieden sowohl den Diamanten, als auch die Tagebuchnotiz mitzunehmen.";
		// Two pick steps in a row. In one frame Update stores item 1 in the first free slot and
		// moves to 4; because the pick check comes before the step that advanced, step 4 stores
		// item 2 on the next frame. Step 5 then ends the scene.
		all_scenes[2].actionSequence[3].pickItem = true;
		all_scenes[2].actionSequence[3].pickItemID = 1;
		all_scenes[2].actionSequence[4].pickItem = true;
		all_scenes[2].actionSequence[4].pickItemID = 2;
		all_scenes[2].actionSequence[5].endScene = true;
		
		//Unterwahl 1 - Unterwahl 2
		all_scenes[2].actionSequence[6].showText = true;
		all_scenes[2].actionSequence[6].actionText = "Du hast dich dafür entschieden nur den Diamanten mitzunehmen!";
		all_scenes[2].actionSequence[7].pickItem = true;
		all_scenes[2].actionSequence[7].pickItemID = 1;
		all_scenes[2].actionSequence[8].endScene = true;
		
		//Unterwahl 2 - Unterwahl 1
		all_scenes[2].actionSequence[9].showText = true;
		all_scenes[2].actionSequence[9].actionText = "Du hast dich dafür entschieden nur die Tagebuchnotiz mitzunehmen!";
		all_scenes[2].actionSequence[10].pickItem = true;
		all_scenes[2].actionSequence[10].pickItemID = 2;
		all_scenes[2].actionSequence[11].endScene = true;
		
		//Unterwahl 2 - Unterwahl 2
		all_scenes[2].actionSequence[12].showText = true;
		all_scenes[2].actionSequence[12].actionText = "Du lässt sowohl den Diamanten, als auch die Tagebuchnotiz liegen und gehst weiter.";
		all_scenes[2].actionSequence[13].endScene = true;
		
		
		// Scene 3 allows only the down arrow, uses decoration 0 and puts NPC 3 in the middle slot.
		all_scenes[3].id = 3;
		all_scenes[3].backgroundSprite = 6; // Sprite im Array <backgrounds>
		all_scenes[3].sceneDeko = 0; // Sprite im Array <SceneDeko Sprites>
		all_scenes[3].goUp = false;
		all_scenes[3].goDown = true;
		all_scenes[3].goLeft = false;
		all_scenes[3].goRight = false;
		
		// NPCS
		all_scenes[3].NPC1 = -1;
		all_scenes[3].NPC2 = 3;
		all_scenes[3].NPC3 = -1;
		
		// Erstellen von Aktionen
		all_scenes[3].actionSequence = new action[17];
		
		for(i = 0; i < all_scenes[3].actionSequence.Length;i++)
		{
			initAction(3, i);
		}
		
		//Sceneobjekte einblenden
		all_scenes[3].actionSequence[0].sceneObjectShow = true;
		
		// Erste Aktion
		all_scenes[3].actionSequence[1].showText = true;
		all_scenes[3].actionSequence[1].actionText = "Mit einem mal scheint es so, als würde es der ohne hin schon stille Wald noch stiller werden, fast schon totenstill. Vor dir verdichtet sich der Nebel und du erahnst nur noch die Umrisse eines Zaunes. Vorsichtig gehst du weiter und achtest dabei auf jede Bewegung und jedes noch so kleine Geräusch. Die gespenstische Stille sorgt dafür, dass sich deine Nackenhaare aufstellen und dir wird gewiss, dass du dich auf einen Friedhof befindest. Hinter dir hörst du plötzlich ein Klappern, als du dich umdrehst siehst du dich plötzlich einem Skelett gegenüber. Dir fällt dabei auf, dass das Skelett nur 3 Finger hat, die es auch nicht bewegen kann.";
		// The skeleton fades in between two texts. The question at 3 waits until npcAnimFinished
		// moves from 2 to 3.
		all_scenes[3].actionSequence[2].npcMiddleShow = true;
		all_scenes[3].actionSequence[3].showText = true;
		all_scenes[3].actionSequence[3].actionText = "Wie reagierst du?";
		all_scenes[3].actionSequence[4].isChoice = true;
		all_scenes[3].actionSequence[4].choice1 = "Skelett angreifen.";
		all_scenes[3].actionSequence[4].nextAction1 = 5;
		all_scenes[3].actionSequence[4].choice2 = "Mit Skelett Schere, Stein, Papier spielen.";
		all_scenes[3].actionSequence[4].nextAction2 = 9;
		all_scenes[3].actionSequence[4].choice3 = "Skelett einstecken.";
		all_scenes[3].actionSequence[4].nextAction3 = 13;
		
		//Antwortoption#1 - Antwortoption#1
		all_scenes[3].actionSequence[5].showText = true;
		all_scenes[3].actionSequence[5].actionText = "Ohne jede Furcht greifst du das klapprige Skelett an und denkst das du leichtes Spiel mit ihm haben wirst. Doch das Skelett setzt sich nach dem du es zerschlagen hast einfach wieder zusammen und schlägt zurück. Du erleidest einen Schadenspunkt!";
		// Damage step: from full health Update takes 3 to 2, shows "heart_2" and moves straight on
		// to 7 in the same frame.
		all_scenes[3].actionSequence[6].damagePlayer = true;
		all_scenes[3].actionSequence[7].showText = true;
		all_scenes[3].actionSequence[7].actionText = "Wie sieht dein weiteres vorgehen aus?";
		all_scenes[3].actionSequence[8].isChoice = true;
		all_scenes[3].actionSequence[8].choice1 = "Mit Skelett Schere, Stein, Papier spielen.";
		all_scenes[3].actionSequence[8].nextAction1 = 9;
		all_scenes[3].actionSequence[8].choice2 = "Skelett einstecken.";
		all_scenes[3].actionSequence[8].nextAction2 = 13;
		
		//Antwortoption#1 - Unterantwortoption#1
		all_scenes[3].actionSequence[9].showText = true;
		all_scenes[3].actionSequence[9].actionText = "Die Schwachstelle des Skeletts ist dir sofort aufgefallen! Es hat nur 3 steife Finger und deswegen hast du dich dazu entscheiden es zu Schere - Stein - Papier herauszufordern. Du wählst dabei Stein und da dass Skelett nur Schere einsetzen kann, hast du gewonnen. Dein Preis ist eine indianische Halskette!";
		all_scenes[3].actionSequence[10].pickItem = true;
		// Item 0 is what scene 4 tests with needItem and removes with useItem, so winning here
		// opens that scene's second branch.
		all_scenes[3].actionSequence[10].pickItemID = 0;
		all_scenes[3].actionSequence[11].npcMiddleHide = true;
		all_scenes[3].actionSequence[12].endScene = true;
		
		//Antwortoption#1 - Unterantwortoption#2
		all_scenes[3].actionSequence[13].showText = true;
		all_scenes[3].actionSequence[13].actionText = "Du bist der Meinung, dass so ein Skelett etwas verdammt nützliches ist und jeder eines haben sollte. Deswegen steckst du es einfach ein!";
		all_scenes[3].actionSequence[14].pickItem = true;
		all_scenes[3].actionSequence[14].pickItemID = 13;
		all_scenes[3].actionSequence[15].npcMiddleHide = true;
		all_scenes[3].actionSequence[16].endScene = true;
		
		
		// Scene 4 puts NPCs 2, 7 and 1 in the left, middle and right slots. Show steps 0–2 fade
		// them in one at a time, each waiting for npcAnimFinished before the next starts.
		all_scenes[4].id = 4;
		all_scenes[4].backgroundSprite = 0; // Sprite im Array <backgrounds>
		all_scenes[4].sceneDeko = -1; // Sprite im Array <SceneDeko Sprites>
		all_scenes[4].goUp = true;
		all_scenes[4].goDown = true;
		all_scenes[4].goLeft = true;
		all_scenes[4].goRight = true;
		
		// NPCS
		all_scenes[4].NPC1 = 2;
		// With NPC3 = 1, all_npcs[1].npc_image_index (1) selects npc_images[1] for the right slot.
		all_scenes[4].NPC2 = 7;
		all_scenes[4].NPC3 = 1;
		
		// Erstellen von Aktionen
		all_scenes[4].actionSequence = new action[43];
		
		for(i = 0; i < all_scenes[4].actionSequence.Length;i++)
		{
			initAction(4, i);
		}
		
		//NPC einblenden
		all_scenes[4].actionSequence[0].npcMiddleShow = true;
		// Reached on the frame after npcAnimFinished moves from 0 to 1, when the middle fade has
		// ended.
		all_scenes[4].actionSequence[1].npcLeftShow = true;
		all_scenes[4].actionSequence[2].npcRightShow = true;

		// Erste Aktion
		all_scenes[4].actionSequence[3].showText = true;
		all_scenes[4].actionSequence[3].actionText = "Vor dir siehst du nun ein geisterhaften Schemen und als du dich weiter näherst, traust du deinen Augen kaum. Zwischen einer Reihe von Bäumen kannst du ein kleines, silbrig leuchtendes Geistermädchen sehen, dass von zwei Geisterwölfen umrahmt ist. Die Wölfe erblicken dich und ein schauriges Heulen ertönt. Anschließend starren sich dich mit gefletschten Zähnen an. Die Botschaft ist klar „Komm ja nicht näher!“";
		
		
		// Branch on item 0: Update searches the three slots and sets curAction to 14 if any slot
		// holds 0, or to 5 otherwise. Checks later in the same frame already see the new step.
		// Both 14 and 5 are text steps, so they reach the scroll from the next frame on.
		all_scenes[4].actionSequence[4].needItem = true;
		all_scenes[4].actionSequence[4].needItemID = 0;
		all_scenes[4].actionSequence[4].actionIfItemExists = 14; // Aktion wenn Besitz von Item 0
		all_scenes[4].actionSequence[4].actionIfNoItem = 5; // Aktion Kein Item 0
		
		//---------- Aktion Kein Item 0
		
		// Zweite Aktion
		all_scenes[4].actionSequence[5].showText = true;
		all_scenes[4].actionSequence[5].actionText = "Du versuchst dich mit dem Mädchen zu verständigen, doch ihre seelenlosen Augen scheinen direkt durch dich hindurch zu sehen und sie nimmt keine Notiz von dir.";

		// Reaktion
		all_scenes[4].actionSequence[6].showText = true;
		all_scenes[4].actionSequence[6].actionText = "Was machst du?";
		all_scenes[4].actionSequence[7].isChoice = true;
		all_scenes[4].actionSequence[7].choice1 = "Lass das Mädchen in Ruhe!";
		all_scenes[4].actionSequence[7].nextAction1 = 8;
		all_scenes[4].actionSequence[7].choice2 = "Mädchen ansprechen!";
		all_scenes[4].actionSequence[7].nextAction2 = 12;
		
		// Antwortoption 1
		all_scenes[4].actionSequence[8].npcLeftHide = true;
		all_scenes[4].actionSequence[9].npcRightHide = true;
		all_scenes[4].actionSequence[10].npcMiddleHide = true;
		all_scenes[4].actionSequence[11].endScene = true;
		
		// Antwortoption 2
		all_scenes[4].actionSequence[12].showText = true;
		all_scenes[4].actionSequence[12].actionText = "Vorsichtig näherst du dich dem Mädchen, das Knurren der Wölfe ignorierend und versuchst mit ihr eine Unterhaltung zu beginnen, um einen Weg aus dem Wald zu finden. Doch noch immer scheint dich das Mädchen nicht zu bemerken und gibt keinerlei Reaktion von sich. Langsam streckst du die Hand aus und versuchst das Mädchen leicht zu rütteln. In diesem Moment schließen sich jedoch unbarmherzige Zähne um deinen Hals und du spürst wie  dein Kopf sich von deinem Körper löst... ";
		// The refusal path ends in a death step right after its text, so steps 14 onward are
		// reached only through the item branch.
		all_scenes[4].actionSequence[13].playerDeath = 0;
		
		//---------- Aktion Item 0 vorhanden
		// Antwortoption 1
		all_scenes[4].actionSequence[14].showText = true;
		all_scenes[4].actionSequence[14].actionText = "Die Augen des Mädchens scheinen sich plötzlich mit Leben zu füllen und langsam hebt sich ihre Hand. Ihr Blick ruht auf der Halskette, die du vorhin gefunden hast.";
		
		// Reaktion
		all_scenes[4].actionSequence[15].showText = true;
		all_scenes[4].actionSequence[15].actionText = "Wie reagierst du auf die stumme Bitte des Mädchens?";
		all_scenes[4].actionSequence[16].isChoice = true;
		all_scenes[4].actionSequence[16].choice1 = "Halskette überlassen";
		all_scenes[4].actionSequence[16].nextAction1 = 17;
		all_scenes[4].actionSequence[16].choice2 = "Halskette behalten";
		all_scenes[4].actionSequence[16].nextAction2 = 24;
		
		// Unterantwortoption 1
		all_scenes[4].actionSequence[17].npcLeftHide = true;
		all_scenes[4].actionSequence[18].npcRightHide = true;
		all_scenes[4].actionSequence[19].showText = true;
		all_scenes[4].actionSequence[19].actionText = "Du entscheidest dich dem Mädchen die Halskette zu übergeben. In diesem Moment lösen sich die beiden Wölfe auf und das Mädchen scheint dich anzulächeln. In deinem Kopf ertönt eine sanfte Stimme. \"Mein Dank sei euch gewiss, edler Reisender. Nehmt diese magischen Feuersteine, möge sie eure Reise erhellen und euch zum Lichte führen!\" ";
		// Hands over item 0 and gives item 5. In the frame at 20, useItem clears the slot holding
		// 0 and moves to 21. In the next frame, pickItem puts 5 into the first -1 slot and moves
		// to 22, where the same frame starts the middle fade. npcAnimFinished then lands on 23,
		// and the scroll closes.
		all_scenes[4].actionSequence[20].useItem = true;
		all_scenes[4].actionSequence[20].useItemID = 0;
		all_scenes[4].actionSequence[21].pickItem = true;
		all_scenes[4].actionSequence[21].pickItemID = 5;
		all_scenes[4].actionSequence[22].npcMiddleHide = true;
		all_scenes[4].actionSequence[23].endScene = true;
		
		// Unterantwortoption 2
		all_scenes[4].actionSequence[24].showText = true;
		all_scenes[4].actionSequence[24].actionText = "Kinder konntest du noch nie leiden und deswegen siehst du auch keinen Grund warum du diesem Balg irgendwas geben solltest, Geist hin oder her. Das Mädchen erkennt deinen Unwillen ihr zu helfen und fängt an gespenstisch zu heulen. Die beiden Wölfe greifen dich nun an. ";
		// Reaktion
		all_scenes[4].actionSequence[25].showText = true;
		all_scenes[4].actionSequence[25].actionText = "Was machst du?";
		all_scenes[4].actionSequence[26].isChoice = true;
		all_scenes[4].actionSequence[26].choice1 = "Wölfe angreifen";
		all_scenes[4].actionSequence[26].nextAction1 = 27;
		all_scenes[4].actionSequence[26].choice2 = "Weglaufen";
		all_scenes[4].actionSequence[26].nextAction2 = 29;
		all_scenes[4].actionSequence[26].choice3 = "Halskette verfüttern";
		all_scenes[4].actionSequence[26].nextAction3 = 31;
		
		// Unterunterwahl 1 - Unterunterwahl 1
		all_scenes[4].actionSequence[27].showText = true;
		all_scenes[4].actionSequence[27].actionText = "Mutig tritts du den beiden Schattenwölfen entgegen und nimmst mit ihnen den Kampf. Doch egal was du machst, die Wölfe scheinen keinen Schaden zu nehmen. Sie jedoch können dich ohne Probleme treffen und verbeißen sich in dein weiches Fleisch. Du spürst nur noch wie sie anfangen dich auseinander zureißen!";
		all_scenes[4].actionSequence[28].playerDeath = 0 ;
		
		// Unterunterwahl 1 - Unterunterwahl 2
		all_scenes[4].actionSequence[29].showText = true;
		all_scenes[4].actionSequence[29].actionText = "Du weißt, dass du gegen die beiden Schattenwölfe keine Chance hast und deswegen versuchst du so schnell wie möglich dieses Ort zu verlassen. Doch die Schattenwölfe sind schneller als du und reißen dich zu Boden, bevor sie anfangen dich zu zerfleischen.";
		all_scenes[4].actionSequence[30].playerDeath = 0 ;
		
		// Unterwahl 2 - Unterantwortoption 3
		all_scenes[4].actionSequence[31].useItem = true;
		// Removes item 0 at step 31. If it is not held, no slot is cleared and the story still
		// goes on at 32.
		all_scenes[4].actionSequence[31].useItemID = 0;
		all_scenes[4].actionSequence[32].showText = true;
		all_scenes[4].actionSequence[32].actionText = "Das Mädchen hat sich anscheinend wieder etwas beruhigt, zumindest heult es nicht mehr. Der geschickte Umgang mit ihren Wölfen hat das Mädchen sehr beeindruckt und deswegen will sie dir ein großzügiges Geschenk machen. Du erhältst ein wunderschön gewundene Glasflasche, die eine klare Flüssigkeit enthält.";
		all_scenes[4].actionSequence[33].showText = true;
		all_scenes[4].actionSequence[33].actionText = "Was machst du mit dem Wasser?";
		all_scenes[4].actionSequence[34].isChoice = true;
		all_scenes[4].actionSequence[34].choice1 = "Du trinkst einen Schluck";
		all_scenes[4].actionSequence[34].nextAction1 = 35;
		all_scenes[4].actionSequence[34].choice2 = "Einstecken";
		all_scenes[4].actionSequence[34].nextAction2 = 37;
		
		// Unterunterantwort 3 - Unterunterantwort 1
		all_scenes[4].actionSequence[35].showText = true;
		all_scenes[4].actionSequence[35].actionText = "Während du die Schönheit der Flasche bewunderst, spürst du plötzlich einen dir bisher unbekannten Durst, der mit mörderischen Hunger einher geht. Du weist nicht wie du diese Bedürfnisse befriedigen sollst, denn alles kommt dir auf einmal so kahl und trist vor. Deine aufkeimende Verzweiflung lässt dich einen Schluck aus der Flaschen nehmen, in der Hoffnung deinen Durst stillen zu können. Langsam gleitet die kühle Flüssigkeit deinen Hals hinab und für einen Moment scheint sich dein Durst zu legen, doch dann fühlst du ein schreckliches Brennen in deinem Hals und dir wird gewahr, da war kein Wasser in der Flasche, sondern irgendeine giftige Substanz. Deine Schreie klingen laut durch die Nacht, bis nichts mehr zu hören ist...";
		all_scenes[4].actionSequence[36].playerDeath = 0;
		
		// Unterunterwahl 3 - Unterunterwahl 2
		all_scenes[4].actionSequence[37].showText = true;
		all_scenes[4].actionSequence[37].actionText = "Im Moment hast du keinen Durst und verwirrt fragst du dich gerade, wann du zu letzt etwas getrunken has, aber daran kannst du dich einfach nicht erinnern. Du steckst die Flasche aber trotzdem ein und hebst sie dir für später auf.";
		all_scenes[4].actionSequence[38].pickItem = true;
		all_scenes[4].actionSequence[38].pickItemID = 15;
		
		
		// Reached from step 38: the pick moves on to 39, and the hide check in the same frame
		// starts the left fade. The right and middle fades at 40 and 41 each wait for
		// npcAnimFinished, and 42 ends the scene.
		all_scenes[4].actionSequence[39].npcLeftHide = true;
		all_scenes[4].actionSequence[40].npcRightHide = true;
		all_scenes[4].actionSequence[41].npcMiddleHide = true;
		all_scenes[4].actionSequence[42].endScene = true;
		
	
		// Scenes 5 to 20 set no background, decoration or NPC fields either, so they use the same
		// zero defaults as scene 2.
		all_scenes[5].id = 5;
		all_scenes[5].goUp = true;
		all_scenes[5].goDown = true;
		all_scenes[5].goLeft = true;
		all_scenes[5].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[5].actionSequence = new action[8];
		
		for(i = 0; i < all_scenes[5].actionSequence.Length;i++)
		{
			initAction(5, i);
		}
		
		// Erste Aktion
		all_scenes[5].actionSequence[0].showText = true;
		all_scenes[5].actionSequence[0].actionText = "Erneut siehst du dich ehrwürdigen Gestalt des Zenmeisters gegenüber. Dieser erblickt euch und mit vom alter brüchiger Stimme fragt er \"Es ist mir eine Freude euer fahles Antlitz erneut zu begrüßen. Habt ihr inzwischen das Licht gefunden und könnt das Dunkel aus dem Wald vertreiben?\"";
		
		// Reaktion
		all_scenes[5].actionSequence[1].showText = true;
		all_scenes[5].actionSequence[1].actionText = "Wie entscheidest du dich? Willst du Zenmeister Vi das Licht zeigen?";
		all_scenes[5].actionSequence[2].isChoice = true;
		// Both answers end the scene; only the first one gives item 7, at step 4.
		all_scenes[5].actionSequence[2].choice1 = "Notiz mit Feuersteinen anzünden";
		all_scenes[5].actionSequence[2].nextAction1 = 3;
		all_scenes[5].actionSequence[2].choice2 = "Notiz nicht anzuünden";
		all_scenes[5].actionSequence[2].nextAction2 = 6;
		
		// Unterantwortoption 1
		all_scenes[5].actionSequence[3].showText = true;
		all_scenes[5].actionSequence[3].actionText = "Ohne etwas zu erwidern ziehst du die Notiz aus deine Tasche und legst diese vorsichtig auf eine Stelle mit trockenem Gras. Die Steinen aneinanderschlagend entzündest du, sehr zu Freuden des Zenmeisters, die Notiz und hast Feuer gemacht. Knisternd brennt nun das kleine Feuer vor dir und plötzlich überkommt dich ein seltsames Gefühl der Angst. Weichend ziehst du dich langsam vom Feuer zurück. Mit einem milden Lächeln sagt der Zenmeister \"Wie ich sehe junger Reisender habt ihr es geschafft das Licht zu finden. Dies möge euch auf euren Pfad nun geleiten und euch zu Ruhm und Reichtum führen\"Du erhälst eine Katze.";
		all_scenes[5].actionSequence[4].pickItem = true;
		all_scenes[5].actionSequence[4].pickItemID = 7;
		all_scenes[5].actionSequence[5].endScene = true;
		
		// Unterantwortoption 2
		all_scenes[5].actionSequence[6].showText = true;
		all_scenes[5].actionSequence[6].actionText = "Dir ist zwar bewusst, dass du die Notiz mit dem Feuerstein anzünden und so für Licht sorgen könntest. Doch dir wird klar, dass dir die Dunkelheit besser gefällt und deswegen lässt du es sein und gehst weiter.";
		all_scenes[5].actionSequence[7].endScene = true;
		
		
		all_scenes[6].id = 6;
		all_scenes[6].goUp = false;
		all_scenes[6].goDown = true;
		all_scenes[6].goLeft = true;
		all_scenes[6].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[6].actionSequence = new action[12];
		
		for(i = 0; i < all_scenes[6].actionSequence.Length;i++)
		{
			initAction(6, i);
		}
		
		// Erste Aktion
		all_scenes[6].actionSequence[0].showText = true;
		all_scenes[6].actionSequence[0].actionText = "Fix und fertig irrst du seit einer gefühlten Ewigkeit durch den Wald und stehst erneut vor einer Weggabelung. Vor dir kannst du zwei Wege sehen. Eine dieser Wege sieht hell und freundlich aus, der andere ist dunkel und tückisch.";
		
		// Reaktion
		all_scenes[6].actionSequence[1].showText = true;
		all_scenes[6].actionSequence[1].actionText = "Für welchen Weg entscheidest du dich?";
		all_scenes[6].actionSequence[2].isChoice = true;
		all_scenes[6].actionSequence[2].choice1 = "Für den hellen Weg (links)";
		// Answer 1 leads through text steps 3 and 4 to a second menu at 5, with targets 6 and 8.
		// Answer 2 goes straight to 10. All three outcomes end with their own endScene step.
		all_scenes[6].actionSequence[2].nextAction1 = 3;
		all_scenes[6].actionSequence[2].choice2 = "Für den dunklen Weg (rechts)";
		all_scenes[6].actionSequence[2].nextAction2 = 10;
		
		// Unterantwortoption 1
		all_scenes[6].actionSequence[3].showText = true;
		all_scenes[6].actionSequence[3].actionText = "Du hast dich für den hellen und freundlichen Weg entschieden. Doch als du versuchst ihn zu betreten prallst du gegen eine undurchdringliche Heckenwand, da dieser Weg nur die Illusion einer bösen Hexe war. Du erleidest einen Schadenspunkt.";
		all_scenes[6].actionSequence[4].showText = true;
		all_scenes[6].actionSequence[4].actionText = "Für welchen Weg entscheidest du dich?";
		all_scenes[6].actionSequence[5].isChoice = true;
		all_scenes[6].actionSequence[5].choice1 = "Für den dunklen Weg (rechts)";
		all_scenes[6].actionSequence[5].nextAction1 = 6;
		all_scenes[6].actionSequence[5].choice2 = "Du gehst zurück";
		all_scenes[6].actionSequence[5].nextAction2 = 8;
		
		// Unterantwortoption 1 - Unterantwortweg 1
		all_scenes[6].actionSequence[6].showText = true;
		all_scenes[6].actionSequence[6].actionText = "Da dir der helle Weg nur Leid und Schmerz gebracht hat, denkst du dir „Scheiß drauf“ und nimmst nun den dunklen Weg, der nach Gefahren und noch mehr Schmerz und Leid riecht. Doch zu deiner großen Überraschung ist dieser Weg vollkommen harmlos und am Ende des Weges kannst du eine Hütte sehen. Erleichtert näherst du dich dieser und rastest für eine Stunde. Anschließend verläss du diese Hütte und machst dich erneut auf den Weg. Du hast das Gefühl, dass diese Hütte keine gewöhnliche Hütte ist und dass du sie selbst in diesem ungewöhnlichem Wald wiederfinden wirst.";
		all_scenes[6].actionSequence[7].endScene = true;
		
		// Unterantwortoption 1 - Unterantwortweg 2
		all_scenes[6].actionSequence[8].showText = true;
		all_scenes[6].actionSequence[8].actionText = "Durch die Illusion und den Schaden, den du genommen hast bist du ziemlich mitgenommen. Du verspürst nicht die geringste Lust den dunklen Weg zu gehen und kehrst deshalb um. Sehr zu deiner Verwunderung, wobei in diesem Wald überrascht dich gar nichts mehr, kommst du an einem ganz anderem Ort raus.";
		all_scenes[6].actionSequence[9].endScene = true;
		
		// Unterantwortoption 2 - UAV - Unterantwortweg 1
		all_scenes[6].actionSequence[10].showText = true;
		all_scenes[6].actionSequence[10].actionText = "Du traust diesem hellen und freundlichen Weg nicht und deswegen hast du dich dazu entschieden dunklen und unheilvollen Weg zu betreten, ohne Furcht vor möglichen Gefahren. Doch zu deiner großen Überraschung ist dieser Weg vollkommen harmlos und am Ende des Weges kannst du eine Hütte sehen. Erleichtert näherst du dich dieser und rastest für eine Stunde. Anschließend verlässt du diese Hütte und machst dich erneut auf den Weg. Du hast das Gefühl, dass diese Hütte keine gewöhnliche Hütte ist und dass du sie selbst in diesem ungewöhnlichem Wald wiederfinden wirst.";
		all_scenes[6].actionSequence[11].endScene = true;
		
		
		all_scenes[7].id = 7;
		all_scenes[7].goUp = false;
		all_scenes[7].goDown = true;
		all_scenes[7].goLeft = true;
		all_scenes[7].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[7].actionSequence = new action[8];
		
		for(i = 0; i < all_scenes[7].actionSequence.Length;i++)
		{
			initAction(7, i);
		}
		
		// Erste Aktion
		all_scenes[7].actionSequence[0].showText = true;
		all_scenes[7].actionSequence[0].actionText = "Als du um eine Ecke biegst hörst du plötzlich ein jämmerliches Miauen und als du deinen Blick durch die Bäume schweifen lässt, erblickst du eine Katze, die es nicht mehr schafft alleine vom Baum zu kommen. Du blickst kurz umher und findest einen Weg um zu ihr zu gelangen. Aus irgendeinen Grund hast du aber das Gefühl, dass du sie nicht unbeschadet erreichen kannst.";
		
		// Reaktion
		all_scenes[7].actionSequence[1].showText = true;
		all_scenes[7].actionSequence[1].actionText = "Entscheidest du dich dafür die Katze zu retten oder willst du sie auf dem Baum ihren Schicksal überlassen??";
		all_scenes[7].actionSequence[2].isChoice = true;
		all_scenes[7].actionSequence[2].choice1 = "Katze retten!";
		all_scenes[7].actionSequence[2].nextAction1 = 3;
		all_scenes[7].actionSequence[2].choice2 = "Katze sich selbst überlassen!";
		all_scenes[7].actionSequence[2].nextAction2 = 6;
		
		// Unterantwortoption 1	
		all_scenes[7].actionSequence[3].showText = true;
		all_scenes[7].actionSequence[3].actionText = "Du hast dich dafür entschieden die Katze zu retten und kletterst zu ihr auf den Baum. Die Katze ist jedooch sehr verängstigt und kratzt und beißt dich. Erst als du sie bereits vom Baum geholt hast realisierst sie, dass du ihr geholfen hast. Die Katze ist der sehr dankbar und wird von nun an dein Begleiter sein. Sie springt auf deine Schulter und macht es sich dort bequem. Du hast das Gefühl, dass die Katze dir irgendwann den Gefallen erwidern wird.";
		all_scenes[7].actionSequence[4].pickItem = true;
		// Item 8 goes into the first free slot. If all three slots are full, only the no-space
		// message appears and the scene still ends at 7.
		all_scenes[7].actionSequence[4].pickItemID = 8;
		all_scenes[7].actionSequence[5].endScene = true;
	
		// Unterantwortoption 2
		all_scenes[7].actionSequence[6].showText = true;
		all_scenes[7].actionSequence[6].actionText = "Du hättest der Katze zwar gerne geholfen, aber leider hast du keine Zeit und deswegen setzt du deinen Weg fort und versuchst das traurige Miauen der Katze so gut es geht zu ignorieren.";
		all_scenes[7].actionSequence[7].endScene = true;
		
		
		all_scenes[8].id = 8;
		all_scenes[8].goUp = false;
		all_scenes[8].goDown = true;
		all_scenes[8].goLeft = true;
		all_scenes[8].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[8].actionSequence = new action[12];
		
		for(i = 0; i < all_scenes[8].actionSequence.Length;i++)
		{
			initAction(8, i);
		}
		
		// Erste Aktion
		all_scenes[8].actionSequence[0].showText = true;
		all_scenes[8].actionSequence[0].actionText = "Achtung! Vor dir hat sich ein großer Troll mit einer hölzernen Keule entgegen gestellt. Dein Glück das es recht düster ist, denn er ist so unansehnlich, wie ein Golem der aus Kuhmist geschaffen wurde, und genau so riecht er auch...";
		
		// Reaktion
		all_scenes[8].actionSequence[1].showText = true;
		all_scenes[8].actionSequence[1].actionText = "Wie gedenkst du mit dieser Situation umzugehen?";
		all_scenes[8].actionSequence[2].isChoice = true;
		all_scenes[8].actionSequence[2].choice1 = "Troll bekämpfen";
		all_scenes[8].actionSequence[2].nextAction1 = 3;
		all_scenes[8].actionSequence[2].choice2 = "Fliehen";
		all_scenes[8].actionSequence[2].nextAction2 = 5;
		all_scenes[8].actionSequence[2].choice3 = "Verschimmelten Käse geben";
		all_scenes[8].actionSequence[2].nextAction3 = 7;
		all_scenes[8].actionSequence[2].choice4 = "Seltenen Waldpilz geben";
		// Four answers, the most an action record can hold. The list passed to the scroll
		// therefore has length 4, with answer N at position N−1.
		all_scenes[8].actionSequence[2].nextAction4 = 9;
		
		// Unterantwortoption 1	
		all_scenes[8].actionSequence[3].showText = true;
		all_scenes[8].actionSequence[3].actionText = "Du versuchts den den stinkenden Troll mit blossen Händen zu bekämpfen. Der Troll gibt ein dumpfes Lachen von sich und zertrümmert dir mit einem einzigen Schlag deinen Körper.  Tausende von Knochenfragmenten bohren sich durch deine Lunge und machen sie löchriger als einen schweizer Käse.  Das Blut sprudelt nur so aus deinem Mund, deinen Ohren und vielen weiteren neuen und alten Körperöffnungen. Auch wenn es überflüssig ist es zu erwähnen, aber du bist Tod.";
		all_scenes[8].actionSequence[4].playerDeath = 0;
		
		all_scenes[8].actionSequence[3].showText = true;
		all_scenes[8].actionSequence[3].actionText = "Tapfer schlägst du dich mit deiner Waffe gegen den fast schon übermächtigen Troll und nach einem aufreibenden Kampf, schaffst du es schließlich auch ihn zu besiegen. Dabei hast du jedoch selbst auch schwere Verwundungen hinnehmen müssen. (Du Verlierst einen Lebenspunkt)";
		all_scenes[8].actionSequence[4].endScene = true;
		
		// Unterantwortoption 2
		all_scenes[8].actionSequence[5].showText = true;
		all_scenes[8].actionSequence[5].actionText = "Als du den Troll erblickst erzittern deine Beine von Angst und dir wird klar, dass du gegen dieses ungenehm keine Chance hast. So schnell wie du kannst nimmst du reißaus und ergreifst die Flucht. Du kommst noch mal mit dem Leben davon. Ohne Verletzungen bleibt diese Begegnung jedoch nicht, denn ein Baumstamm trifft dich mit enormen Gewicht.";
		all_scenes[8].actionSequence[6].endScene = true;
		
		// Unterantwortoption 3
		all_scenes[8].actionSequence[7].showText = true;
		all_scenes[8].actionSequence[7].actionText = "Mit einem Geschenk versuchst du den Troll gnädig zu stimmen und voller Demut überreichst du ihm einen schimmligen Käse. Du hast Glück, dem Troll gefällt dein Geschenk und er lässt dich schmatzend passieren.";
		all_scenes[8].actionSequence[8].endScene = true;
		
		// Unterantwortoption 4
		all_scenes[8].actionSequence[9].showText = true;
		all_scenes[8].actionSequence[9].actionText = "Als du den Troll erblickst erinnerst du dich an eine alte Sagengeschicht und zwar das der Troll auf Waldpilze sehr ist erpicht. Du gibst den Troll den Pilz und siehe da, auf einmal findet er dich wunderbar. Zum Danke er einen Mondstein dir gibt und nun suche in der Ferne dein Glück.";
		all_scenes[8].actionSequence[10].pickItem = true;
		all_scenes[8].actionSequence[10].pickItemID = 9;
		all_scenes[8].actionSequence[11].endScene = true;
		
		// Scenes 9 and 10 share one layout: leave (3), take (5, with the pick at 6) or eat (8).
		// Each of these ends on its own endScene step.
		all_scenes[9].id = 9;
		all_scenes[9].goUp = false;
		all_scenes[9].goDown = true;
		all_scenes[9].goLeft = true;
		all_scenes[9].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[9].actionSequence = new action[10];
		
		for(i = 0; i < all_scenes[9].actionSequence.Length;i++)
		{
			initAction(9, i);
		}
		
		// Erste Aktion
		all_scenes[9].actionSequence[0].showText = true;
		all_scenes[9].actionSequence[0].actionText = "Vor deinen Füßen siehst du einen ranzigen alten Käse zu liegen. Sein Duft ist streng und die Farbe recht merkwürdig.";
		
		// Reaktion
		all_scenes[9].actionSequence[1].showText = true;
		all_scenes[9].actionSequence[1].actionText = "Was machst du??";
		all_scenes[9].actionSequence[2].isChoice = true;
		all_scenes[9].actionSequence[2].choice1 = "Käse liegen lassen!";
		all_scenes[9].actionSequence[2].nextAction1 = 3;
		all_scenes[9].actionSequence[2].choice2 = "Käse aufnehmen und einstecken.";
		all_scenes[9].actionSequence[2].nextAction2 = 5;
		all_scenes[9].actionSequence[2].choice3 = "Käse essen";
		all_scenes[9].actionSequence[2].nextAction3 = 8;
		
		// Unterantwortoption 1	
		all_scenes[9].actionSequence[3].showText = true;
		all_scenes[9].actionSequence[3].actionText = "Vom Gestank des Käses wird dir fast augenblicklich schlecht. Schnell eilst du weiter und lässt den Käse liegen.";
		all_scenes[9].actionSequence[4].endScene = true;
		
		
		all_scenes[9].actionSequence[5].showText = true;
		all_scenes[9].actionSequence[5].actionText = "Vorsichtig verstaust du Käse in deiner Tasche, darauf achtend das er nicht von anderen Gegenständen zerquetscht wird oder diese gar vollschmiert.(Du erhälst ein Stück schimmligen Käse)";
		all_scenes[9].actionSequence[6].pickItem = true;
		all_scenes[9].actionSequence[6].pickItemID = 10;
		all_scenes[9].actionSequence[7].endScene = true;
		
		all_scenes[9].actionSequence[8].showText = true;
		all_scenes[9].actionSequence[8].actionText = "Du denkst, dass es sich bei diesem Käse vielleicht um einen delikaten Schimmelkäse handeln könnte und verzehrst ihn, aber nein der Käse war einfach nur schlecht. (Du verlierst ein Leben)";
		all_scenes[9].actionSequence[9].endScene = true;

		
		all_scenes[10].id = 10;
		all_scenes[10].goUp = false;
		all_scenes[10].goDown = true;
		all_scenes[10].goLeft = true;
		all_scenes[10].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[10].actionSequence = new action[10];
		
		for(i = 0; i < all_scenes[10].actionSequence.Length;i++)
		{
			initAction(10, i);
		}
		
		// Erste Aktion
		all_scenes[10].actionSequence[0].showText = true;
		all_scenes[10].actionSequence[0].actionText = "Am Wegesrand, wächst ein dir vollkommen unbekannter Waldpilz. Da du so einen noch nie gesehen hast, muss er wohl sehr selten sein. Zudem verströhmt er einen betörend süßen Duft...";
		
		// Reaktion
		all_scenes[10].actionSequence[1].showText = true;
		all_scenes[10].actionSequence[1].actionText = "Was machst du??";
		all_scenes[10].actionSequence[2].isChoice = true;
		all_scenes[10].actionSequence[2].choice1 = "seltenen Pilz liegen lassen!";
		all_scenes[10].actionSequence[2].nextAction1 = 3;
		all_scenes[10].actionSequence[2].choice2 = "Pilz mitnehmen.";
		all_scenes[10].actionSequence[2].nextAction2 = 5;
		all_scenes[10].actionSequence[2].choice3 = "Pilz essen";
		all_scenes[10].actionSequence[2].nextAction3 = 8;
		
		// Antwortoption 1	
		all_scenes[10].actionSequence[3].showText = true;
		all_scenes[10].actionSequence[3].actionText = "Von Pilzen hast du generell keine Ahnung und du interessierst dich auch nicht für diese. Deshalb lässt du den Pilz dort wo er ist.";
		all_scenes[10].actionSequence[4].endScene = true;
		
		
		all_scenes[10].actionSequence[5].showText = true;
		all_scenes[10].actionSequence[5].actionText = "Du steckst den Pilz vorsichtig in deine Tasche.";
		all_scenes[10].actionSequence[6].pickItem = true;
		all_scenes[10].actionSequence[6].pickItemID = 11;
		all_scenes[10].actionSequence[7].endScene = true;
		
		all_scenes[10].actionSequence[8].showText = true;
		all_scenes[10].actionSequence[8].actionText = "Der betörende Geruch lässt deine Magen knurren und du isst den Pilz. Du spürst wie dich neues Leben durchströmt und lässt dich von dem etwas faden Geschmack nicht weiter stören. (Du gewinnst ein Leben hinzu)";
		all_scenes[10].actionSequence[9].endScene = true;
		
		
		all_scenes[11].id = 11;
		all_scenes[11].goUp = false;
		all_scenes[11].goDown = true;
		all_scenes[11].goLeft = true;
		all_scenes[11].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[11].actionSequence = new action[8];
		
		for(i = 0; i < all_scenes[11].actionSequence.Length;i++)
		{
			initAction(11, i);
		}
		
		// Erste Aktion
		all_scenes[11].actionSequence[0].showText = true;
		all_scenes[11].actionSequence[0].actionText = "Im Gras schimmernd erblickst du plötzlich ein Schwert. Du bist leicht verwundert wie das Schwert hier herkommt und fragst das was mit seinem Besitzer wohl geschehen ist.";
		
		// Reaktion
		all_scenes[11].actionSequence[1].showText = true;
		all_scenes[11].actionSequence[1].actionText = "Was machst du??";
		all_scenes[11].actionSequence[2].isChoice = true;
		all_scenes[11].actionSequence[2].choice1 = "Schwert liegen lassen!";
		all_scenes[11].actionSequence[2].nextAction1 = 3;
		all_scenes[11].actionSequence[2].choice2 = "Schwert mitnehmen.";
		all_scenes[11].actionSequence[2].nextAction2 = 5;
		
		// Antwortoption 1
		all_scenes[11].actionSequence[3].showText = true;
		all_scenes[11].actionSequence[3].actionText = "Anscheinend hat das Schwert seinem Vorbesitzer kein sonderlich guten Dienste erwiesen. Du lässt es liegen.";
		all_scenes[11].actionSequence[4].endScene = true;
		
		// Antwortoption 2
		all_scenes[11].actionSequence[5].showText = true;
		all_scenes[11].actionSequence[5].actionText = "Endlich eine Waffe, denkst du dir und steckst das Schwert ein.";
		all_scenes[11].actionSequence[6].pickItem = true;
		all_scenes[11].actionSequence[6].pickItemID = 12;
		all_scenes[11].actionSequence[7].endScene = true;
		
		all_scenes[12].id = 12;
		all_scenes[12].goUp = false;
		all_scenes[12].goDown = true;
		all_scenes[12].goLeft = true;
		all_scenes[12].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[12].actionSequence = new action[9];
		
		for(i = 0; i < all_scenes[12].actionSequence.Length;i++)
		{
			initAction(12, i);
		}
		
		// Erste Aktion
		all_scenes[12].actionSequence[0].showText = true;
		all_scenes[12].actionSequence[0].actionText = "Aus dem Dickicht springen drei fiese Gestalten genau vor dir und scheinen dich zu bedrohen. Einer von ihnen meint \"Geld oder Leben.\" Ihre Messer scheinen gewetzt und jederzeit einsatzbereit zu sein..";
		
		// Reaktion
		all_scenes[12].actionSequence[1].showText = true;
		all_scenes[12].actionSequence[1].actionText = "Was machst du?";
		all_scenes[12].actionSequence[2].isChoice = true;
		all_scenes[12].actionSequence[2].choice1 = "Du kämpfst gegen die Räuber!";
		all_scenes[12].actionSequence[2].nextAction1 = 3;
        all_scenes[12].actionSequence[2].choice2 = "Du versuchst zu fliehen.";
		all_scenes[12].actionSequence[2].nextAction2 = 5;
        all_scenes[12].actionSequence[2].choice3 = "Goldmünze werfen.";
		all_scenes[12].actionSequence[2].nextAction3 = 7;
		
		// Antwortoption 1
		all_scenes[12].actionSequence[3].showText = true;
		all_scenes[12].actionSequence[3].actionText = "Da du selbst über keinerlei Waffen verfügst, bist du in diesem Kampf chancenlos und wirst von den Banditen niedergemeuchelt.";
		all_scenes[12].actionSequence[4].playerDeath = 0;
		
		all_scenes[12].actionSequence[3].showText = true;
		all_scenes[12].actionSequence[3].actionText = "Bei drei Gegnern bist du wirklich froh ein Waffe zu haben, mit der du zurück schlagen kannst. Nach einem langen und für dich schmerzhaften Kampf hast du die drei Banditen schließlich vernichtet. (Du verlierst ein Leben)";
		all_scenes[12].actionSequence[4].endScene = true;
		
		// Antwortoption 2
		all_scenes[12].actionSequence[5].showText = true;
		all_scenes[12].actionSequence[5].actionText = "Solch einer Übermacht willst du dich alleine nicht stellen. Doch der Fluchtversuch misslingt und die drei Banditen meucheln dich zu Tode.";
		all_scenes[12].actionSequence[6].playerDeath = 0;
        
        // Antwort 3
		all_scenes[12].actionSequence[7].showText = true;
		all_scenes[12].actionSequence[7].actionText = "Du wirfst deine Goldmünze auf den Boden und die Gier der Räuber zwingt diese dazu sich gegenseitig zu bekämpfem. Du kommst ungeschoren davon. ";
		all_scenes[12].actionSequence[8].endScene = true;
        
        all_scenes[13].id = 13;
		all_scenes[13].goUp = false;
		all_scenes[13].goDown = true;
		all_scenes[13].goLeft = true;
		all_scenes[13].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[13].actionSequence = new action[9];
		
		for(i = 0; i < all_scenes[13].actionSequence.Length;i++)
		{
			initAction(13, i);
		}
		
		// Erste Aktion
		all_scenes[13].actionSequence[0].showText = true;
		all_scenes[13].actionSequence[0].actionText = "Auf deinem Weg, stellt sich dir ein Kobold in den Weg. Sein breites Grinsen und lautes Kichern verheißt nichts gutes. Doch er hält dir zwei Münzen entgegen, eine Silberne und eine Goldene. \"Wähle!\" Kommt es nur vom Kobold.";
		
		// Reaktion
		all_scenes[13].actionSequence[1].showText = true;
		all_scenes[13].actionSequence[1].actionText = "Triff deine Wahl?";
		all_scenes[13].actionSequence[2].isChoice = true;
		all_scenes[13].actionSequence[2].choice1 = "Goldmünze";
		all_scenes[13].actionSequence[2].nextAction1 = 3;
        all_scenes[13].actionSequence[2].choice2 = "Silbermünze";
		all_scenes[13].actionSequence[2].nextAction2 = 6;
		
		// Antwortoption 1
		all_scenes[13].actionSequence[3].showText = true;
		all_scenes[13].actionSequence[3].actionText = "Du erhälst eine Goldmünze.";
		all_scenes[13].actionSequence[4].pickItem = true;
		all_scenes[13].actionSequence[4].pickItemID = 12;
		all_scenes[13].actionSequence[5].endScene = true;
		
		all_scenes[13].actionSequence[6].showText = true;
		all_scenes[13].actionSequence[6].actionText = "Du erhälst eine Silbermünze.";
		all_scenes[13].actionSequence[7].pickItem = true;
		all_scenes[13].actionSequence[7].pickItemID = 13;
		all_scenes[13].actionSequence[8].endScene = true;
        
        all_scenes[14].id = 14;
		all_scenes[14].goUp = false;
		all_scenes[14].goDown = true;
		all_scenes[14].goLeft = true;
		all_scenes[14].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[14].actionSequence = new action[11];
		
		for(i = 0; i < all_scenes[14].actionSequence.Length;i++)
		{
			initAction(14, i);
		}
		
		// Erste Aktion
		all_scenes[14].actionSequence[0].showText = true;
		all_scenes[14].actionSequence[0].actionText = "Ein großer, böser Werwolf scheint dich gewittert zu haben und schaut zu dir. Das Ungetüm geht in Jagdstellung und hetzt auf dich zu.";
		
		// Reaktion
		all_scenes[14].actionSequence[1].showText = true;
		all_scenes[14].actionSequence[1].actionText = "Was machst du?";
		all_scenes[14].actionSequence[2].isChoice = true;
		all_scenes[14].actionSequence[2].choice1 = "Du kämpfst gegen den Werwolf!";
		all_scenes[14].actionSequence[2].nextAction1 = 3;
        all_scenes[14].actionSequence[2].choice2 = "Du versuchst zu fliehen.";
		all_scenes[14].actionSequence[2].nextAction2 = 6;
        all_scenes[14].actionSequence[2].choice3 = "Silbermünze werfen.";
		all_scenes[14].actionSequence[2].nextAction3 = 8;
		
		// Antwortoption 1
		all_scenes[14].actionSequence[3].showText = true;
		all_scenes[14].actionSequence[3].actionText = "Ohne Waffen hast du gegen einen ausgewachsenen Werwolf keine Chance. Die Klauen des Werwolfs dringen durch deinen Körper und seine Schnauze gräbst sich tief in dein Fleissch, während du grausam zerrissen wirst.";
		all_scenes[14].actionSequence[4].playerDeath = 0;
		
		all_scenes[14].actionSequence[3].showText = true;
		all_scenes[14].actionSequence[3].actionText = "Nach einem langem und harten Kampf schaffst du es schließlich ihn dein Schwert in den Magen zu rammen. Schwert verwundet bricht der Werwolf zusammen und zu deinem stauen erbricht er dabei eine goldene Axt. (Du verlierst ein Leben und erhälst Glutaxt)";
		all_scenes[14].actionSequence[4].pickItem = true;
		all_scenes[14].actionSequence[4].pickItemID = 14;
		all_scenes[14].actionSequence[5].endScene = true;
		
		// Antwortoption 2
		all_scenes[14].actionSequence[6].showText = true;
		all_scenes[14].actionSequence[6].actionText = "Du versuchts zu fliehen, doch der Werwolf ist schneller als du und springt dir von hinten in den Rücken. Diese Begegnung überlebst du nicht.";
		all_scenes[14].actionSequence[7].playerDeath = 0;
		
		// Antwort 3
		all_scenes[14].actionSequence[8].showText = true;
		all_scenes[14].actionSequence[8].actionText = "Du wirst eine Silbermünze auf den Werwolf. Dieser hatte in diesem Moment den Rachen weit aufgerissen und verschluckt so den Silbermünze. Keuchend bricht der Werwolf zusammen und während er langsam vereendet spuckt er eine Glutaxt aus (erhalte Glutaxt) ";
		all_scenes[14].actionSequence[9].pickItem = true;
		all_scenes[14].actionSequence[9].pickItemID = 14;
		all_scenes[14].actionSequence[10].endScene = true;
        
        all_scenes[15].id = 15;
		all_scenes[15].goUp = false;
		all_scenes[15].goDown = true;
		all_scenes[15].goLeft = true;
		all_scenes[15].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[15].actionSequence = new action[12];
		
		for(i = 0; i < all_scenes[15].actionSequence.Length;i++)
		{
			initAction(15, i);
		}
		
		// Erste Aktion
		all_scenes[15].actionSequence[0].showText = true;
		all_scenes[15].actionSequence[0].actionText = "Eine alte schrumplige Hexe läuft dir über den Weg. Sie kichert leise vor sich hin. Du kannst nur schwer einschätzen wie es um ihre Gesinnung steht.";
		
		// Reaktion
		all_scenes[15].actionSequence[1].showText = true;
		all_scenes[15].actionSequence[1].actionText = "Wie verhälst du dich?";
		all_scenes[15].actionSequence[2].isChoice = true;
		all_scenes[15].actionSequence[2].choice1 = "Du greifst die Hexe an!";
		all_scenes[15].actionSequence[2].nextAction1 = 3;
        all_scenes[15].actionSequence[2].choice2 = "Du überfällst die Hexe.";
		all_scenes[15].actionSequence[2].nextAction2 = 5;
        all_scenes[15].actionSequence[2].choice3 = "Mondstein geben.";
		all_scenes[15].actionSequence[2].nextAction3 = 7;
        all_scenes[15].actionSequence[2].choice4 = "Schmeicheln.";
		all_scenes[15].actionSequence[2].nextAction4 = 10;
		
		// Antwortoption 1
		all_scenes[15].actionSequence[3].showText = true;
		all_scenes[15].actionSequence[3].actionText = "Feige greifst du die Hexe mit deiner Waffe an und wirst von ihr durch ihre Magie pulverisiert.";
		all_scenes[15].actionSequence[4].playerDeath = 0;
		
		all_scenes[15].actionSequence[5].showText = true;
		all_scenes[15].actionSequence[5].actionText = "Mit bloßen Händen versuchst du die Hexe zu überwältigen und der Überraschungsmoment ist auf deiner Seite und du kannst sie deswegen niederringen. Dennoch verlierst du ein Leben.";
		all_scenes[15].actionSequence[6].endScene = true;

		all_scenes[15].actionSequence[7].showText = true;
		all_scenes[15].actionSequence[7].actionText = "Du zeigst der Hexe der Mondstein und diese schlägt dir einen extrem nützlichen Tauschhandel vor. Du willigst ein und bekommst von ihr einen Frosch. Dafür hast du dein bestes Item hergegeben? fragst du dich.";
		all_scenes[15].actionSequence[8].pickItem = true;
		all_scenes[15].actionSequence[8].pickItemID = 15;
		all_scenes[15].actionSequence[9].endScene = true;
		
		all_scenes[15].actionSequence[10].showText = true;
		all_scenes[15].actionSequence[10].actionText = "Durch deinen hohen Charismaskill gelingt es dir der Hexe gekonnt zu schmeicheln und sie lässt dich unbeschadet von danen ziehen.";
		all_scenes[15].actionSequence[11].endScene = true;
     
        // Scene 16 nests a second four-answer menu at step 11. It is reached only through answer 4
        // of step 2, via 9 → 10 → 11.
        all_scenes[16].id = 16;
		all_scenes[16].goUp = false;
		all_scenes[16].goDown = true;
		all_scenes[16].goLeft = true;
		all_scenes[16].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[16].actionSequence = new action[21];
		
		for(i = 0; i < all_scenes[16].actionSequence.Length;i++)
		{
			initAction(16, i);
		}
		
		// Erste Aktion
        all_scenes[16].actionSequence[0].showText = true;
		all_scenes[16].actionSequence[0].actionText = "Müde und erschöpft vom stundenlanges im Wald wandern, kommst du an einen Teich. Jener wirkt so friedlich und Idyllisch.";
		
		// Reaktion
		all_scenes[16].actionSequence[1].showText = true;
		all_scenes[16].actionSequence[1].actionText = "Wie verhälst du dich?";
		all_scenes[16].actionSequence[2].isChoice = true;
		all_scenes[16].actionSequence[2].choice1 = "Dich erleichtern!";
		all_scenes[16].actionSequence[2].nextAction1 = 3;
        all_scenes[16].actionSequence[2].choice2 = "Trinken.";
		all_scenes[16].actionSequence[2].nextAction2 = 5;
        all_scenes[16].actionSequence[2].choice3 = "Entspannen.";
		all_scenes[16].actionSequence[2].nextAction3 = 7;
        all_scenes[16].actionSequence[2].choice4 = "Frosch in Teich setzen.";
		all_scenes[16].actionSequence[2].nextAction4 = 9;
		
		// Antwortoption 1
		all_scenes[16].actionSequence[3].showText = true;
		all_scenes[16].actionSequence[3].actionText = "Du musst mal ganz dringend und erleichterst dich deswegen im Teich. Darüber ist die Wassernymphe sehr erzürnt und tötet dich deswegen.";
		all_scenes[16].actionSequence[4].playerDeath = 0;
		
        
		all_scenes[16].actionSequence[5].showText = true;
		all_scenes[16].actionSequence[5].actionText = "Du trinkst ein paar Schlucke aus dem See um deinen Durst zu löschen.";
		all_scenes[16].actionSequence[6].endScene = true;
        
        all_scenes[16].actionSequence[7].showText = true;
		all_scenes[16].actionSequence[7].actionText = "Du genießt die Ruhe und den Frieden am See und döst eine Weile vor dich her.";
		all_scenes[16].actionSequence[8].endScene = true;
        

		all_scenes[16].actionSequence[9].showText = true;
		all_scenes[16].actionSequence[9].actionText = "Du setzt den Frosch zurück in den Teich. Darauf erscheint dir eine sehr dankbare Wassernymphe und gewährt dir einen Wunsch, da du eines ihrer Kinder nach Hause gebracht hast.";
        all_scenes[16].actionSequence[10].showText = true;
		all_scenes[16].actionSequence[10].actionText = "Welchen Wunsch hast du?";
		all_scenes[16].actionSequence[11].isChoice = true;
		all_scenes[16].actionSequence[11].choice1 = "Ich wünsche mir Geld!";
		all_scenes[16].actionSequence[11].nextAction1 = 12;
        all_scenes[16].actionSequence[11].choice2 = "Ich wünsche mir Gesundheit!";
		all_scenes[16].actionSequence[11].nextAction2 = 15;
        all_scenes[16].actionSequence[11].choice3 = "Ich wünsche mir drei weitere Wünsche!";
		all_scenes[16].actionSequence[11].nextAction3 = 17;
        all_scenes[16].actionSequence[11].choice4 = "Ich wünsche mir ein Dach über den Kopf";
		all_scenes[16].actionSequence[11].nextAction4 = 19;


        
        all_scenes[16].actionSequence[12].showText = true;
		all_scenes[16].actionSequence[12].actionText = "Du wünscht dir mehr Geld. Der Wunsch sei dir gewährt.";
		all_scenes[16].actionSequence[13].pickItem = true;
		all_scenes[16].actionSequence[13].pickItemID = 14;
		all_scenes[16].actionSequence[14].endScene = true;
        
        all_scenes[16].actionSequence[15].showText = true;
		all_scenes[16].actionSequence[15].actionText = "Du wünscht dir Gesundheit. Der Wunsch sei dir gewährt.";
		all_scenes[16].actionSequence[16].endScene = true;
        
        all_scenes[16].actionSequence[17].showText = true;
		all_scenes[16].actionSequence[17].actionText = "Du wünscht dir von der Wassernymphe, dass sie dir drei weitere Wünsche gewährt. Empört über deine Dreistigkeit verschwindet sie.";
		all_scenes[16].actionSequence[18].endScene = true;
        
        all_scenes[16].actionSequence[19].showText = true;
		all_scenes[16].actionSequence[19].actionText = "Du wünscht dir ein Dach über den Kopf, der wunsch wird gewährt.";
		all_scenes[16].actionSequence[20].endScene = true;
        
        // Scene 17 uses bare flag steps for three of its answers. Answer 1 ends at once (3),
        // answer 2 is a death step with no text (4), answer 3 heals at 5 and ends at 6, and answer
        // 4 picks item 16 at 7 and ends at 8.
        all_scenes[17].id = 17;
		all_scenes[17].goUp = false;
		all_scenes[17].goDown = true;
		all_scenes[17].goLeft = true;
		all_scenes[17].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[17].actionSequence = new action[9];
		
		for(i = 0; i < all_scenes[17].actionSequence.Length;i++)
		{
			initAction(17, i);
		}
		
		// Erste Aktion
        all_scenes[17].actionSequence[0].showText = true;
		all_scenes[17].actionSequence[0].actionText = "Eine blaue Rose, im klarem Mondlicht die du tust auf der Lichtung sehen. Dem glänzen ihrer  Blüten und ihr bezaubernder Duft sind kaum zu widerstehen. Eins scheint jedenfall klar, sie ist von besonderer Natur... ";
		
		// Reaktion
		all_scenes[17].actionSequence[1].showText = true;
		all_scenes[17].actionSequence[1].actionText = "Die Frage ist, was machst du nur?";
		all_scenes[17].actionSequence[2].isChoice = true;
		all_scenes[17].actionSequence[2].choice1 = "Ich respektiere die Erhabenheit dieser Blume und lasse sie in Ruhe.";
		all_scenes[17].actionSequence[2].nextAction1 = 3;
        all_scenes[17].actionSequence[2].choice2 = "Ich bin von solcher Schönheit angewidert, ich zertrample sie";
		all_scenes[17].actionSequence[2].nextAction2 = 4;
        all_scenes[17].actionSequence[2].choice3 = "Ich möchte ihr nichts tun, doch einmal kann ich nicht widerstehen ich rieche an ihr.";
		all_scenes[17].actionSequence[2].nextAction3 = 5;
        all_scenes[17].actionSequence[2].choice4 = "Ich kann nicht mehr ohne sie, ich pflücke sie und nehme sie mit,";
		all_scenes[17].actionSequence[2].nextAction4 = 7;
		
		// Antwortoption 1
		all_scenes[17].actionSequence[3].endScene = true;
		
		all_scenes[17].actionSequence[4].playerDeath = 0;
        
        // The heal step adds one life, clamped at 3, and moves to 6 in the same frame, where the
        // endScene flag closes the scroll.
        all_scenes[17].actionSequence[5].healPlayer = true;
        all_scenes[17].actionSequence[6].endScene = true;

        all_scenes[17].actionSequence[7].pickItem = true;
        all_scenes[17].actionSequence[7].pickItemID = 16;
        all_scenes[17].actionSequence[8].endScene = true;
        
        all_scenes[18].id = 18;
		all_scenes[18].goUp = false;
		all_scenes[18].goDown = true;
		all_scenes[18].goLeft = true;
		all_scenes[18].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[18].actionSequence = new action[10];
		
		for(i = 0; i < all_scenes[18].actionSequence.Length;i++)
		{
			initAction(18, i);
		}
		
		// Erste Aktion
        all_scenes[18].actionSequence[0].showText = true;
		all_scenes[18].actionSequence[0].actionText = "Höret das Heulen des schrecklichen Gespenstes. Dieser Ohrenbetäubende Lärm kommt immer näher bis... Jenes unheilvolle Wesen genau vor euch schwebt... .";
		
		// Reaktion
		all_scenes[18].actionSequence[1].showText = true;
		all_scenes[18].actionSequence[1].actionText = "...bringt ihr den Mut auf zu handeln?";
		all_scenes[18].actionSequence[2].isChoice = true;
		all_scenes[18].actionSequence[2].choice1 = "Ich stehe nur da und zittere vor Angst";
		all_scenes[18].actionSequence[2].nextAction1 = 3;
        all_scenes[18].actionSequence[2].choice2 = "Ich greife es an.";
		all_scenes[18].actionSequence[2].nextAction2 = 5;
        all_scenes[18].actionSequence[2].choice3 = "Ich versuche ihm mehr Angst zu machen!";
		all_scenes[18].actionSequence[2].nextAction3 = 7;
        all_scenes[18].actionSequence[2].choice4 = "Ich schenke ihm die mystische Rose.";
		all_scenes[18].actionSequence[2].nextAction4 = 9;
		
		// Antwortoption 1
        all_scenes[18].actionSequence[3].showText = true;
		all_scenes[18].actionSequence[3].actionText = "Du brachtest nicht den Mut auf irgendwas zu tun. Nach einer Weile scheint der Geist das Interesse an dir zu verlieren und verschwindet wieder.";
		all_scenes[18].actionSequence[4].endScene = true;
		
		all_scenes[18].actionSequence[5].showText = true;
        all_scenes[18].actionSequence[5].actionText = "Mutig stellst du dich dem Geist entgegen, doch dieser nimmt dir ganz leicht das Leben.";
		all_scenes[18].actionSequence[6].playerDeath = 0;
        
        all_scenes[18].actionSequence[7].showText = true;
		all_scenes[18].actionSequence[7].actionText = " Du versuchst dem Schreck mit erschrecken zu begegnen, doch auch hierfür verlierst du nur dein Leben.";
		all_scenes[18].actionSequence[8].playerDeath = 0;

		all_scenes[18].actionSequence[9].showText = true;
        all_scenes[18].actionSequence[9].actionText = "Vom Schrecken lässt du dich nicht erschrecken, stattdessen versuchst du ihn mit einer mystischen Rose zu beglücken. Dies unterfangen soll dir auch gelingen, denn nun wirst du Spiel gewinnen.";
       
       all_scenes[19].id = 19;
		all_scenes[19].goUp = false;
		all_scenes[19].goDown = true;
		all_scenes[19].goLeft = true;
		all_scenes[19].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[19].actionSequence = new action[10];
		
		for(i = 0; i < all_scenes[19].actionSequence.Length;i++)
		{
			initAction(19, i);
		}
		
		// Erste Aktion
        all_scenes[19].actionSequence[0].showText = true;
		all_scenes[19].actionSequence[0].actionText = "Ohje, eine bösartiges Monstrum ragt vor dir auf und es hat dich bemerkt! Du fühlst wie es versucht dich deiner Seele zu berauben. Doch fliehen kannst du nicht, seine Wurzeln sind überall. ";
		
		// Reaktion
		all_scenes[19].actionSequence[1].showText = true;
		all_scenes[19].actionSequence[1].actionText = "Du muss dich ihm stellen... oder jämmerlich zugrunde gehen!.";
		all_scenes[19].actionSequence[2].isChoice = true;
		all_scenes[19].actionSequence[2].choice1 = "Mit Schwert kämpfen.";
		all_scenes[19].actionSequence[2].nextAction1 = 3;
        all_scenes[19].actionSequence[2].choice2 = "Mystische Rose geben";
		all_scenes[19].actionSequence[2].nextAction2 = 5;
        all_scenes[19].actionSequence[2].choice3 = "Irgendwas anderes versuchen";
		all_scenes[19].actionSequence[2].nextAction3 = 7;
        all_scenes[19].actionSequence[2].choice4 = "Mit Glutaxt kämpfen.";
		all_scenes[19].actionSequence[2].nextAction4 = 9;
		
		// Antwortoption 1
        all_scenes[19].actionSequence[3].showText = true;
		all_scenes[19].actionSequence[3].actionText = "Mutig suchst du mit den Schwert den Kampf mit dem riesigen Ungetüm. Doch alles was du versuchst scheint dieses Vieh kalt zu lassen. Du hast keine Chance und wirst vom Monstrum gefressen.";
		all_scenes[19].actionSequence[4].playerDeath = 0;
		
		all_scenes[19].actionSequence[5].showText = true;
        all_scenes[19].actionSequence[5].actionText = "Du hoffst du kannst dieses Ungetüm besänftigen, wenn du ihm die mystische Rose schenkst. Doch eher das Gegenteil scheint der Fall zu sein. Mit dieser Aktion hast du das Monstrum rasend vor Wut gemacht und wirst von seinen dicken Ästen zerquetscht.";
		all_scenes[19].actionSequence[6].playerDeath = 0;
        
        all_scenes[19].actionSequence[7].showText = true;
		all_scenes[19].actionSequence[7].actionText = "Du hast keine Ahnung was du tun sollst, deswegen versuchst du einfach irgendwas. Natürlich bringt dies nichts und du wirst von den Ästen des Monstrums zermalmt.";
		all_scenes[19].actionSequence[8].playerDeath = 0;
        
        all_scenes[19].actionSequence[9].showText = true;
		all_scenes[19].actionSequence[9].actionText = "Mit festem Griff umklammerst du die Glutaxt, die du mühevoll den Fängen des Werwolfs entrissen hast. Immer und immer wieder schlägst du auf die Äste des Baumes ein und ganz leicht als wären diese aus Bunter gleitet die Axt durch den Baum und verarbeitet diesen zu Brennholz. Nach stundenlanger Arbeit ist es endlich getan, die Bestie ist besiegt. Der Wald wieder zu einem normalen Nadelwald und du erlangst deine Erinnerungen zurück.";

		all_scenes[20].id = 20;
		all_scenes[20].goUp = false;
		all_scenes[20].goDown = true;
		all_scenes[20].goLeft = true;
		all_scenes[20].goRight = true;
		
		// Erstellen von Aktionen
		all_scenes[20].actionSequence = new action[2];
		
		for(i = 0; i < all_scenes[20].actionSequence.Length;i++)
		{
			initAction(20, i);
		}
		
		// Erste Aktion
        all_scenes[20].actionSequence[0].showText = true;
		all_scenes[20].actionSequence[0].actionText = "Die ersten Sonnenstrahlen kriechen langsam übers Firmament und von der Bedrohlichkeit des Waldes sind nur noch spuren zu erahnen. Du schöpft Hoffnung und atmest erleichtert auf, als die warmen Sonnenstrahlen leicht deine Haut berühren und nun offenbart sich dir auch der Weg aus dem Wald. Doch Moment! Die Hitze auf deiner Haut wird immer stärker und riecht es nicht auch leicht verbrannt? Dein Blick wandert wieder auf deinem Arm und angstvoll weiten sich deine Augen, als du die Flammen entdeckst, die langsam über deinen Körper lecken und nun kehrt auch deine Erinnerung wieder zurück. Mit deiner Zunge fährst du langsam über deine Eckzähne, die spitzer als bei gewöhnlichen Menschen sind. Du bist ein Vampir und du hättest einen Unterstand gebraucht, denn das Sonnenlicht verbrennt dich zu Asche...";
        all_scenes[20].actionSequence[1].playerDeath = 0;
        
        all_scenes[20].actionSequence[0].showText = true;
        all_scenes[20].actionSequence[0].actionText = "Du blickst gen Himmel und siehst wie die ersten Sonnenstrahlen langsam, den dunklen Nachthimmel erhellen. Von deiner Schulter erklingt ein Miauen und mit einem Satz springt die Katze von deiner Schulter und rennt Richtung Gebüsch. Eilig und ohne genau zu wissen warum folgst du ihr. Als du ein leichtes brennen auf deiner Haut zu spüren beginnst, beschleunigst du dein Tempo und langsam kehren deine Erinnerungen zurück. Du bist ein Vampir und das Sonnenlicht ist tödlich für dich. Du kamst in diesen Wald um ein seltenes Artefakt zu finden, doch dann wurdest du von einem mächtigen Zauber getroffen und hast so alles vergessen. Während darüber nachsinnst erblickst du eine dunkle Hütte und hechtest im letzten Moment hinein und entgehst so der endgültigen Vernichtung... ";
		all_scenes[20].actionSequence[1].playerDeath = 1;
		
        all_scenes[20].actionSequence[0].showText = true;
		all_scenes[20].actionSequence[0].actionText = "Seit Stunden wanderst du schon durch diesen Wald, der dich mehr und mehr an ein Labyrinth erinnert. Am Horizont brechen die ersten Sonnenstrahlen durch das dunkle Firmament. Ein Anblick der sich gerade zu in deine Augen brennt und mit einem Mal fällt es dir quasi wie Schuppen von den Augen. Du bist ein Vampir und wenn noch länger in der Sonne bleibst, dann würdest du dich in ein Häufchen Asche verwandeln. Zum Glück hast du vorhin die Hütte gefunden. Schnell wie der Wind rennst du zu der Hütte zurück und schaffst es gerade noch in letzter Sekunde dich in die Hütte zu retten.... ";
		all_scenes[20].actionSequence[1].playerDeath = 1;
		
	
		// Spielerleben wird initialisiert
		playerHealth = 3;
		// Uses the same "heart_" + health pattern as Update, here for 3.
		healthDisplay.spriteName = "heart_3";
		
		// Start Scene
		changeScene(startScene);
	}
	
	// Initialisiere Action
	public void initAction(int sceneIndex, int actionIndex)
	{
		// Gibt Text aus
		all_scenes[sceneIndex].actionSequence[actionIndex].showText = false;
		// Resets one action to the values Update treats as "do nothing": every flag false, empty
		// strings, -1 for every id and target, and playerDeath -1, which the end check reads as no
		// death. Fields are written through the array element, so the stored struct changes; a
		// local copy would not. The scene's actionSequence must already be allocated, and neither
		// index is checked.
		all_scenes[sceneIndex].actionSequence[actionIndex].actionText = string.Empty;
		
		// Gibt an die Antwortmöglichkeiten vorhanden sind
		all_scenes[sceneIndex].actionSequence[actionIndex].isChoice = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].choice1 = string.Empty;
		// -1 marks an answer with no target. The answer list is built from the labels, not from
		// these targets.
		all_scenes[sceneIndex].actionSequence[actionIndex].nextAction1 = -1;
		all_scenes[sceneIndex].actionSequence[actionIndex].choice2 = string.Empty;
		all_scenes[sceneIndex].actionSequence[actionIndex].nextAction2 = -1;
		all_scenes[sceneIndex].actionSequence[actionIndex].choice3 = string.Empty;
		all_scenes[sceneIndex].actionSequence[actionIndex].nextAction3 = -1;
		all_scenes[sceneIndex].actionSequence[actionIndex].choice4 = string.Empty;
		all_scenes[sceneIndex].actionSequence[actionIndex].nextAction4 = -1;
		
		// Item picken
		all_scenes[sceneIndex].actionSequence[actionIndex].pickItem = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].pickItemID = -1;
		
		// Item wegwerfen;
		all_scenes[sceneIndex].actionSequence[actionIndex].dropItemByPlayer = false;
		
		// Item benutzen 
		all_scenes[sceneIndex].actionSequence[actionIndex].useItem = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].useItemID = -1;
		
		// spezielles Item benötigt
		all_scenes[sceneIndex].actionSequence[actionIndex].needItem = false;
		// needItemID and both targets are only read when needItem is true.
		all_scenes[sceneIndex].actionSequence[actionIndex].needItemID = -1;
		all_scenes[sceneIndex].actionSequence[actionIndex].actionIfItemExists = -1;
		all_scenes[sceneIndex].actionSequence[actionIndex].actionIfNoItem = -1;
		
		// Zwingt Spieler eine nächsen Szene zu gehen
		all_scenes[sceneIndex].actionSequence[actionIndex].forceChangeScene = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].sceneID = -1;
		
		
		// Szenenobjekt und NPCs verstecken
		all_scenes[sceneIndex].actionSequence[actionIndex].sceneObjectHide = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].npcLeftHide = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].npcMiddleHide = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].npcRightHide = false;
		
		// Szenenobjekt zeigen
		all_scenes[sceneIndex].actionSequence[actionIndex].sceneObjectShow = false;
		// NPCs zeigen
		all_scenes[sceneIndex].actionSequence[actionIndex].npcLeftShow = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].npcMiddleShow = false;
		all_scenes[sceneIndex].actionSequence[actionIndex].npcRightShow = false;
		
		// Spielerleben verteilen
		all_scenes[sceneIndex].actionSequence[actionIndex].healPlayer = false;
		
		// Spielerleben verlieren
		all_scenes[sceneIndex].actionSequence[actionIndex].damagePlayer = false;
		
		// wenn Spielertot
		all_scenes[sceneIndex].actionSequence[actionIndex].playerDeath = -1;
		// Kontrolle ob Szene geschlossen werden soll
		all_scenes[sceneIndex].actionSequence[actionIndex].endScene = false;
	}

	/// <summary>
	/// Steps forward one action with no upper bound. Among the methods in this class, only this one
	/// moves past a plain text step.
	/// </summary>
	public void nextAction()
	{
		curAction++;
	}
	
	/// <summary>
	/// Steps back one action with no lower bound. At step 0 it gives -1, which Update would then
	/// use as an array index.
	/// </summary>
	public void lastAction()
	{
		curAction--;
	}
	
	/// <summary>
	/// Reports the endScene flag of the current step. It is only valid while curScene and curAction
	/// point inside the tables, not after deadEndScene or a changeScreen method has set both to -1.
	/// </summary>
	public bool shouldEndScene()
	{	
		return all_scenes[curScene].actionSequence[curAction].endScene;
	}
	
	/// <summary>
	/// Returns the current step's playerDeath: -1 for none, otherwise the number the scene data
	/// stored (0 or 1). The same index rule as shouldEndScene applies.
	/// </summary>
	public int playerShouldDie()
	{
		return all_scenes[curScene].actionSequence[curAction].playerDeath;
	}
	
	/// <summary>
	/// Turns back on the arrows the current scene allows, after changeScene had switched all four
	/// off. For example, in scene 3 only goDown is true, so only arrow_down comes back.
	/// </summary>
	public void endScene()
	{		
		if(all_scenes[curScene].goUp)
		{
			arrow_up.gameObject.SetActive(true);
		}
		if(all_scenes[curScene].goDown)
		{
			arrow_down.gameObject.SetActive(true);
		}
		if(all_scenes[curScene].goLeft)
		{
			arrow_left.gameObject.SetActive(true);	
		}
		if(all_scenes[curScene].goRight)
		{
			arrow_right.gameObject.SetActive(true);		
		}
	}

	/// <summary>
	/// Enters a scene at its first step and resets the visuals: background texture, decoration and
	/// NPC sprites, hidden arrows and the scroll's two flags. sceneIndex is not checked and must be
	/// 0–20, with a non-null actionSequence.
	/// </summary>
	public void changeScene(int sceneIndex)
	{				
		curAction = 0;		
		curScene = sceneIndex;
		// backgroundSprite indexes the Inspector-filled backgrounds array. Scenes that never set
		// it use 0.
		uiBackground.mainTexture = backgrounds[all_scenes[curScene].backgroundSprite];
		
		// The sprite is set fully transparent in every new scene, so the last scene's decoration is
		// gone. -1 means the scene has no decoration; otherwise a sceneObjectShow action fades it in.
		sceneDekoObject.color = new Color(sceneDekoObject.color.r, sceneDekoObject.color.g, sceneDekoObject.color.b, 0);
		if(all_scenes[curScene].sceneDeko != -1)
		{
			sceneDekoObject.spriteName = scene_deko_images[all_scenes[curScene].sceneDeko];
		}
		
		// tween is reused for each occupied slot only to set its range; nothing is played here.
		TweenAlpha tween = null;
		
		if(all_scenes[curScene].NPC1 != -1)
		{
			// Two lookups: the slot value selects an all_npcs entry, whose npc_image_index selects
			// the sprite name. For example, scene 1 has NPC2 = 6, so all_npcs[6].npc_image_index
			// (6) selects npc_images[6].
			NPC_Left.spriteName = npc_images[all_npcs[all_scenes[curScene].NPC1].npc_image_index];
			NPC_Left.color = new Color(NPC_Left.color.r, NPC_Left.color.g, NPC_Left.color.b, 0);
			
			// A range of 0 to 1 lets Play(true) fade in and Play(false) fade out; GetComponent
			// returns null if the TweenAlpha is missing, and the next line then throws. Slots
			// whose index is -1 are not touched and keep the previous scene's sprite and alpha.
			tween = NPC_Left.gameObject.GetComponent<TweenAlpha>();
			tween.from = 0f;
			tween.to = 1f;
		}
		
		if(all_scenes[curScene].NPC2 != -1)
		{
			NPC_Middle.spriteName = npc_images[all_npcs[all_scenes[curScene].NPC2].npc_image_index];
			NPC_Middle.color = new Color(NPC_Middle.color.r, NPC_Middle.color.g, NPC_Middle.color.b, 0);
			
			tween = NPC_Middle.gameObject.GetComponent<TweenAlpha>();
			tween.from = 0f;
			tween.to = 1f;
		}
		
		if(all_scenes[curScene].NPC3 != -1)
		{
			NPC_Right.spriteName = npc_images[all_npcs[all_scenes[curScene].NPC3].npc_image_index];
			NPC_Right.color = new Color(NPC_Right.color.r, NPC_Right.color.g, NPC_Right.color.b, 0);
			
			tween = NPC_Right.gameObject.GetComponent<TweenAlpha>();
			tween.from = 0f;
			tween.to = 1f;
		}
		
		// All arrows go off on entry; endScene turns the allowed ones back on.
		arrow_up.gameObject.SetActive(false);
		arrow_down.gameObject.SetActive(false);
		arrow_left.gameObject.SetActive(false);
		arrow_right.gameObject.SetActive(false);
		
		// Update's text and choice checks need waitForContinue to be false, so clearing it here
		// lets the new scene's first step reach the scroll.
		controlScroll.initTextShow = false;
		controlScroll.waitForContinue = false;
	}
	
	// Death Endscene
	public void deadEndScene()
	{
		// With curScene at -1, Update's range test fails and no further steps are interpreted.
		// Update calls this again on every frame while health is 0.
		curScene = -1;
		curAction = -1;
		
		gameOverScreen.SetActive(true);
	}
	
	/// <summary>
	/// Checks the step each frame in a fixed order: text, choice, pick, use, need, hide, show,
	/// heal, damage, end. Pick, use, heal and damage add 1 to curAction and need jumps, and the
	/// later checks in the same frame then read the new step. Text and choice steps are sent again
	/// on every frame until waitForContinue is set. Nothing runs while npcAnim is not -1.
	/// </summary>
	void Update()
	{		
		// wenn Spieler tot
		if(playerHealth == 0)
		{
			// Runs before the scene block. Because deadEndScene sets curScene to -1, the same
			// frame's scene block is skipped, and since health stays 0 this call repeats on every
			// later frame.
			deadEndScene();
		}
		
		// gültige Szene
		if(curScene >= 0 && curScene < MAX_SCENES && npcAnim == -1)
		{
			// Texte dürfen geschrieben werden
			if(all_scenes[curScene].actionSequence[curAction].showText && !controlScroll.waitForContinue)
			{
				// Sent on every frame while the step has text and the scroll is not waiting. This
				// class clears waitForContinue only in changeScene, so setting it to stop the
				// repeat is up to the scroll.
				controlScroll.showText(all_scenes[curScene].actionSequence[curAction].actionText);
			}
			
			if(all_scenes[curScene].actionSequence[curAction].isChoice && !controlScroll.waitForContinue)
			{
				// Array für bis zu 4 Antwortmöglichkeiten
				int answerCount = 0;
				
				if(all_scenes[curScene].actionSequence[curAction].choice1 != string.Empty)
				{
					answerCount++;
				}
				if(all_scenes[curScene].actionSequence[curAction].choice2 != string.Empty)
				{
					answerCount++;
				}
				if(all_scenes[curScene].actionSequence[curAction].choice3 != string.Empty)
				{
					answerCount++;
				}
				if(all_scenes[curScene].actionSequence[curAction].choice4 != string.Empty)
				{
					answerCount++;
				}
				
				// Sized by the number of non-empty labels, after which each label goes to its
				// fixed position. For example, scene 2 step 1 has four labels, giving length 4
				// with choice1–4 at 0–3, so button N matches chooseOptionN.
				string[] choices = new string[answerCount];
				
				if(all_scenes[curScene].actionSequence[curAction].choice1 != string.Empty)
				{
					choices[0] = all_scenes[curScene].actionSequence[curAction].choice1;
				}
				
				if(all_scenes[curScene].actionSequence[curAction].choice2 != string.Empty)
				{
					choices[1] = all_scenes[curScene].actionSequence[curAction].choice2;
				}
				
				if(all_scenes[curScene].actionSequence[curAction].choice3 != string.Empty)
				{
					choices[2] = all_scenes[curScene].actionSequence[curAction].choice3;
				}
				
				if(all_scenes[curScene].actionSequence[curAction].choice4 != string.Empty)
				{
					choices[3] = all_scenes[curScene].actionSequence[curAction].choice4;
				}
				
				// Sent on every frame like the text. chooseOptionN hides the list again after its
				// jump.
				controlScroll.showChoices(choices);
			}
			
			// Item wird neu aufgenommen
			if(all_scenes[curScene].actionSequence[curAction].pickItem)
			{
				// Es ist noch platz im Inventar
				if(inventar[0] == -1)
				{
					// The first slot holding -1 takes the item; its sprite comes from item_images
					// by the same id, and the slot is made opaque. Empty slots must therefore
					// start at -1, which Start does not set, and inventar must have at least three
					// elements.
					inventar[0] = all_scenes[curScene].actionSequence[curAction].pickItemID;
					itemSlot1.spriteName = item_images[all_scenes[curScene].actionSequence[curAction].pickItemID];
					itemSlot1.color = new Color(itemSlot1.color.r, itemSlot1.color.g, itemSlot1.color.b, 1);
				}
				else if(inventar[1] == -1)
				{
					inventar[1] = all_scenes[curScene].actionSequence[curAction].pickItemID;
					itemSlot2.spriteName = item_images[all_scenes[curScene].actionSequence[curAction].pickItemID];
					itemSlot2.color = new Color(itemSlot2.color.r, itemSlot2.color.g, itemSlot2.color.b, 1);
				}
				else if(inventar[2] == -1)
				{
					inventar[2] = all_scenes[curScene].actionSequence[curAction].pickItemID;
					itemSlot3.spriteName = item_images[all_scenes[curScene].actionSequence[curAction].pickItemID];
					itemSlot3.color = new Color(itemSlot3.color.r, itemSlot3.color.g, itemSlot3.color.b, 1);
				}
				else if(!controlScroll.waitForContinue)
				{
					// When all three slots hold items, only this message is shown and the item is
					// not stored. curAction still moves on below.
					controlScroll.showText("Du hast nicht genug Platz im Inventar!");
				}
				
				// Überspringe 1 Aktion
				curAction++;
			}
			
			// Item wird verbraucht
			if(all_scenes[curScene].actionSequence[curAction].useItem)
			{
				// Slots are searched in order and only the first match is cleared. Its sprite is
				// hidden through alpha 0 while the sprite name stays.
				if(inventar[0] == all_scenes[curScene].actionSequence[curAction].useItemID)
				{
					inventar[0] = -1;
					itemSlot1.color = new Color(itemSlot1.color.r, itemSlot1.color.g, itemSlot1.color.b, 0);
				}
				else if(inventar[1] == all_scenes[curScene].actionSequence[curAction].useItemID)
				{
					inventar[1] = -1;
					itemSlot2.color = new Color(itemSlot2.color.r, itemSlot2.color.g, itemSlot2.color.b, 0);
				}
				else if(inventar[2] == all_scenes[curScene].actionSequence[curAction].useItemID)
				{
					inventar[2] = -1;
					itemSlot3.color = new Color(itemSlot3.color.r, itemSlot3.color.g, itemSlot3.color.b, 0);
				}
				
				// Überspringe 1 Aktion
				curAction++;
			}
			
			// Item wird benötigt
			if(all_scenes[curScene].actionSequence[curAction].needItem)
			{
				// Only tests whether the item is held; the item stays in the inventory.
				bool hasItem = false;
				
				if(inventar[0] == all_scenes[curScene].actionSequence[curAction].needItemID)
				{
					hasItem = true;
				}
				else if(inventar[1] == all_scenes[curScene].actionSequence[curAction].needItemID)
				{
					hasItem = true;
				}
				else if(inventar[2] == all_scenes[curScene].actionSequence[curAction].needItemID)
				{
					hasItem = true;
				}
				
				// wenn Spieler Gegenstand hat
				if(hasItem)
				{
					// A jump rather than a +1 step, so the targets must be valid indices in this
					// scene, such as 14 or 5 in scene 4.
					curAction = all_scenes[curScene].actionSequence[curAction].actionIfItemExists;
				}
				else
				{
					curAction = all_scenes[curScene].actionSequence[curAction].actionIfNoItem; 
				}
			}
			
			// Szenenobjekte und NPC werden ausgeblendet
			if(all_scenes[curScene].actionSequence[curAction].sceneObjectHide ||
				all_scenes[curScene].actionSequence[curAction].npcLeftHide ||
				all_scenes[curScene].actionSequence[curAction].npcMiddleHide ||
				all_scenes[curScene].actionSequence[curAction].npcRightHide)
			{
				// Each set flag starts a reverse fade and overwrites npcAnim, so with several
				// flags on one step npcAnim would hold only the last. The scene data in Start sets
				// one hide or show flag per step.
				if(all_scenes[curScene].actionSequence[curAction].sceneObjectHide)
				{
					// lade SceneObjekt tween
					sceneDekoObject.GetComponent<TweenAlpha>().Play(false);
					// Any value other than -1 closes the gate at the top of the scene block from
					// the next frame until npcAnimFinished.
					npcAnim = 0;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcLeftHide)
				{
					NPC_Left.GetComponent<TweenAlpha>().Play(false);
					npcAnim = 1;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcMiddleHide)
				{
					NPC_Middle.GetComponent<TweenAlpha>().Play(false);
					npcAnim = 2;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcRightHide)
				{
					NPC_Right.GetComponent<TweenAlpha>().Play(false);
					npcAnim = 3;
				}
			}
			
			// Szenenobjekte und NPC werden eingeblendet
			if(all_scenes[curScene].actionSequence[curAction].sceneObjectShow ||
				all_scenes[curScene].actionSequence[curAction].npcLeftShow ||
				all_scenes[curScene].actionSequence[curAction].npcMiddleShow ||
				all_scenes[curScene].actionSequence[curAction].npcRightShow)
			{
				// Plays forward, over the range changeScene set, so an NPC sprite goes from alpha
				// 0 to 1.
				if(all_scenes[curScene].actionSequence[curAction].sceneObjectShow)
				{
					//lade SceneObjekt tween
					sceneDekoObject.GetComponent<TweenAlpha>().Play(true);
					npcAnim = 0;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcLeftShow)
				{
					NPC_Left.GetComponent<TweenAlpha>().Play(true);
					npcAnim = 1;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcMiddleShow)
				{
					NPC_Middle.GetComponent<TweenAlpha>().Play(true);
					npcAnim = 2;
				}
				if(all_scenes[curScene].actionSequence[curAction].npcRightShow)
				{
					NPC_Right.GetComponent<TweenAlpha>().Play(true);
					npcAnim = 3;
				}
			}
			
			// Spielerleben hinzufügen
			if(all_scenes[curScene].actionSequence[curAction].healPlayer)
			{
				// Heal: 2 becomes 3; at 3 it becomes 4 and is clamped back to 3.
				playerHealth++;
				
				if(playerHealth > 3)
				{
					playerHealth = 3;
				}
				
				// Always names one of "heart_0" to "heart_3", because of the clamps.
				healthDisplay.spriteName = "heart_" + playerHealth;
				
				// Aktion überspringen (nächste Aktion ist dann purer Text und Button)
				curAction++;
			}
			
			// Spielerleben verlieren
			if(all_scenes[curScene].actionSequence[curAction].damagePlayer)
			{
				// Damage: 1 becomes 0, which shows "heart_0", and the health check at the top of
				// the next frame calls deadEndScene.
				playerHealth--;
				
				if(playerHealth < 0)
				{
					playerHealth = 0;
				}
				
				healthDisplay.spriteName = "heart_" + playerHealth;
				
				// Aktion überspringen (nächste Aktion ist dann purer Text und Button)
				curAction++;
			}
			
			// wenn Ende
			if(	all_scenes[curScene].actionSequence[curAction].endScene ||
				all_scenes[curScene].actionSequence[curAction].playerDeath > -1)
			{
				// The end check reads whatever step the earlier checks left behind, so a pick or
				// heal just before an endScene step closes the scroll in that same frame (for
				// example, scene 2 step 4 followed by step 5).
				if(!controlScroll.waitForContinue)
				{
					// Both calls repeat on every frame while the condition holds and
					// waitForContinue stays false.
					controlScroll.scrollText.enabled = false;
					controlScroll.closeScroll();
				}		
			}
		}
	}
	
	/// <summary>
	/// Jumps to answer 1's target on the current step and hides the answer list. Only valid while
	/// that step is a choice step with answer 1 set, because an unset target is -1.
	/// </summary>
	public void chooseOption1()
	{
		curAction = all_scenes[curScene].actionSequence[curAction].nextAction1;
		controlScroll.hideChoices();
	}
	
	/// <summary>
	/// Same as chooseOption1, for answer 2.
	/// </summary>
	public void chooseOption2()
	{
		curAction = all_scenes[curScene].actionSequence[curAction].nextAction2;
		controlScroll.hideChoices();
	}
	
	/// <summary>
	/// Same as chooseOption1, for answer 3; only the three- and four-answer menus set it.
	/// </summary>
	public void chooseOption3()
	{
		curAction = all_scenes[curScene].actionSequence[curAction].nextAction3;
		controlScroll.hideChoices();
	}
	
	/// <summary>
	/// Same as chooseOption1, for answer 4; only the four-answer menus set it.
	/// </summary>
	public void chooseOption4()
	{
		curAction = all_scenes[curScene].actionSequence[curAction].nextAction4;
		controlScroll.hideChoices();
	}
	
	/// <summary>
	/// Reloads the active Unity scene by name. This creates this component again and runs Start
	/// again, so health, inventory and position start over.
	/// </summary>
	public void retry()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	/// <summary>
	/// Application.Quit closes a built player; in the Unity editor it has no effect.
	/// </summary>
	public void exitGame()
	{
		Application.Quit();
	}
	
	
	/// <summary>
	/// The direction is not used for routing: every arrow method goes from scene 0 to 3 and from 3
	/// to 4. From any other scene it shows the game-over object with "Fortsetzung folgt..." and
	/// stops play by setting curScene to -1.
	/// </summary>
	public void changeScreenUp()
	{
		if(curScene == 0)
		{
			changeScene(3);
		}
		else if(curScene == 3)
		{
			changeScene(4);
		} 
		else
		{
			curScene = -1;
			curAction = -1;
			gameOverScreen.SetActive(true);
			// Needs a UILabel on the gameOverScreen object itself; GetComponent returns null if it
			// is missing, and setting text then throws.
			gameOverScreen.GetComponent<UILabel>().text = "Fortsetzung folgt...";
		}
	}
	/// <summary>
	/// Same routing as changeScreenUp.
	/// </summary>
	public void changeScreenDown()
	{
		if(curScene == 0)
		{
			changeScene(3);
		}
		else if(curScene == 3)
		{
			changeScene(4);
		} 
		else
		{
			curScene = -1;
			curAction = -1;
			gameOverScreen.SetActive(true);
			gameOverScreen.GetComponent<UILabel>().text = "Fortsetzung folgt...";
		}
	}
	/// <summary>
	/// Same routing as changeScreenUp.
	/// </summary>
	public void changeScreenLeft()
	{
		if(curScene == 0)
		{
			changeScene(3);
		}
		else if(curScene == 3)
		{
			changeScene(4);
		} 
		else
		{
			curScene = -1;
			curAction = -1;
			gameOverScreen.SetActive(true);
			gameOverScreen.GetComponent<UILabel>().text = "Fortsetzung folgt...";
		}
	}
	/// <summary>
	/// Same routing as changeScreenUp.
	/// </summary>
	public void changeScreenRight()
	{
		if(curScene == 0)
		{
			changeScene(3);
		}
		else if(curScene == 3)
		{
			changeScene(4);
		} 
		else
		{
			curScene = -1;
			curAction = -1;
			gameOverScreen.SetActive(true);
			gameOverScreen.GetComponent<UILabel>().text = "Fortsetzung folgt...";
		}
	}
	
	/// <summary>
	/// Reopens the gate and moves past the show or hide step that started the fade. For example,
	/// scene 4 step 0 fades in the middle NPC, and this call moves to step 1, whose left fade
	/// starts on the next frame.
	/// </summary>
	public void npcAnimFinished()
	{
		npcAnim = -1;
		curAction++;
	}
	
	/// <summary>
	/// Runs the second sky phase only once. The first call retargets skyTween to turn from 90 to
	/// 175 degrees around z and restarts it; tweenSkyNext makes any later call do nothing.
	/// </summary>
	public void tweenSkyFinished()
	{
		if(!tweenSkyNext)
		{
			Debug.Log("Tween finished!");
			skyTween.to = new Vector3(0f, 0f, 175f);
			skyTween.from = new Vector3(0f, 0f, 90f);
			// The new turn spans 175 − 90 = 85 degrees, and the old duration is scaled by 85/165.
			// For example, 10 s becomes 850/165 ≈ 5.15 s.
			skyTween.duration = (skyTween.duration * 85f)/165f;
			skyTween.Toggle();
			tweenSkyNext = true;
		}
	}
}

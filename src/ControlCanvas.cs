/*
 * Drives the game's UI state machine and round lifecycle for one scene. Awake finds every panel,
 * button and world object by name. Each screen method (Enjuego, pause, Gameover, ConPet1, menu,
 * creditos) then toggles the whole UI set and the pausa and estoyMenu flags. Update reads those
 * flags to show the music buttons and to run the click-counted tutorial. Starting a round, from
 * restart or playMenu, must run in this order: Destroy clears the previous round's spawned
 * backgrounds, Init re-creates them and repositions the world, then Enjuego shows the in-game HUD.
 * Rewarded video, analytics, play counters and achievements hang off these transitions.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using FishnBirds;
public class ControlCanvas : MonoBehaviour
{
		/// <summary>
		/// Placement id passed to Advertisement.Show in video().
		/// </summary>
		public string zoneId;
		/// <summary>
		/// Only read to build the log message when a video finishes.
		/// </summary>
		public int rewardQty = 250;
		public int partidasTotales;
		public GameObject Monedas;
		public GameObject Metros;
		public GameObject BotonPausa;
		public GameObject PlayPausa;
		public GameObject GameOver;
		public GameObject Replay;
		public GameObject Menu;
		public GameObject PlayPet;
		public GameObject PetFantasma;
		public GameObject RecordMetros;
		public GameObject BotonTienda;
		public GameObject FondoMetros;
		public GameObject FondoMonedas;
		public GameObject FondoMetrosRecord;
		public GameObject FondoOpaco;
		public GameObject MetrosGameOver;
		public GameObject BotonVideo;
		public GameObject TextoVideo;
		public GameObject BotonMusica;
		public GameObject PlayMenu;
		public GameObject FondoMenu;
		public GameObject Tutorial;
		public GameObject Tutorial1;
		public GameObject Nombre;
		public GameObject BotonCreditos;
		public GameObject Creditos;
		public GameObject MenuCreditos;
		public GameObject BotonTw;
		public GameObject Rankings;
		public GameObject Logros;
        public bool tiempo;
        /// <summary>
        /// True on every screen except active play; Update hides the tutorial panels while it is
        /// set.
        /// </summary>
        public bool pausa;
        public bool replay;
        public bool pet1;
        /// <summary>
        /// Set only by menu() and Awake; Update shows a music toggle button only while it is true.
        /// </summary>
        public bool estoyMenu;
        public GameObject camera;
        public GameObject Player;
        public GameObject Create;
        public GameObject Create1;
        public GameObject Create2;
        public GameObject Create3;
        public GameObject BalizaMetros;
        public GameObject Musica;
        public GameObject MusicaOff;
        public GameObject Portal1;
        public GameObject Portal2;
        public GameObject Agua;
        public GameObject RecordVisual;
        public GameObject Media;
        /// <summary>
        /// Mouse clicks counted since Start or the last Enjuego; while the tutorial flag is set it
        /// decides whether gravity and spawning are on.
        /// </summary>
        public int i;
        /// <summary>
        /// Records whether the last Gameover offered the video button, so leaving via restart or
        /// IrMenu can log that the offer was declined.
        /// </summary>
        public bool opcionVideo;

		/// <summary>
		/// GameObject.Find returns only active objects, so every named object must be active when
		/// the scene loads. A name that is missing leaves its field null, and the later SetActive
		/// call on it throws. The screen methods then hide objects through these stored references,
		/// which stay usable after deactivation.
		/// </summary>
		void Awake(){
				Musica = GameObject.Find("Musica");
				MusicaOff = GameObject.Find("BotonMusicaOff");
				Monedas = GameObject.Find("Monedas");
				Metros = GameObject.Find("Metros");
				BotonPausa = GameObject.Find("BotonPausa");
				PlayPausa = GameObject.Find("PlayPausa");
        GameOver = GameObject.Find("GameOver");
        Replay = GameObject.Find("Replay");
        Menu = GameObject.Find("Menu");
        PlayPet = GameObject.Find("PlayPet");
        PetFantasma = GameObject.Find("PetFantasma");
        RecordMetros = GameObject.Find("RecordMetros");
        BotonTienda = GameObject.Find("BotonTienda");
        FondoMetros = GameObject.Find("FondoMetros");
        FondoMonedas = GameObject.Find("FondoMonedas");
        FondoOpaco = GameObject.Find("FondoOpaco");
        FondoMetrosRecord = GameObject.Find("FondoMetrosRecord");
        MetrosGameOver = GameObject.Find("MetrosGameOver");
        BotonVideo = GameObject.Find("BotonVideo");
        TextoVideo = GameObject.Find("TextoVideo");
        BotonMusica = GameObject.Find("BotonMusica");
        PlayMenu = GameObject.Find("PlayMenu");
        FondoMenu = GameObject.Find("FondoMenu");
        Tutorial = GameObject.Find("Tutorial");
        Tutorial1 = GameObject.Find("Tutorial1");
        Nombre = GameObject.Find("Nombre");
        BotonCreditos = GameObject.Find("BotonCreditos");
        Creditos = GameObject.Find("Creditos");
        MenuCreditos = GameObject.Find("MenuCreditos");
        // The scene object is named "Ranking" but is stored in Rankings.
        Rankings = GameObject.Find("Ranking");
        BotonTw = GameObject.Find ("BotonTw");
        Logros = GameObject.Find("Logros");
        estoyMenu = true;
        camera = GameObject.Find("Main Camera");
        Player = GameObject.Find("Player");
        Create = GameObject.Find("Create");
        Create1 = GameObject.Find("Create1");
        Create2 = GameObject.Find("Create2");
        Create3 = GameObject.Find("Create3");
        BalizaMetros = GameObject.Find("BalizaMetros");
        RecordVisual = GameObject.Find("RecordVisual");
        Media = GameObject.Find("Media");
        Agua = GameObject.Find("Agua");
        Portal1 = GameObject.Find("Portal1");
        Portal2 = GameObject.Find("Portal2");
        }
       
        /// <summary>
        /// Opens on the menu layout. The music flag is set to true only when the music AudioSource
        /// is active and enabled; otherwise the flag keeps whatever value it already has.
        /// </summary>
        void Start(){
        i = 0;
        menu();

        if (Musica.GetComponent<AudioSource>().isActiveAndEnabled)
        {            
            Musica.GetComponent<Music>().musica=true;
        }
	}
	
	   /// <summary>
	   /// Runs every frame, on every screen, so the button visibility and tutorial rules below
	   /// override whatever the screen methods set.
	   /// </summary>
	   void Update () {
        if(Musica.GetComponent<Music>().musica && estoyMenu)
        {
          BotonMusica.SetActive(true);
          MusicaOff.SetActive(false);
        }
        else if(!Musica.GetComponent<Music>().musica && estoyMenu)
        {
          MusicaOff.SetActive(true);
          BotonMusica.SetActive(false);     
        }
        // Outside the menu both music buttons stay hidden, whatever the music flag says.
        if(!estoyMenu)
        {
          MusicaOff.SetActive(false);
          BotonMusica.SetActive(false);     
        }
        // The click is counted before the tutorial check in the same frame, so the sixth click of
        // a round immediately ends the tutorial.
        if(Input.GetMouseButtonDown(0))
        {
         i ++;  
        }

          // Tutorial phases by click count. With i at 0 the player hangs without gravity. For 1 to
          // 5 clicks gravity is on but Create and BalizaMetros stay off. From 6 clicks the
          // tutorial flag is cleared and spawning and distance tracking start. For example, on
          // clicks 1..5 nothing spawns, and click 6 turns both on.
          if(SistemaGuardado.sistemaGuardado.tuto == true)
        {          
    if(i==0)
        {
        Player.GetComponent<Gravedad>().enabled = false;
        Create.SetActive(false);
        BalizaMetros.SetActive(false);
        }
    else if(i>0 && i<=5)
        {
        Player.GetComponent<Gravedad>().enabled = true;
        Create.SetActive(false);
        BalizaMetros.SetActive(false);
        }
        else if(i>5)
        {
        Player.GetComponent<Gravedad>().enabled = true;
        SistemaGuardado.sistemaGuardado.tuto = false;
        Create.SetActive(true);
        BalizaMetros.SetActive(true);
        }
    }
        // The tutorial overlays show only during unpaused play while the saved tutorial flag is
        // still true.
        if(SistemaGuardado.sistemaGuardado.tuto==true && !pausa)
        {
          Tutorial.SetActive(true);
          Tutorial1.SetActive(true);
        }
        else
        {
          Tutorial.SetActive(false);
          Tutorial1.SetActive(false);            
        }
 	}
        /// <summary>
        /// Active-play layout: only the HUD counters, their backgrounds and the pause button stay
        /// visible. It also resets the click counter, which restarts the tutorial click count for
        /// the new round.
        /// </summary>
        public void Enjuego(){
        i=0;
        pausa=false;
        replay=false;
        estoyMenu = false;
        Logros.SetActive(false);
        Rankings.SetActive(false);
        Monedas.SetActive(true);
        Metros.SetActive(true);
        BotonPausa.SetActive(true);
        PlayPausa.SetActive(false);
        GameOver.SetActive(false);
        Replay.SetActive(false);
        Menu.SetActive(false);
        PlayPet.SetActive(false);
        PetFantasma.SetActive(false);
        RecordMetros.SetActive(false);
        BotonTienda.SetActive(false);
        FondoMonedas.SetActive(true);
        FondoMetros.SetActive(true);
        FondoOpaco.SetActive(false);
        FondoMetrosRecord.SetActive(false);
        MetrosGameOver.SetActive(false);
        BotonVideo.SetActive(false);
        TextoVideo.SetActive(false);
        BotonMusica.SetActive(false);
        PlayMenu.SetActive(false);
        FondoMenu.SetActive(false);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(false);
        BotonCreditos.SetActive(false);
        Creditos.SetActive(false);
        MenuCreditos.SetActive(false);
        BotonTw.SetActive(false);
        }
        /// <summary>
        /// Game-over layout that offers the pet continue (PlayPet, PetFantasma) instead of the
        /// record and video. Unlike Gameover, it sends no analytics.
        /// </summary>
        public void ConPet1(){
        pausa=true;
        replay=false;
        estoyMenu = false;
        Logros.SetActive(false);
        Rankings.SetActive(false);
        Monedas.SetActive(true);
        Metros.SetActive(true);
        BotonPausa.SetActive(false);
        PlayPausa.SetActive(false);
        GameOver.SetActive(true);
        Replay.SetActive(true);
        Menu.SetActive(true);
        PlayPet.SetActive(true);
        PetFantasma.SetActive(true);
        RecordMetros.SetActive(false);
        BotonTienda.SetActive(false);
        FondoMonedas.SetActive(true);
        FondoMetros.SetActive(false);
        FondoOpaco.SetActive(true);
        FondoMetrosRecord.SetActive(true);
        MetrosGameOver.SetActive(true);
        BotonVideo.SetActive(false);
        TextoVideo.SetActive(false);
        BotonMusica.SetActive(false);
        PlayMenu.SetActive(false);
        FondoMenu.SetActive(false);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(false);
        BotonCreditos.SetActive(false);
        Creditos.SetActive(false);
        MenuCreditos.SetActive(false);
        BotonTw.SetActive(false);

        }
        /// <summary>
        /// Game-over layout. The video continue is offered only if the player has not yet used it
        /// this round, because GameOver.visto is set by a finished or skipped video and cleared by
        /// Init.
        /// </summary>
        public void Gameover(){
        pausa=true;
        replay=false;
        estoyMenu = false;
        Logros.SetActive(false);
        Rankings.SetActive(false);
        Monedas.SetActive(true);
        Metros.SetActive(false);
        BotonPausa.SetActive(false);
        PlayPausa.SetActive(false);
        GameOver.SetActive(true);
        Replay.SetActive(true);
        Menu.SetActive(true);
        BotonTienda.SetActive(false);
        BotonCreditos.SetActive(false);
        PlayPet.SetActive(false);
        PetFantasma.SetActive(false);
        RecordMetros.SetActive(true);
        FondoMonedas.SetActive(true);
        FondoMetros.SetActive(false);
        FondoOpaco.SetActive(true);
        FondoMetrosRecord.SetActive(true);
        MetrosGameOver.SetActive(true);
        if(Player.GetComponent<GameOver>().visto==true)
        {
          BotonVideo.SetActive(false);
          TextoVideo.SetActive(false);
          opcionVideo=false;
        }
        else
        {
          BotonVideo.SetActive(true);
          TextoVideo.SetActive(true);  
          opcionVideo=true;
        }
        BotonMusica.SetActive(false);
        PlayMenu.SetActive(false);
        FondoMenu.SetActive(false);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(false);
        BotonTw.SetActive(false);
        Creditos.SetActive(false);
        MenuCreditos.SetActive(false);

        // Sends this round's distance, the persisted coin total as a resource source, the record,
        // the average and the play count to GameAnalytics each time the game-over screen appears.
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Distancia:MetrosPartida",BalizaMetros.GetComponent<metros>().metro);
        GameAnalyticsSDK.GameAnalytics.NewResourceEvent(GameAnalyticsSDK.GAResourceFlowType.Source,"Monedas",SistemaGuardado.sistemaGuardado.monedasTotales,"Economia","MonedasTotales");
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Distancia:Metros:Record",SistemaGuardado.sistemaGuardado.RecordMetros);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Distancia:Metros:Media",SistemaGuardado.sistemaGuardado.media);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Partidas:PartidasPorVez",SistemaGuardado.sistemaGuardado.partidas);

        }
        /// <summary>
        /// Paused layout: the HUD stays visible behind the opaque background, with resume, replay
        /// and menu buttons.
        /// </summary>
        public void pause(){
        pausa=true;
        replay=false;
        estoyMenu = false;
        Logros.SetActive(false);
        Rankings.SetActive(false);
        Monedas.SetActive(true);
        Metros.SetActive(true);
        BotonPausa.SetActive(false);
        PlayPausa.SetActive(true);
        GameOver.SetActive(false);
        Replay.SetActive(true);
        Menu.SetActive(true);
        PlayPet.SetActive(false);
        PetFantasma.SetActive(false);
        RecordMetros.SetActive(false);
        BotonTienda.SetActive(false);
        FondoMonedas.SetActive(true);
        FondoMetros.SetActive(true);
        FondoOpaco.SetActive(true);
        FondoMetrosRecord.SetActive(false);
        MetrosGameOver.SetActive(false);
        BotonVideo.SetActive(false);
        TextoVideo.SetActive(false);
        BotonMusica.SetActive(false);
        PlayMenu.SetActive(false);
        FondoMenu.SetActive(false);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(false);
        BotonCreditos.SetActive(false);
        Creditos.SetActive(false);
        MenuCreditos.SetActive(false);
        BotonTw.SetActive(false);
        
        }

        /// <summary>
        /// Main menu layout. It also resets the player animation and puts the player and water at
        /// their menu positions. It leaves the music buttons to Update, which sees estoyMenu as
        /// true.
        /// </summary>
        public void menu(){
        pausa=true;
        replay=false;
        estoyMenu = true;
        Rankings.SetActive(true);
        Player.GetComponent<Animator>().Play("BaroonIdle",-1,0f);
        Monedas.SetActive(true);
        Metros.SetActive(false);
        BotonPausa.SetActive(false);
        PlayPausa.SetActive(false);
        GameOver.SetActive(false);
        Replay.SetActive(false);
        Menu.SetActive(false);
        PlayPet.SetActive(false);
        PetFantasma.SetActive(false);
        RecordMetros.SetActive(true);
        BotonTienda.SetActive(true);
        FondoMonedas.SetActive(true);
        FondoMetros.SetActive(false);
        FondoOpaco.SetActive(false);
        FondoMetrosRecord.SetActive(true);
        MetrosGameOver.SetActive(false);
        BotonVideo.SetActive(false);
        TextoVideo.SetActive(false);
        Logros.SetActive(true);
        PlayMenu.SetActive(true);
        FondoMenu.SetActive(true);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(true);
        BotonCreditos.SetActive(true);
        Creditos.SetActive(false);
        MenuCreditos.SetActive(false);
        BotonTw.SetActive(false);
        Player.transform.position = new Vector2(0,-0.85f);
            Agua.transform.position = new Vector2(0,-2.94f);
        // Achievements are reported at 100% each time the menu opens while the condition holds.
        // The callbacks ignore the result.
        if(SistemaGuardado.sistemaGuardado.petJuego != 0)
        {
            Social.ReportProgress (GPGSIds.achievement_first_pet, 100.0f, (bool success) => {
            });
        }
        if(SistemaGuardado.sistemaGuardado.pet1 ==1 && SistemaGuardado.sistemaGuardado.pet2 ==1 && SistemaGuardado.sistemaGuardado.pet3 ==1)
        {
             Social.ReportProgress (GPGSIds.achievement_all_pets, 100.0f, (bool success) => {
            });
        }
        }

        /// <summary>
        /// Credits layout: everything is hidden except the credits panels and the social button.
        /// </summary>
        public void creditos(){
        pausa=true;
        replay=false;
        estoyMenu = false;
        Logros.SetActive(false);
        Rankings.SetActive(false);
        Monedas.SetActive(false);
        Metros.SetActive(false);
        BotonPausa.SetActive(false);
        PlayPausa.SetActive(false);
        GameOver.SetActive(false);
        Replay.SetActive(false);
        Menu.SetActive(false);
        PlayPet.SetActive(false);
        PetFantasma.SetActive(false);
        RecordMetros.SetActive(false);
        BotonTienda.SetActive(false);
        FondoMonedas.SetActive(false);
        FondoMetros.SetActive(false);
        FondoOpaco.SetActive(false);
        FondoMetrosRecord.SetActive(false);
        MetrosGameOver.SetActive(false);
        BotonVideo.SetActive(false);
        TextoVideo.SetActive(false);
        BotonMusica.SetActive(false);
        PlayMenu.SetActive(false);
        FondoMenu.SetActive(false);
        Tutorial.SetActive(false);
        Tutorial1.SetActive(false);
        Nombre.SetActive(false);
        BotonCreditos.SetActive(false);
        Creditos.SetActive(true);
        MenuCreditos.SetActive(true);
        BotonTw.SetActive(true);
        }
        public void irCreditos(){
            creditos();
        }
        /// <summary>
        /// Starts a new round straight from the game-over or pause screen. Destroy must run before
        /// Init so the freshly spawned backgrounds are not removed along with the old ones.
        /// </summary>
        public void restart(){
        BalizaMetros.transform.position = new Vector2(0,0);
        camera.GetComponent<LogicaRun2>().intervalo=0;
        camera.GetComponent<LogicaRun2>().intervalos[0]=0;
        camera.GetComponent<LogicaRun2>().genero=5;
        this.Destroy();
        pausa=false;
        Init();
        // The video was offered at game over but the player chose to replay instead.
        if(opcionVideo==true)
        {
          print("no veo video");
          GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Video:NoVeVideo");
        }
        Enjuego();
        Player.GetComponent<Animator>().Play("BaroonIdle",-1,0f);
        // The average is taken before partidasTotales is incremented, so it divides by the number
        // of earlier rounds. For example, sumaMetros 300 and partidasTotales 3 give media 100, and
        // then the count becomes 4.
        SistemaGuardado.sistemaGuardado.partidas=SistemaGuardado.sistemaGuardado.partidas +1;
        SistemaGuardado.sistemaGuardado.media=SistemaGuardado.sistemaGuardado.sumaMetros/SistemaGuardado.sistemaGuardado.partidasTotales;
        SistemaGuardado.sistemaGuardado.partidasTotales=SistemaGuardado.sistemaGuardado.partidasTotales +1;
        SistemaGuardado.sistemaGuardado.cuentaVideo = SistemaGuardado.sistemaGuardado.cuentaVideo +1;
        SistemaGuardado.sistemaGuardado.Guardar();
        }


        /// <summary>
        /// Opens a fixed social profile page through the platform's URL handler.
        /// </summary>
        public void twitter(){
        Application.OpenURL("https://twitter.com/ExampleStudio?lang=es");
        }
         /// <summary>
         /// Used by the pause button; pause() sets pausa again, as do the other screen methods.
         /// </summary>
         public void pausar(){
        pausa=true;
        pause();
        }
        public void despausar(){
        pausa=false;
        Enjuego();
        }
        /// <summary>
        /// Continues the current round after death without the video: it clears muerto and the hit
        /// animation state but leaves visto untouched.
        /// </summary>
        public void activoPet1(){
        pet1 =true;
        tiempo=true;
        pausa=false;
        Enjuego();
        Player.GetComponent<GameOver>().muerto = false;
        Player.GetComponent<Animator>().Play("BaroonIdle");
        
        }

        /// <summary>
        /// Same teardown as restart, but it lands on the menu instead of play. It does not touch
        /// the play counters.
        /// </summary>
        public void IrMenu(){
        this.Destroy();
        if(opcionVideo==true)
        {
          print("no veo video");
          GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Video:NoVeVideo");
        }
        Init();
        menu();
        }
        /// <summary>
        /// Loads another scene by name, which tears down this scene's objects and their state.
        /// </summary>
        public void IrTienda(){
        Application.LoadLevel("Scene 2");
}
        /// <summary>
        /// Called from the button shown while music is on; it disables both the player's and the
        /// music object's AudioSource and clears the flag Update uses to swap buttons.
        /// </summary>
        public void Music(){
        Player.GetComponent<AudioSource>().enabled = false;
        Musica.GetComponent<AudioSource>().enabled = false;
        Musica.GetComponent<Music>().musica=false;
}
        /// <summary>
        /// Reverses Music(), re-enabling both audio sources.
        /// </summary>
        public void MusicOff(){
        Player.GetComponent<AudioSource>().enabled = true;
        Musica.GetComponent<AudioSource>().enabled = true;
        Musica.GetComponent<Music>().musica=true;
}
        /// <summary>
        /// Starts the first round from the menu. It follows the same sequence and counter updates
        /// as restart, but without the declined-video log.
        /// </summary>
        public void playMenu(){
        this.Destroy();
        Init();
        pausa=false;
        Enjuego();
        SistemaGuardado.sistemaGuardado.partidas=SistemaGuardado.sistemaGuardado.partidas +1;
        SistemaGuardado.sistemaGuardado.media=SistemaGuardado.sistemaGuardado.sumaMetros/SistemaGuardado.sistemaGuardado.partidasTotales;
        SistemaGuardado.sistemaGuardado.partidasTotales=SistemaGuardado.sistemaGuardado.partidasTotales +1;
        SistemaGuardado.sistemaGuardado.cuentaVideo = SistemaGuardado.sistemaGuardado.cuentaVideo +1;
        SistemaGuardado.sistemaGuardado.Guardar();
        }
        /// <summary>
        /// Removes every object spawned into LogicaRun2.listaINI. Init fills that list again.
        /// </summary>
        public void Destroy(){
       foreach(GameObject a in camera.GetComponent<LogicaRun2>().listaINI)
		{
		// Called with an argument, this resolves to UnityEngine.Object.Destroy rather than this
		// parameterless method. Unity destroys the object at the end of the frame.
		Destroy (a);
		}
       // The list is cleared after the loop because a List cannot be modified while it is being
       // enumerated with foreach.
       camera.GetComponent<LogicaRun2>().listaINI.Clear();
            }

        /// <summary>
        /// Shows the rewarded ad; the outcome arrives later through HandleShowResult. Both
        /// analytics events are sent right after Show, before the result is known.
        /// </summary>
        public void video(){
        var options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zoneId,options);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Video:VeVideo");
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("Video:MetrosVideo",BalizaMetros.GetComponent<metros>().metro);
        }

        void HandleShowResult(ShowResult result){
        switch (result){
            // Finished and Skipped both revive the player as activoPet1 does, and also set visto
            // so the next Gameover in this round hides the video button.
            case ShowResult.Finished:
            Debug.Log("Video completed. User rewarded " + rewardQty + " credits.");
            pet1 =true;
            tiempo=true;
            pausa=false;
        Enjuego();
        Player.GetComponent<GameOver>().muerto = false;
        Player.GetComponent<Animator>().Play("BaroonIdle");
        Player.GetComponent<GameOver>().visto=true;
            break;

            case ShowResult.Skipped:
            Debug.LogWarning("Video was skipped.");
            pet1 =true;
            tiempo=true;
            pausa=false;
        Enjuego();
        Player.GetComponent<GameOver>().muerto = false;
        Player.GetComponent<Animator>().Play("BaroonIdle");
        Player.GetComponent<GameOver>().visto=true;
            break;

            // On failure nothing changes, so the game-over screen stays up with the video button
            // still shown.
            case ShowResult.Failed:
            Debug.LogError("Video failed to show.");
            break;
        }
        }
        /// <summary>
        /// When not signed in, this only starts authentication. The player has to tap again
        /// afterwards to open the leaderboard. The cast assumes the active social platform is
        /// Google Play Games.
        /// </summary>
        public void Ranking(){
            if(Social.localUser.authenticated)
            {
                ((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_ranking);
            }
            else
            {
                Social.localUser.Authenticate((bool success) => {
            });
            }
        }
        /// <summary>
        /// Same sign-in-first flow as Ranking, but it opens the achievements UI.
        /// </summary>
        public void Logro(){
            if(Social.localUser.authenticated)
            {
                ((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowAchievementsUI();
            }
            else
            {
                Social.localUser.Authenticate((bool success) => {
            });
            }
        }
         /// <summary>
         /// Builds the start of a round. It spawns two copies each of the background and the two
         /// parallax layers, one below and one above the play area, and records them in listaINI so
         /// Destroy can remove them. It then resets the spawners, distance marker, water, markers,
         /// speed and player state. It needs listaFondos and listaParallax to have at least one
         /// entry and listaParallax1 at least two.
         /// </summary>
         public void Init(){
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaFondos[0],new Vector2(0 ,-15.4f), Quaternion.identity));
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaFondos[0],new Vector2(0 ,25.4f), Quaternion.identity));
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaParallax[0],new Vector2(0 ,-25.5f), Quaternion.identity));
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaParallax[0],new Vector2(0 ,34.5f), Quaternion.identity));
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaParallax1[1],new Vector2(0 ,-24.5f), Quaternion.identity));
        camera.GetComponent<LogicaRun2>().listaINI.Add(Instantiate(camera.GetComponent<Fondo>().listaParallax1[1],new Vector2(0 ,34.6f), Quaternion.identity));
        // The player starts lower than the menu position (-0.85) set by menu().
        Player.transform.position = new Vector2(0,-2.85f);
        Create.transform.position = new Vector2(0,12);
        Create1.transform.position = new Vector2(0,25.4f);
        Create2.transform.position = new Vector2(0,34.5f);
        Create3.transform.position = new Vector2(0,34.6f);
        BalizaMetros.transform.position = new Vector2(0,0);
        camera.GetComponent<LogicaRun2>().intervalo=0;
        camera.GetComponent<LogicaRun2>().intervalos[0]=0;
        camera.GetComponent<LogicaRun2>().genero=5;
        Player.GetComponent<GameOver>().muerto = false;
        Agua.transform.position = new Vector2(0,-4.78f);
        RecordVisual.transform.position = new Vector2(-0.4f,6);
        // The record and average markers are parked at height 6 with their scrolling script off;
        // they are re-enabled outside this code.
        RecordVisual.GetComponent<VelParx>().enabled = false;
        Media.transform.position = new Vector2(-0.38f,6f);
        Media.GetComponent<VelParx>().enabled = false;
        Player.GetComponent<GameOver>().utilizado = false;
        // Clearing visto allows the video continue to be offered again in the new round.
        Player.GetComponent<GameOver>().visto=false;
        // Resets the scroll speed to its starting value; other scripts can change it during a
        // round.
        camera.GetComponent<Velocidad>().speed = new Vector2(0,-6.5f);
        Player.GetComponent<Animator>().SetBool("Hit",false);
    }
}

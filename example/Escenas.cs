// The scenes, built in code from the game's scripts the way the editor's scenes would hold them,
// with values as an inspector would set them. Art is a blank placeholder (a plain renderer).
// Layers: 2 Ignore Raycast, 8 buildable tiles, 9 towers, 10 creeps, 11 the missile's aim.
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Escenas {
	public static void Registrar() {
		Engine.scenes["Menu"] = Menu;
		foreach (string nombre in new[] { "Forest", "Castle", "Desert", "Water" })
			Engine.scenes[nombre] = () => Nivel("Nivel", Camara(), null, true, out _);
		Engine.scenes["Premium"] = Premium;
		Engine.scenes["VuforiaBook"] = VuforiaBook;
		Engine.scenes["Monstruos"] = Monstruos;
	}

	static GameObject N(string nombre, GameObject padre = null, float x = 0, float z = 0, bool activo = true, int capa = 0) {
		var g = new GameObject(nombre) { layer = capa };
		if (padre) g.transform.parent = padre.transform;
		g.transform.position = new Vector3(x, 0, z);
		if (!activo) g.SetActive(false);
		return g;
	}
	static Collider Col(GameObject g, float radio, bool trigger = false) {
		var c = g.AddComponent<Collider>();
		c.radius = radio;
		c.isTrigger = trigger;
		return c;
	}
	static GameObject Pintar(GameObject g, Color color) {
		g.AddComponent<Renderer>().material.color = color;
		return g;
	}
	static UISlider Deslizador(string nombre, GameObject padre) { return N(nombre, padre).AddComponent<UISlider>(); }
	static AudioSource Camara() {
		var c = N("Main Camera");
		c.tag = "MainCamera";
		c.AddComponent<Camera>();
		c.transform.eulerAngles = new Vector3(90, 0, 0);
		return c.AddComponent<AudioSource>();
	}

	static void Menu() {
		Camara();
		var juego = N("Juego").AddComponent<ComenzarJuego>();
		var menu = N("MenuPrincipal");
		N("Play", menu);
		N("Premium", menu);
		N("Quit", menu).AddComponent<GoScene>().Scene = "Quit";
		N("Monstruos", menu).AddComponent<GoScene>().Scene = "Monstruos";
		var mapa = N("Mapa");
		string[] niveles = { "Forest", "Castle", "Desert", "Water" };
		float[,] lugares = { { 100, 550 }, { 700, 550 }, { 100, 50 }, { 700, 50 } };
		var destinos = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			var pieza = N(niveles[i], mapa, lugares[i, 0], lugares[i, 1], true, 2);
			pieza.tag = niveles[i];
			Col(pieza, 40);
			destinos[i] = N("Destino" + (i + 1), null, lugares[i, 0], lugares[i, 1]);
			Col(destinos[i], 20, true);
			destinos[i].AddComponent<GoLvl>().Scene = niveles[i];
		}
		var mago = N("Mago", null, 400, 560);
		mago.tag = "mago";
		Col(mago, 10);
		mago.AddComponent<NavMeshAgent>();
		mago.AddComponent<Animator>();
		mago.AddComponent<AnimTriggers>();
		var mov = mago.AddComponent<MovMesh>();
		mov.speed = 100;
		mov.Target = N("Inicio", null, 400, 560).transform;
		mov.Cuerpo = Pintar(N("Cuerpo", mago, 400, 560), Color.white);
		Col(N("JumpTrigger", null, 250, 555), 20, true);
		var libro = N("Libro", null, 400, 300);
		Col(libro, 30, true);
		var centro = libro.AddComponent<CenterBook>();
		centro.aux = juego;
		for (int i = 0; i < 5; i++) centro.Books[i] = N("Libro" + i, libro, 400, 300, false);
		for (int i = 0; i < 4; i++) centro.Gems[i] = N("Gema" + i, libro, 370 + 20 * i, 260, false);
		var libroAR = N("LibroAR", null, 400, 420);
		libroAR.tag = "Book";
		Col(libroAR, 30);
		juego.SelectLvl = mapa;
		juego.Menu = menu;
		juego.Personaje = mago;
		juego.Destino1 = destinos[0];
		juego.Destino2 = destinos[1];
		juego.Destino3 = destinos[2];
		juego.Destino4 = destinos[3];
		juego.BookDestino = libro;

		Pintar(N("Molino", null, 700, 300), Color.white).AddComponent<Rotar>().speed = 90;
		Pintar(N("Agua", null, 50, 300), new Color(0, 0, 1)).AddComponent<RotText>();
		var pajaro = N("Pajaro", null, 600, 150);
		pajaro.AddComponent<Animation>();
		var acel = pajaro.AddComponent<AcelAnim>();
		acel.AnimationName = "Volar";
		acel.speedAnim = 2;
		var vista = N("CamaraMapa");
		vista.AddComponent<Camera>();
		var viewport = vista.AddComponent<UIViewport>();
		viewport.topLeft = N("Esquina1", vista, 100, 450).transform;
		viewport.bottomRight = N("Esquina2", vista, 500, 150).transform;
	}

	// One level: the UI with its manager, and the map with the creeps' path, waves and tiles.
	static GameObject Nivel(string nombre, AudioSource musica, GameObject siguiente, bool activo, out WaveActive oleadas) {
		var raiz = N(nombre, null, 0, 0, activo);
		var ui = N("UI", raiz);
		var mapa = N("Mapa", raiz);
		var prefabs = N("Prefabs", raiz, 0, 0, false);

		var fin = N("Fin", mapa, 750, 300);
		Col(fin, 20, true);
		fin.AddComponent<EndObject>().EnemyLayer = 10;
		var curva = N("Curva", mapa, 400, 300);
		Col(curva, 10, true);
		curva.AddComponent<MeshPractice>().SigTarget = fin.transform;
		var suelo = N("Suelo", mapa);
		suelo.transform.position = new Vector3(400, -2050, 300);
		Col(suelo, 2000);
		float[,] casillas = { { 300, 380 }, { 380, 380 }, { 460, 380 }, { 300, 220 }, { 380, 220 } };
		for (int i = 0; i < 5; i++) Col(Pintar(N("Casilla" + (i + 1), mapa, casillas[i, 0], casillas[i, 1], true, 8), new Color(0.5f, 0.5f, 0.5f)), 30);

		var ola = N("Oleadas", mapa, 50, 300);
		oleadas = ola.AddComponent<WaveActive>();
		oleadas.DelayWave = 3;
		oleadas.DelayCreeps = 0.5f;
		oleadas.Target = curva.transform;
		oleadas.NivelDesactivar = raiz;
		oleadas.NivelActivar = siguiente;
		for (int w = 0; w < 2; w++) {
			var wave = N("Wave" + (w + 1), ola, 50, 300);
			for (int i = 0; i < (w == 0 ? 3 : 30); i++) Creep("Creep" + i, wave, i % 2 == 0, false);
			oleadas.Waves.Add(wave);
		}
		var generador = N("Generador", ola, 50, 300).AddComponent<CreateWaves>();
		generador.DelayWave = 6;
		generador.DelayCreeps = 1;
		generador.Target = curva.transform;
		var conLinea = Creep("CreepLinea", prefabs, true, true);
		var conBarra = Creep("CreepBarra", prefabs, false, true);
		generador.Matrix = new[] {
			new CreateWaves.Matriz { Element = new[] { conLinea, conBarra } },
			new CreateWaves.Matriz { Element = new[] { conBarra } } };

		N("Vidas", ui).AddComponent<UILabel>().gameObject.AddComponent<ShowLife>();
		N("Oro", ui).AddComponent<UILabel>().gameObject.AddComponent<ShowMoney>();
		N("Tiempo", ui).AddComponent<UILabel>().gameObject.AddComponent<ShowTimeWAVE>().time = oleadas;
		var etiqueta = N("Oleada", ui);
		etiqueta.AddComponent<UILabel>();
		var tween = etiqueta.AddComponent<ActivateTween>();
		tween.FactorResta = 2;
		tween.to = 0;
		oleadas.WaveLabel = etiqueta;

		var gestor = N("Gestor", ui);
		var rayo = gestor.AddComponent<RayTower>();
		var menuConstruir = N("MenuConstruir", ui, 0, 0, false);
		var menuUpgrade = N("MenuUpgrade", ui, 0, 0, false);
		var menuFinal = N("MenuFinal", ui, 0, 0, false);
		var opciones = N("Opciones", ui, 0, 0, false);
		rayo.OroInicial = 300;
		rayo.Supgrade = menuUpgrade.AddComponent<SpriteRenderer>();
		rayo.Sprfinal = menuFinal.AddComponent<SpriteRenderer>();
		rayo.MenuUpgrade = menuUpgrade;
		rayo.MenuMultiUpgrade = N("MenuMultiUpgrade", ui, 0, 0, false);
		rayo.MenuUpFinal = menuFinal;
		rayo.VolumeSlider = Deslizador("Volumen", menuUpgrade);
		rayo.SpeedSlider = Deslizador("Velocidad", menuUpgrade);
		rayo.VolumeSlider2 = Deslizador("Volumen2", menuFinal);
		rayo.SpeedSlider2 = Deslizador("Velocidad2", menuFinal);
		rayo.ColorConstruible = new Color(0, 1, 0);
		rayo.ColorNoConstruible = new Color(1, 0, 0);
		rayo.LayerConstruible = 8;
		rayo.LayerTower = 9;

		var seleccion = gestor.AddComponent<TowerSelect>();
		seleccion.MenuConstruir = menuConstruir;
		seleccion.SpriteTowerMenuConstruir = menuConstruir.AddComponent<SpriteRenderer>();
		var basica = Torre("Torre", prefabs, 50, false);
		var mejora = Torre("TorreMejorada", prefabs, 50, false);
		var misil = Torre("TorreMisil", prefabs, 60, true);
		var hielo = Torre("TorreHielo", prefabs, 60, true);
		var aturdir = Torre("TorreAturdir", prefabs, 60, true);
		var area = Torre("TorreArea", prefabs, 60, true);
		var rapida = Apoyo("TorreRapida", prefabs).AddComponent<HasteTower>();
		var fuego = Apoyo("TorreFuego", prefabs).AddComponent<TowerFire>();
		rapida.LayerTower = fuego.LayerTower = 9;
		basica.AddComponent<UpgradeTower>().TowerUpgrade = mejora;
		basica.GetComponent<UpgradeTower>().ToUpgrade = new Sprite { name = "Mejora" };
		mejora.AddComponent<MultiUpgrade>().TowerUpgrade = new[] { misil, hielo, aturdir, area };
		var controlMisil = misil.transform.GetChild(1).GetComponent<ControlTower>();
		controlMisil.DisparoProyectil = true;
		controlMisil.TargetProyectil = N("Blanco", misil, 0, 60, true, 11);
		Col(controlMisil.TargetProyectil, 5, true);
		var balaHielo = hielo.transform.GetChild(1).GetComponent<ControlTower>().Bullet;
		balaHielo.GetComponent<Bullet>().Daño = 2;
		balaHielo.GetComponent<Bullet>().DelayDestruction = 10;
		balaHielo.GetComponent<Bullet>().AOE = true;
		balaHielo.collider.radius = 40;
		var congelar = balaHielo.AddComponent<BulletFreeze>();
		congelar.EnemyLayer = 10;
		congelar.colorfreez = new Color(0, 0.5f, 1);
		var controlAturdir = aturdir.transform.GetChild(1).GetComponent<ControlTower>();
		controlAturdir.DelayBullet = 2;
		controlAturdir.Bullet.GetComponent<Bullet>().DelayDestruction = 1.5f;
		controlAturdir.Bullet.AddComponent<BulletStun>().EnemyLayer = 10;
		var balaArea = area.transform.GetChild(1).GetComponent<ControlTower>().Bullet;
		balaArea.GetComponent<Bullet>().AOE = true;
		balaArea.GetComponent<Bullet>().Explosion = N("Explosion", balaArea, 0, 0, false);
		seleccion.PrefabTower = new[] { basica, rapida.transform.parent.gameObject, fuego.transform.parent.gameObject, area };
		seleccion.SpriteTower1 = new Sprite { name = "Torre" };
		seleccion.SpriteTower2 = new Sprite { name = "TorreRapida" };
		seleccion.SpriteTower3 = new Sprite { name = "TorreFuego" };
		seleccion.SpriteTower4 = new Sprite { name = "TorreArea" };
		for (int i = 0; i < 4; i++) {
			seleccion.BuildTower[i] = N("Fantasma" + (i + 1), raiz, 0, 0, false);
			Pintar(N("Modelo", seleccion.BuildTower[i]), Color.white);
		}
		rayo.TowerTarget = seleccion.BuildTower[0];

		gestor.AddComponent<TowerInTarget>();
		gestor.AddComponent<Lose>().MenuLose = N("MenuLose", ui, 0, 0, false);
		var sonido = gestor.AddComponent<SoundBase>();
		sonido.AudioCamara = musica;
		sonido.OptionsBase = opciones;
		sonido.Nivel = mapa;
		sonido.SpeedAudio = Deslizador("VelocidadMusica", opciones);
		sonido.VolumeAudio = Deslizador("VolumenMusica", opciones);
		sonido.WavePadre = new[] { oleadas };
		return raiz;
	}

	static GameObject Creep(string nombre, GameObject padre, bool linea, bool activo) {
		var c = N(nombre, padre, 50, 300, activo, 10);
		Col(c, 10);
		c.AddComponent<NavMeshAgent>();
		c.AddComponent<Animator>();
		var mov = c.AddComponent<MovMesh>();
		mov.speed = linea ? 60 : 50;
		mov.Cuerpo = Pintar(N("Cuerpo", c, 50, 300), new Color(1, 0, 0));
		var hp = c.AddComponent<HpTransform>();
		hp.Reward = 10;
		hp.HpTotal = 30;
		if (linea) {
			var barra = N("Hp", c, 50, 300);
			var l = N("Linea", barra, 50, 300);
			l.AddComponent<LineRenderer>();
			l.AddComponent<LinerRender2>().PosB = N("PosB", barra, 70, 300);
			hp.NuevoHp = l.transform;
		} else {
			hp.CanvasHp = N("CanvasHp", c, 50, 300);
			hp.CanvasHp.AddComponent<Canvas>();
			hp.CanvasHp.AddComponent<LookHp>();
			hp.CanvasHp.AddComponent<Scrollbar>();
		}
		return c;
	}

	// A shooting tower: child 0 its base, child 1 the turret with its AudioSource, range and bullet.
	static GameObject Torre(string nombre, GameObject prefabs, float precio, bool final) {
		var t = N(nombre, prefabs, 0, 0, true, 9);
		Col(t, 35);
		var dinero = t.AddComponent<MoneyTower>();
		dinero.PriceBuy = precio;
		dinero.PriceSell = precio / 2;
		if (final) t.AddComponent<Mostrarse>().Imagen = new Sprite { name = nombre };
		Pintar(N("Base", t), Color.white);
		var torreta = N("Torreta", t);
		torreta.AddComponent<AudioSource>();
		Col(torreta, 150, true);
		var control = torreta.AddComponent<ControlTower>();
		control.LayerEnemy = 10;
		control.DelayBullet = 0.5f;
		control.PosicionDisparo = torreta.transform;
		control.Bullet = N("Bala", torreta, 0, 0, false);
		Col(control.Bullet, 6, true);
		Pintar(N("Modelo", control.Bullet), Color.white);
		var bala = control.Bullet.AddComponent<Bullet>();
		bala.Daño = 15;
		bala.speed = 800;
		bala.LayerEnemy = 10;
		bala.DelayDestruction = 0.4f;
		t.AddComponent<StateTower>().state = control;
		return t;
	}

	// A support tower: child 1 carries the effect with its own trigger.
	static GameObject Apoyo(string nombre, GameObject prefabs) {
		var t = N(nombre, prefabs, 0, 0, true, 9);
		Col(t, 35);
		t.AddComponent<MoneyTower>().PriceBuy = 40;
		t.GetComponent<MoneyTower>().PriceSell = 20;
		t.AddComponent<Mostrarse>().Imagen = new Sprite { name = nombre };
		Pintar(N("Base", t), Color.white);
		var efecto = N("Efecto", t);
		Col(efecto, 100, true);
		t.AddComponent<SpecialSell>().aux = efecto;
		return efecto;
	}

	static void Premium() {
		var musica = Camara();
		var segundo = Nivel("Nivel2", musica, N("Final", null, 0, 0, false), false, out _);
		Nivel("Nivel1", musica, segundo, true, out _);
	}

	static void VuforiaBook() {
		var camara = Camara();
		camara.gameObject.AddComponent<BackgroundPlaneBehaviour>();
		camara.gameObject.AddComponent<CloudRecoBehaviour>();
		camara.gameObject.AddComponent<FlashCel>();
		var objetivo = N("Cilindro");
		objetivo.AddComponent<CylinderTargetBehaviour>();
		objetivo.AddComponent<DefaultTrackableEventHandler>();
		var book = N("book", objetivo, 400, 300);
		book.AddComponent<Animation>();
		Col(book, 40);
		var libro = objetivo.AddComponent<InteractiveGoldenBook>();
		libro.Delay = 2;
		libro.lVL = Nivel("Nivel", camara, null, false, out libro.wave);
		libro.lVL.transform.parent = objetivo.transform;
	}

	static void Monstruos() {
		Camara();
		var book = N("book", null, 400, 300);
		book.AddComponent<Animation>();
		Col(book, 60);
		Col(N("HojaD", null, 650, 300), 40);
		Col(N("HojaI", null, 150, 300), 40);
		var libro = N("Libro").AddComponent<InteractiveBook>();
		libro.Hoja1 = Pintar(N("Hoja1", null, 440, 300, false), Color.white);
		libro.Hoja2 = Pintar(N("Hoja2", null, 440, 300, false), Color.white);
		libro.Hoja3 = Pintar(N("Hoja3", null, 360, 300, false), Color.white);
		libro.Hoja4 = Pintar(N("Hoja4", null, 360, 300, false), Color.white);
		libro.Monsters = N("Monsters", null, 400, 300);
		var album = N("Album", null, 400, 100);
		for (int i = 0; i < 3; i++) {
			N("Monstruo" + i, libro.Monsters, 400, 300, false);
			N("Pagina" + i, album, 400, 100, i == 0);
		}
		N("Paginas").AddComponent<ChangeBookPag>().Book = album;
		N("Volver").AddComponent<GoScene>().Scene = "Menu";
	}
}

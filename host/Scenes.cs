// The scenes that the scripts were written for, built in code: each object named, tagged and wired
// as its scripts expect, as the editor would have laid them out. Art is blank: a Sprite or Texture2D
// named after its field.
using UnityEngine;

public static class Scenes {
	public static GameObject menu;

	public static void Register() {
		Engine.scenes["Menu"] = BuildMenu;
		foreach (string level in new[] { "Roket4", "Roket8", "Roket" }) {
			// Each builder keeps its own copy of the name, so loading Roket8 calls
			// BuildLevel("Roket8"), which sets the tier flags and skor's loadinglevel from it.
			string name = level;
			Engine.scenes[name] = () => BuildLevel(name);
		}
	}

	static GameObject Make(string name, float x, float y, float z, GameObject parent = null) {
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		// The offset is local: a child's world position is its parent's plus this, so sol at
		// (-5.34, 0, 6) under the camera at (0, 10, -10) sits at (-5.34, 10, -4).
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static Collider Box(GameObject o, float width, float height, float depth, bool trigger = true) {
		Collider c = o.AddComponent<Collider>();
		// The size is scaled by localScale when overlaps and rays are tested. Boxes are triggers
		// unless false is passed; only the player, the bars and the solid Yildiz get solid ones.
		c.size = new Vector3(width, height, depth);
		c.isTrigger = trigger;
		return c;
	}

	static SpriteRenderer Art(GameObject o) {
		SpriteRenderer r = o.AddComponent<SpriteRenderer>();
		// Each sprite is a fresh blank one named after its object, the name Show prints for it.
		r.sprite = new Sprite { name = o.name };
		return r;
	}

	static Texture2D Tex(string name) {
		return new Texture2D { name = name };
	}

	static UISprite Widget(string name) {
		UISprite s = new GameObject(name).AddComponent<UISprite>();
		s.spriteName = name;
		return s;
	}

	static UILabel Label(string name) {
		return new GameObject(name).AddComponent<UILabel>();
	}

	static void BuildMenu() {
		// Press reaches this object's Menu through the static menu. The widgets below are root
		// objects of their own, linked to Menu only through its fields.
		menu = new GameObject("Menu");
		Menu m = menu.AddComponent<Menu>();
		menu.AddComponent<Parasistem>();
		menu.AddComponent<Soundmanager>();
		menu.AddComponent<sespr>();
		menu.AddComponent<AudioSource>();
		m.highcod = Widget("highcod").transform;
		m.opcod = Widget("opcod").transform;
		m.roketsecmeesccol = Widget("roketsecmeesccol").transform;
		m.modsecmeesccol = Widget("modsecmeesccol").transform;
		m.yildizpara = Label("yildizpara");
		m.eng = Widget("eng");
		m.tr = Widget("tr");
		m.soundcheck = new GameObject("soundcheck").AddComponent<UICheckbox>();
		m.cr80c = Widget("cr80c");
		m.cr120c = Widget("cr120c");
		m.select = Widget("select");
		m.selecttr = Widget("selecttr");
		m.selectyazi = Label("selectyazi");
		m.yildsl = Widget("yildsl").transform;
		m.skorlar = new UILabel[5];
		for (int i = 0; i < 5; i++)
			m.skorlar[i] = Label("skorlar" + i);
		// Each language array starts with the select or selecttr widget's own transform, the same
		// object its field holds, then two plain labels.
		m.langeng = new[] { m.select.transform, Label("langeng0").transform, Label("langeng1").transform };
		m.langtr = new[] { m.selecttr.transform, Label("langtr0").transform, Label("langtr1").transform };
	}

	// Roket4, Roket8 and Roket differ only in the ship's tier and the level's own name.
	static void BuildLevel(string level) {
		// Camera.main needs both the MainCamera tag and the Camera component; camera in lower case
		// is a separate script.
		GameObject cam = Make("Main Camera", 0, 10, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<camera>();
		GameObject sol = Make("sol", -5.34f, 0, 6, cam), sag = Make("sag", 5.34f, 0, 6, cam);
		// On the default 640×960 screen 30 pixels make a unit, so the view is about 21.33 units
		// wide and 32 high; each 10.67-wide box, centred 5.34 either side of the camera, covers
		// one half of it at full height.
		Box(sol, 10.67f, 32, 1);
		Box(sag, 10.67f, 32, 1);
		GameObject tts = Make("tts", 0, 0, 5, cam), tuto = Make("tuto", 0, 0, 4, cam);
		// 24 by 32 covers the whole default view with width to spare, so a ray along the view from
		// any screen point passes through these triggers.
		Box(tts, 24, 32, 1);
		Box(tuto, 24, 32, 1);
		GameObject pause = Make("pause", 8, 14, 5, cam), resume = Make("resume", 0, 2, 5, cam);
		GameObject mainmenu = Make("mainmenu", 0, -2, 5, cam), restart = Make("restart", 0, -8, 5, cam);
		GameObject slowcol = Make("slowcol", -8, -13, 5, cam), boost = Make("Boost", 8, -13, 5, cam);
		// Each button is a 3-by-3 trigger, 90 pixels square on the default screen. The four set
		// inactive cannot be found by GameObject.Find, so click answers no live object for them
		// while they stay inactive.
		foreach (GameObject button in new[] { pause, resume, mainmenu, restart, slowcol, boost })
			Box(button, 3, 3, 1);
		pause.active = resume.active = mainmenu.active = restart.active = false;

		GameObject player = Make("Player", 0, 0, 0);
		player.tag = "Player";
		// The box is solid, so overlaps with the bars and the solid Yildiz send OnCollisionEnter,
		// and with the triggers OnTriggerEnter.
		Box(player, 1.5f, 2, 2, false);
		SpriteRenderer look = Art(player);
		// The sprite is renamed after Art names it Player; playernormal below is this same Sprite
		// object.
		look.sprite.name = "playernormal";
		player.AddComponent<AudioSource>();
		Player p = player.AddComponent<Player>();
		p.cr40 = level == "Roket4";
		p.cr80 = level == "Roket8";
		p.cr120 = level == "Roket";
		p.magnetsure = 10;
		p.gorunmezliksure = 10;
		p.playerhide = new Sprite { name = "playerhide" };
		p.playernormal = look.sprite;
		p.atessol = Make("atessol", -0.5f, -1.2f, 0, player);
		p.atessag = Make("atessag", 0.5f, -1.2f, 0, player);
		// Both start at zero scale, which Show prints for them.
		p.atessol.transform.localScale = p.atessag.transform.localScale = new Vector3(0, 0, 0);
		Art(p.atessol);
		Art(p.atessag);
		p.ates = Art(Make("ates", 0, -1.5f, 0, player));
		p.sa = sag;
		p.so = sol;
		p.patlama = Make("patlama", 0, 0, 0, player);
		Art(p.patlama);
		p.animator = p.patlama.AddComponent<Animator>();
		GameObject hideanim = Make("hideanimator", 0, 0, 0, player), magnetanim = Make("magnetanimator", 0, 0, 0, player);
		p.hideanimator = hideanim.AddComponent<Animator>();
		p.exprenderer = Art(hideanim);
		p.magnetanimator = magnetanim.AddComponent<Animator>();
		p.magnetanimrenderer = Art(magnetanim);
		p.magnetgorunum = Art(Make("magnetgorunum", 0, 0, 0, player));
		// Its renderer starts disabled, so Show leaves it out.
		p.magnetgorunum.enabled = false;
		p.duman = Make("duman", 0, -1.5f, 0, player).AddComponent<ParticleEmitter>();
		p.motion = Make("motion", 0, -1.5f, 0, player).AddComponent<ParticleEmitter>();
		p.magnetsound = Make("magnetsound", 0, 0, 0, player).AddComponent<AudioSource>();
		p.hidesound = Make("hidesound", 0, 0, 0, player).AddComponent<AudioSource>();

		GameObject malan = Make("malan", 0, -1, 0), gileri = Make("gileri", 0, -10, 0);
		malan.tag = "malan";
		malan.AddComponent<tpx>().playera = player.transform;
		SmoothFollow follow = gileri.AddComponent<SmoothFollow>();
		follow.target = player.transform;
		follow.height = -10;
		// Box returns the collider it adds, so the array holds malan's 12-by-12 trigger and
		// gileri's 30-wide strip.
		p.ignorecolliders = new[] { Box(malan, 12, 12, 6), Box(gileri, 30, 1, 6) };
		Box(Make("CT", 0, 3, 0), 30, 0.5f, 6);

		PlatformSpawn spawn = Make("PlatformSpawn", 0, 0, 0).AddComponent<PlatformSpawn>();
		GameObject[] platforms = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// The platforms start at y 25, 50 and 75, at z 1.58746, still within the 2 units of
			// depth overlap that the bars' and the player's half depths allow.
			platforms[i] = Make("p" + (i + 1), 0, 25 * (i + 1), 1.58746f);
			foreach (float x in new[] { -12f, 12f }) {
				// A 20-wide bar centred at x -12 or 12 spans 2 to 22 on its side, leaving a gap
				// from -2 to 2.
				GameObject bar = Make("bar", x, 0, 0, platforms[i]);
				bar.tag = "Enemy";
				Art(bar);
				Box(bar, 20, 1, 2, false);
			}
			// This trigger, named after the platform's number, is 4 wide and fills exactly that
			// gap.
			Box(Make("" + (i + 1), 0, 0, 0, platforms[i]), 4, 1, 6);
		}
		spawn.p1 = platforms[0];
		spawn.p2 = platforms[1];
		spawn.p3 = platforms[2];

		Arkaplantasima background = Make("Arkaplantasima", 0, 0, 0).AddComponent<Arkaplantasima>();
		Transform[] tiles = new Transform[3];
		for (int i = 0; i < 3; i++) {
			// Tiles start at y 0, 45 and 90, z 27. The marker's offset (0, 30, -27) puts it at
			// world z 0, level with the player, at y 30, 75 and 120.
			GameObject tile = Make("a" + (i + 1), 0, 45 * i, 27);
			Art(tile);
			GameObject mark = Make("bg" + (i + 1), 0, 30, -27, tile);
			mark.tag = "arkaplan";
			Box(mark, 30, 1, 6);
			tiles[i] = tile.transform;
		}
		background.a1 = tiles[0];
		background.a2 = tiles[1];
		background.a3 = tiles[2];
		GameObject planet = Make("Gezegen", 0, 40, 10);
		Art(planet);
		Gezegen g = planet.AddComponent<Gezegen>();
		g.Playert = player.transform;
		g.gezegenler = new[] { new Sprite { name = "gezegenler0" }, new Sprite { name = "gezegenler1" }, new Sprite { name = "gezegenler2" } };

		GameObject meteor = Make("Goktasi", 0, -200, 2);
		meteor.tag = "Enemy";
		Art(meteor);
		Box(meteor, 2, 2, 4);
		meteor.AddComponent<Goktasi>().playert = player.transform;
		meteor.AddComponent<Gokhiz>();

		GameObject star = Make("yildiz", 0, 15, 0.1f);
		Art(star);
		Box(star, 1, 1, 2);
		star.AddComponent<AudioSource>();
		star.AddComponent<Yildizdest>();
		star.AddComponent<Magnet>();
		GameObject band = Make("Starcol", 0, 15, 0.1f);
		Box(band, 30, 0.5f, 2);
		band.AddComponent<Starcol>().s = star.transform;
		GameObject solid = Make("Yildiz", 3, 20, 0.1f);
		Art(solid);
		Box(solid, 1, 1, 2, false);
		solid.AddComponent<Yildiz>().playert = player.transform;

		GameObject magnet = Make("Magnet", -4, 60, 0.1f);
		magnet.tag = "Magnet";
		Art(magnet);
		Box(magnet, 1.5f, 1.5f, 2);
		magnet.AddComponent<AudioSource>();
		magnet.AddComponent<Magnetenab>().playert = player.transform;
		GameObject hide = Make("hs", 4, 110, 0.1f);
		hide.tag = "hs";
		Art(hide);
		Box(hide, 1.5f, 1.5f, 2);
		hide.AddComponent<AudioSource>();
		hide.AddComponent<Gorunmez>().playert = player.transform;
		hide.AddComponent<hidedest>();
		GameObject line = Make("DestroyLine", 0, -30, 0);
		Box(line, 30, 1, 6);
		line.AddComponent<kutu>();

		GameObject prefabs = Make("booststars", 0, 0, 0);
		// The holder is inactive, so the groups and their nine stars get no Awake, Start or
		// Update, no physics and cannot be found; an Instantiate copy of a group has no parent and
		// is therefore active.
		prefabs.active = false;
		GameObject[] booststars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			booststars[i] = Make("booststar" + i, 0, 0, 0, prefabs);
			for (int k = 0; k < 3; k++) {
				// Stars sit at x -2, 0 and 2, and star k of group i is raised by k times i: group
				// 0 is flat, group 1 climbs 0, 1, 2 and group 2 climbs 0, 2, 4.
				GameObject boostStar = Make("boostyildiz", 2 * k - 2, k * i, 0, booststars[i]);
				Art(boostStar);
				Box(boostStar, 1, 1, 2);
				boostStar.AddComponent<AudioSource>();
				boostStar.AddComponent<Yildizdest>().group = true;
				boostStar.AddComponent<Destroy>();
			}
		}

		// Camera children at z 8 sit at world z -2, between the camera and the play field.
		GameObject ttbg = Make("ttbg", 0, 0, 8, cam), pausebg = Make("pausebg", 0, 0, 8, cam), skorbg = Make("skorbg", 0, 0, 8, cam);
		Art(ttbg);
		Art(pausebg);
		Art(skorbg);
		pausebg.active = skorbg.active = false;
		GameObject boostsprite = Make("boostsprite", 8, -10, 8, cam);
		skor s = Make("skor", 0, 0, 0).AddComponent<skor>();
		s.skorkatsayi = 1;
		s.x = 0.1f;
		s.y = 0.02f;
		s.ymenu = 0.05f;
		s.restartx = 0.35f;
		s.restarty = 0.7f;
		s.skormenux = 0.12f;
		s.skormenuy = 0.1f;
		s.xt1 = s.xt2 = s.xt3 = 0.5f;
		s.yt1 = 0.35f;
		s.yt2 = 0.43f;
		s.yt3 = 0.52f;
		s.gmx = 0.15f;
		s.gmy = 0.22f;
		s.st = new GUIStyle();
		s.text = new GUIStyle();
		s.gameover = Tex("gameover");
		s.gameovertr = Tex("gameovertr");
		s.skormenu = Tex("skormenu");
		s.skormenutr = Tex("skormenutr");
		s.restart = Tex("restart");
		s.yildiz = Tex("yildiz");
		s.rs = restart;
		s.bg = skorbg;
		// btn and boostsound are two AudioSources on one object; the audio property returns the
		// first one found, btn.
		s.btn = s.gameObject.AddComponent<AudioSource>();
		s.boostsound = s.gameObject.AddComponent<AudioSource>();
		s.loadinglevel = level;
		s.booststars = booststars;
		s.pt = player.transform;
		s.bt = boost;
		s.boostsprite = Art(boostsprite);
		s.boostanim = boostsprite.AddComponent<Animator>();
		s.blueboost = Art(Make("blueboost", 8, -11, 8, cam));
		s.boostdoldu = Art(Make("boostdoldu", 8, -12, 8, cam));
		s.progressboost = new Sprite[26];
		for (int i = 0; i < 26; i++)
			s.progressboost[i] = new Sprite { name = "progressboost" + i };

		Pause ps = Make("Pause", 0, 0, 0).AddComponent<Pause>();
		ps.pauses = Tex("pauses");
		ps.resumes = Tex("resumes");
		ps.mainmenu = Tex("mainmenu");
		ps.resumestr = Tex("resumestr");
		ps.mainmenutr = Tex("mainmenutr");
		ps.px = 0.83f;
		ps.rx = 0.25f;
		ps.ry = 0.43f;
		ps.mx = 0.05f;
		ps.my = 0.54f;
		ps.pausegm = pause;
		ps.resume = resume;
		ps.main = mainmenu;
		ps.bg = pausebg;
		ps.btn = ps.gameObject.AddComponent<AudioSource>();

		TTPlay tt = Make("TTPlay", 0, 0, 0).AddComponent<TTPlay>();
		tt.tscreen = Tex("tscreen");
		tt.tscreentr = Tex("tscreentr");
		tt.x = 0.08f;
		tt.y = 0.1f;
		tt.muzik = tt.gameObject.AddComponent<AudioSource>();
		tt.bg = ttbg;
		tt.tts = tts;

		tutorial tu = Make("tutorial", 0, 0, 0).AddComponent<tutorial>();
		tu.tut = new GUIStyle();
		tu.tut1 = Tex("tut1");
		tu.tut2 = Tex("tut2");
		tu.tut3 = Tex("tut3");
		tu.tut4 = Tex("tut4");
		tu.tut5 = Tex("tut5");
		tu.tuto = tuto;

		GameObject slowanim = Make("slowanim", -8, -10, 8, cam), slowetraf = Make("slowetraf", -8, -13, 8, cam);
		SlowDown sd = Make("SlowDown", 0, 0, 0).AddComponent<SlowDown>();
		sd.slowdownsure = 6;
		sd.yenilenmesure = 10;
		sd.sdmusic = sd.gameObject.AddComponent<AudioSource>();
		sd.sdrewind = sd.gameObject.AddComponent<AudioSource>();
		// The same AudioSource as tt.muzik, so two scripts hold one source.
		sd.arkaplanmsc = tt.muzik;
		sd.slowdownsprite = Art(slowcol);
		// slowcol's collider is the 3-by-3 trigger added with the other buttons; its sprite
		// renderer is added only here.
		sd.slowdowncollider = slowcol.collider;
		sd.slowanim = slowanim.AddComponent<Animator>();
		sd.slowanimsp = Art(slowanim);
		sd.slowetraf = slowetraf.AddComponent<Animator>();
		sd.slowetrafsp = Art(slowetraf);

		GameObject mavi = Make("mavi", -4, 14, 8, cam), kirmizi = Make("kirmizi", 4, 14, 8, cam);
		progressbar bars = Make("progressbar", 0, 0, 0).AddComponent<progressbar>();
		bars.mavi = mavi.AddComponent<Animator>();
		bars.kirmizi = kirmizi.AddComponent<Animator>();
		bars.mavirenderer = Art(mavi);
		bars.kirmizirenderer = Art(kirmizi);
		protabopti tab = Make("protabopti", 0, 0, 0).AddComponent<protabopti>();
		// mavi and kirmizi are reached both through progressbar's animators and renderers and
		// through protabopti's transforms.
		tab.b1 = mavi.transform;
		tab.b2 = kirmizi.transform;
		GameObject fill = Make("gucdolma", -4, 13, 8, cam), fill2 = Make("gucdolmaa", 4, 13, 8, cam);
		Art(fill);
		fill.AddComponent<gucdolma>();
		Art(fill2);
		fill2.AddComponent<gucdolmaa>();
		GameObject rate = Make("fps", 0, 0, 0);
		rate.AddComponent<GUIText>();
		rate.AddComponent<fps>();
	}
}

using UnityEngine;
using System;
using config.ex;
using core.ex;
using valvanor.log;
using valvanor.unicore;
using valvanor.asset;
using valvanor.util;
using asset_ex = asset.ex;
using com.evlalix.effect;
using com.evlalix.network;

/// <summary>
/// Initializer.
/// This class is running as 1-object-static-instance.
/// </summary>
public class Initializer : SingletonBehaviour<Initializer> {
	public static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(Initializer));
	public SimulationMode simulationMode = SimulationMode.DEV;
	public ServerId serverId;
	public ParticleElementPool particlePool;
	public TextAsset[] initialAssets;
	public string testBeginTag;
	
	/// <summary>
	/// Returns null when no bundled asset matches. Null entries are logged and skipped.
	/// </summary>
	public byte[] GetTextAsset(string name) {
		foreach(TextAsset asset in initialAssets) {
			if(asset == null) {
				log.Error("Null element");
			} else if(asset.name.EqualsEx(name)) {
				return asset.bytes;
			}
		}
		return null;
	}
	
	/// <summary>
	/// The url is relative to the CDN root. On a cache miss it uses the bundled TextAsset named
	/// like the file without its extension, and the result may still be null. Only when no
	/// Initializer instance exists does it prompt and retry.
	/// </summary>
	public static void GetBytes(string url, Action<byte[]> callback) {
		Cdn.Cache.GetBytes(url, bytes=>{
			if(bytes != null) {
				callback.Call(bytes);
			} else if(SingletonBehaviour<Initializer>.Instance != null) {
				bytes = SingletonBehaviour<Initializer>.Instance.GetTextAsset(url.GetFileNameWithoutExt());
				callback.Call(bytes);
			} else {
				RetryGetBytes(url, callback);
			}
		});
	}
	
	private static void RetryGetBytes(string url, Action<byte[]> callback) {
		string msg = string.Format("Can't access {0}", url);
		SceneBase.log.Warn(msg);
		// Retries after the warning is dismissed, so it keeps prompting for as long as the fetch
		// fails.
		MessagePopup.Open(Message.Get("WARNING"), msg, Message.Get("OK"), p=> {
			GetBytes(url, callback);
		});
	}
	
	protected override void AwakeImpl() {
		PlatformMethods.inst = new AndroidPlatformMethods();
		if(Platform.isDebug) {
			QUARIZA.Setting.Zone = BuildConfig.ZONE;
		}
		if(Platform.isBuild) {
			// Built players serve CDN data from the local cache, while the editor points at the
			// editor CDN.
			Cdn.Cache.ToLocal();
		} else {
			asset_ex.EditorAssetLoaderEx.SetEditorCdn();
		}
		CrittercismBridge.Init ();
		Platform.Init();
		Cdn.SetCdnServer(string.Empty);
		QUARIZA.Core.TimeoutInMillisecs = 20000;

		// Add Excluded Scene Here
		SceneStack.AddExclude("login");
		SceneStack.AddExclude("download");
		SceneStack.AddExclude("battle");
		SceneStack.AddExclude("explore");
		SceneStack.AddExclude("transition");

		Application.targetFrameRate = 41;
		// Global hook that spawns a particle on every UI click. OnDestroyImpl clears it.
		UICamera.onClick = SpawnClickEffect;
		InitTable();
		WebDownloader.UseSecureHttp();
	}
	
	// coded inorder for pausing is not possible on Start();
	private void Start () {
		// Prepare has completed.
		AppsflyerBridge.Init ();
		PlatformBridge.Inst.Init ();
	}
	
	protected override void OnDestroyImpl() {
		// Clears the hook only if it still points at this handler, so a hook set elsewhere
		// survives.
		if (UICamera.onClick == SpawnClickEffect) {
			UICamera.onClick = null;
		}
	}
	
	/// <summary>
	/// Loads the lexicon and audio groups and sets the languages.
	/// </summary>
	public void InitTable() {
		// Text and audio tables load before the language is applied.
		LoadLexicon();
		AudioGroup.Reload();

		SystemLanguage language = LanguagePopup.GetLanguage();
		Message.SetMotherLanguage(SystemLanguage.English);
		Message.SetLanguage(language);
	}	

	public void Dispose() {
		EventComponent.Clear();
		PopupManager.CloseAll();
		// release references and networks
		TutorialManager.Instance.Dispose();
		Navigator.Instance.Dispose();
		// Net is destroyed and its reference cleared only when it is a Component.
		Component component=Net.Instance as Component;
		if(component != null) {
			component.gameObject.DestroyEx();
			Net.Instance = null;
		}
		
		// move this to download scene
	    
		GameObject o=new GameObject("Destroy");
		// Moving under a new scene-bound root makes this object unload with the scene when the
		// download scene loads.
		transform.parent=o.transform;
		Application.LoadLevel("download");
	}

	private void OnApplicationPause(bool pause) {
	}

	//---------------------------------------------------------
	#region ## Gesture & Particle Presentation ##
	//---------------------------------------------------------

	// 라이브러리에서 누르는 곳 정보를 가져온다
	// 라이브러리가 따로 씬을 넘어도 지속되다
	// 이 곳에서 이펙트에 대한 정보만 다룸.
	private void SpawnClickEffect(GameObject o) {
		// A click that hits no UI object spawns no effect.
		if (UICamera.hoveredObject == null) {
			return;
		}
		Vector3 position = UICamera.lastWorldPosition;
		Camera uiCamera=UnityEngine.Camera.main;
		Camera renderCamera=CameraEx.GetCamera(gameObject.layer);
		// When the main camera differs from the camera rendering this layer, the screen position
		// is remapped through the render camera at z 0.
		if(renderCamera != null && uiCamera != null && uiCamera != renderCamera) {
			position=renderCamera.ScreenToWorldPoint(new Vector3(UICamera.lastEventPosition.x, UICamera.lastEventPosition.y, 0));
		}
		
		ParticleElement effectCache = particlePool.GetCache();
		// Lets the effect run even when the time scale is zero.
		effectCache.ignoreTimeScale = true;
		effectCache.transform.position = position;

		effectCache.Play();
	}
	#endregion

	public static void LoadLexicon() {
		// Clearing first keeps a reload from stacking entries. The main lexicon goes through
		// AddLexicon and the rest through AddAltLexicon.
		Message.Clear();
		GetBytes("res/table/lexicon.csv", bytes=> Message.AddLexicon(bytes));
		string[] files = new string[] { 
			"res/table/lex/intro.csv",
			"res/table/lex/arena.csv",
			"res/table/lex/text.csv",
			"res/table/lex/chaos.csv",
			"res/table/lex/city.csv",
			"res/table/lex/friend.csv",
			"res/table/lex/legion.csv",
			"res/table/lex/pack.csv",
			"res/table/lex/pub.csv",
			"res/table/lex/skill.csv",
			"res/table/lex/smithy.csv",
			"res/table/lex/token.csv",
			"res/table/lex/vip.csv",
			"res/table/lex/wiki.csv",
			"res/table/lex/worldboss.csv",
			"res/table/lex/common_text.csv",
			"res/table/lex/base.csv",
			"res/table/lex/tip.csv",
			"res/table/lex/hero_name.csv",
			"res/table/lex/kakao_msg.csv",
		};
		foreach(string file in files) {
			GetBytes(file, bytes=> Message.AddAltLexicon(bytes));
		}
	}
}

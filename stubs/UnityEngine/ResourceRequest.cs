// Stand-in for the Unity engine's asynchronous asset loading (Resources.LoadAsync): as on a device,
// the asset comes on a later frame; a kept loader object's Update hands each request its asset.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class ResourceRequest : AsyncOperation
	{
		internal string path;
		internal Type type;
		internal int frame;
		public Object asset { get; internal set; }
	}

	public static partial class Resources
	{
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			var request = new ResourceRequest { path = path, type = type, frame = Time.frameCount, isDone = false };
			AssetLoader.Begin(request);
			return request;
		}
	}

	/// <summary>The engine's loader: loads what was asked for in an earlier frame.</summary>
	internal class AssetLoader : MonoBehaviour
	{
		static AssetLoader instance;
		static readonly List<ResourceRequest> loading = new List<ResourceRequest>();

		internal static void Begin(ResourceRequest request)
		{
			if (instance == null) {
				loading.Clear();
				var go = new GameObject("AssetLoader");
				Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<AssetLoader>();
			}
			loading.Add(request);
		}

		void Update()
		{
			foreach (ResourceRequest request in loading.Where(r => r.frame < Time.frameCount).ToList()) {
				loading.Remove(request);
				request.asset = Resources.Load(request.path, request.type);
				request.Complete();
			}
		}
	}
}

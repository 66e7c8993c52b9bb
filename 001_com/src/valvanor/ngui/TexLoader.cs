using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Loads a texture from the CDN into the UITexture beside it. The url may hold "${CDN}" and {0}
	/// style arguments. Only the last request counts: a load that finishes after a newer Load or a
	/// Clear is dropped.
	/// </summary>
	[RequireComponent(typeof(UITexture))]
	public class TexLoader : MonoBehaviour
	{
		private UITexture target;
		private TexLoaderStatus status = TexLoaderStatus.Idle;
		private int request;
		private string url;

		public UITexture Target {
			get {
				if (target == null) {
					target = GetComponent<UITexture>();
				}
				return target;
			}
		}

		public string Url {
			get { return url; }
		}

		public bool IsLoading()
		{
			return status == TexLoaderStatus.Download;
		}

		public void Load(string url, params object[] args)
		{
			Load(null, url, args);
		}

		/// <summary>Loads the texture and then calls back (also when it could not be had).</summary>
		public void Load(Action callback, string url, params object[] args)
		{
			string full = Cdn.ReplaceVariable(url, args);
			this.url = full;
			if (full == null) {
				Clear();
				if (callback != null) {
					callback();
				}
				return;
			}
			int id = ++request;
			status = TexLoaderStatus.Download;
			Cdn.Cache.GetTexture(full, tex => {
				if (id != request) {
					return;
				}
				status = TexLoaderStatus.Idle;
				Target.mainTexture = tex;
				if (callback != null) {
					callback();
				}
			});
		}

		/// <summary>Empties the texture and drops a load in progress.</summary>
		public void Clear()
		{
			request++;
			url = null;
			status = TexLoaderStatus.Idle;
			Target.mainTexture = null;
		}
	}
}

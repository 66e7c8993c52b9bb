/*
 * Plays videos full screen through Unity's Handheld API and turns an AssetRef into a local path
 * through the CDN cache.
 */
using System;
using valvanor.asset;
using valvanor.log;
using UnityEngine;

public class VideoView: MonoBehaviour
{
	public static readonly Loggerx log = LogManager.GetLogger(typeof(VideoView));
	public AssetRef video;
	public void Play(AssetRef asset)
	{
		// Resolves the actual path of the video field to its cache location, then uses the Uri
		// overload.
		Play(Cdn.Cache.GetCachePath(video.GetActualPath()));
	}

	public void Play(Uri uri)
	{
		log.Info("Play Video {0}", uri);
		// Only the Uri's local path is passed, so the video must be a file on the device.
		Handheld.PlayFullScreenMovie(uri.LocalPath,
		                             Color.black,		// background colour.
		                             FullScreenMovieControlMode.CancelOnInput, //  	Movie controller UI mode.
        	FullScreenMovieScalingMode.AspectFit				//Movie scaling mode.
		);
	}
}

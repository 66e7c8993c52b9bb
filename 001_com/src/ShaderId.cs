/*
 * Shader name strings for UI and Spine materials, with plain, vertical, split, grayscale and black
 * variants. Each string must match a shader's declared name exactly for a name lookup such as
 * Shader.Find to resolve it.
 */
using UnityEngine;

public static class ShaderId 
{
	public const string UI		 = "Unlit/Transparent Colored";
	public const string UI_VERT	 = "Unlit/Transparent Colored Vert";
	public const string UI_SPLIT = "Unlit/Transparent Colored Split";
	public const string UI_GRAY	 = "Unlit/Transparent Colored Grayscale";
	public const string UI_SPLIT_GRAY = "Unlit/Transparent Colored Split Grayscale";
	public const string SPINE_ORIG	= "Spine/Skeleton";
	public const string SPINE 	 	= "Spine/SkeletonAlpha";
	public const string SPINE_GRAY  = "Spine/SkeletonAlphaGrayscale";
	public const string SPINE_BLACK = "Spine/SkeletonAlphaBlack";
}

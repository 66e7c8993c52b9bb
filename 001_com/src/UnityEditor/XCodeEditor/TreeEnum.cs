/*
 * Base path kinds for Xcode project entries, ABSOLUTE through SOURCE_ROOT, valued 0 to 5.
 */
using UnityEngine;
using UnityEditor;

namespace UnityEditor.XCodeEditor
{
	public enum TreeEnum
	{
		ABSOLUTE,
		GROUP,
		BUILT_PRODUCTS_DIR,
		DEVELOPER_DIR,
		SDKROOT,
		SOURCE_ROOT
	}
}

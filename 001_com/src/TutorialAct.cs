/*
 * Tutorial step interface made of Execute, a boolean IsOver check and Dispose, none of which takes
 * arguments.
 */
using UnityEngine;

public interface TutorialAct {
	void Execute();
	bool IsOver();
	void Dispose();
}

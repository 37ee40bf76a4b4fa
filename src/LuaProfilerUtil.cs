/*
 * Holds three public static fields shared by callers; contains no logic.
 */
using UnityEngine;
using System;

public class LuaProfilerUtil {

	public static Action luaProfile;
	public static float currentTime;
	public static float deltaTime;
}

/*
 * Adds no members; all behaviour comes from the CSLuaComponent base.
 */
using UnityEngine;

public class CSUIBase : CSLuaComponent
{
}
